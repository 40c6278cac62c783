#!/usr/bin/env bash
# Installs what the build and the tests need, starts the FTP and web servers on 127.0.0.1,
# builds everything and runs the tests, then stops the servers.
set -euo pipefail
cd "$(dirname "$0")/.."

missing=()
for pkg in libgdiplus python3-pyftpdlib; do
    dpkg -s "$pkg" >/dev/null 2>&1 || missing+=("$pkg")
done
if [ ${#missing[@]} -gt 0 ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${missing[@]}" >/dev/null
fi

source scripts/servers.sh
trap stop_servers EXIT
start_servers

dotnet build -nologo -v q -clp:ErrorsOnly
dotnet test --no-build -nologo -v q
