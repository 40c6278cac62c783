# Sourced by test.sh, or by hand: `source scripts/servers.sh; start_servers` (and stop_servers after).
# An FTP server (Debian's pyftpdlib, with a test user and password that the settings hand to FtpUtility) and Python's
# http.server, both on 127.0.0.1 and both serving one folder that holds downloads/; the
# SELNERO_* settings point FtpUtility at them.
export SELNERO_SERVER_ROOT="${SELNERO_SERVER_ROOT:-$(mktemp -d)}"
export SELNERO_FTP_SERVER="ftp://127.0.0.1:2121/downloads/"
export SELNERO_WEB_SERVER="http://127.0.0.1:8765/downloads"
export SELNERO_PING_HOST="127.0.0.1"
export SELNERO_FTP_USER="selnero-test"
export SELNERO_FTP_PASSWORD="test-only-password"

start_servers() {
    mkdir -p "$SELNERO_SERVER_ROOT/downloads/Species/Backup" "$SELNERO_SERVER_ROOT/downloads/Backgrounds"
    /usr/bin/python3 -m pyftpdlib -i 127.0.0.1 -p 2121 -w -d "$SELNERO_SERVER_ROOT" \
        -u "$SELNERO_FTP_USER" -P "$SELNERO_FTP_PASSWORD" >"$SELNERO_SERVER_ROOT/ftp.log" 2>&1 &
    FTP_PID=$!
    python3 -m http.server 8765 --bind 127.0.0.1 --directory "$SELNERO_SERVER_ROOT" >"$SELNERO_SERVER_ROOT/http.log" 2>&1 &
    HTTP_PID=$!
    for _ in $(seq 50); do
        (exec 3<>/dev/tcp/127.0.0.1/2121) 2>/dev/null && (exec 3<>/dev/tcp/127.0.0.1/8765) 2>/dev/null && return 0
        sleep 0.2
    done
    echo "servers did not start" >&2
    return 1
}

stop_servers() {
    kill "${FTP_PID:-}" "${HTTP_PID:-}" 2>/dev/null || true
}
