/*
 * Moves species data to and from a remote server. Each species is serialized with Newtonsoft.Json,
 * using BitmapConverter and TraitsConverter, into its own SpeciesName.json file, and a JSON list
 * of those file names, LocalSpeciesIndex.json, tells loaders which files exist.
 * LoadSpeciesFromFtpFolder rebuilds that list on local disk from an FTP listing, SaveSpecies (for
 * new species) and RemoveSpeciesIndex read it from WebServer and upload it to the FTP root, and
 * LoadSpeciesFromWebFolder follows it to fetch files over the web. FTP requests share the address
 * and credentials in static fields. Many methods log errors and return false, null or partial
 * results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using System.Net.NetworkInformation;
using System.IO.Compression;


namespace SelneRo {
    /// <summary>
    /// Most requests build their address as ftpServer + "/" + path and use the configured username
    /// and password.
    /// </summary>
    public static partial class FtpUtility {
        // Define the FTP server and credentials
        private static string ftpServer = Environment.GetEnvironmentVariable("SELNERO_FTP_SERVER") ?? "ftp://203.0.113.10/downloads/";
        /// <summary>
        /// Static initializers run once per process, so changing these environment variables after
        /// the class is first used has no effect.
        /// </summary>
        private static string username = Environment.GetEnvironmentVariable("SELNERO_FTP_USER") ?? "Administrator";
        private static string password = Environment.GetEnvironmentVariable("SELNERO_FTP_PASSWORD") ?? "<ftp-password>";

        /// <summary>
        /// A server error reply is printed with its status text and closed; a WebException without
        /// a response, such as a failed connection, prints a generic message. Other exception types
        /// propagate, and nothing is returned, so callers cannot tell success from failure.
        /// </summary>
        public static void DeleteFile(string filePath) {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer + "/" + filePath);
            request.Method = WebRequestMethods.Ftp.DeleteFile;
            request.Credentials = new NetworkCredential(username, password);

            try {
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse()) {
                    Console.WriteLine($"Delete status: {response.StatusDescription}");
                }
            } catch (WebException ex) {
                FtpWebResponse response = (FtpWebResponse)ex.Response;
                if (response != null) {
                    Console.WriteLine($"Error: {response.StatusDescription}");
                    response.Close();
                } else {
                    Console.WriteLine("Error: Cannot delete file, server did not respond.");
                }
            }
        }

        /// <summary>
        /// Unlike the other requests, no "/" is inserted, so remoteVersionFile must continue
        /// ftpServer exactly as written. The two texts are compared exactly: remote "1.2\n" against
        /// local "1.2" reports an update. Any failure, including a missing local file, returns
        /// false, the same as "no update".
        /// </summary>
        public static bool CheckForUpdates(string localVersionPath, string remoteVersionFile) {
            using (WebClient client = new WebClient()) {
                client.Credentials = new NetworkCredential(username, password);
                try {
                    string remoteVersion = client.DownloadString(ftpServer + remoteVersionFile);
                    string localVersion = File.ReadAllText(localVersionPath);
                    return remoteVersion != localVersion;
                } catch (Exception ex) {
                    Console.WriteLine($"Error checking for updates: {ex.Message}");
                    return false;
                }
            }
        }

        /// <summary>
        /// The local file is read as text and re-encoded as UTF-8, so a UTF-8 byte-order mark in
        /// the source is not sent. ContentLength is set from the byte count before the body is
        /// written. Exceptions are not caught here.
        /// </summary>
        public static void UploadFile(string localFilePath, string remoteFilePath) {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer + "/" + remoteFilePath);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Credentials = new NetworkCredential(username, password);

            byte[] fileContents;
            using (StreamReader sourceStream = new StreamReader(localFilePath)) {
                fileContents = Encoding.UTF8.GetBytes(sourceStream.ReadToEnd());
            }

            request.ContentLength = fileContents.Length;
            using (Stream requestStream = request.GetRequestStream()) {
                requestStream.Write(fileContents, 0, fileContents.Length);
            }

            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse()) {
                Console.WriteLine($"Upload File Complete, status {response.StatusDescription}");
            }
        }

        /// <summary>
        /// The whole response is read into one string and then written with StreamWriter, replacing
        /// any existing local file. Exceptions propagate, so the completion message prints only
        /// after success.
        /// </summary>
        public static void DownloadFile(string remoteFilePath, string localFilePath) {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer + "/" + remoteFilePath);
            request.Method = WebRequestMethods.Ftp.DownloadFile;
            request.Credentials = new NetworkCredential(username, password);

            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            using (Stream responseStream = response.GetResponseStream())
            using (StreamReader reader = new StreamReader(responseStream))
            using (StreamWriter writer = new StreamWriter(localFilePath)) {
                writer.Write(reader.ReadToEnd());
            }

            Console.WriteLine("Download Complete.");
        }

        /// <summary>
        /// Path.Combine can produce backslashes on Windows, which the Replace turns into "/" for
        /// the FTP address: "Species" with "Elf.json" gives "Species/Elf.json". Neither the index
        /// nor any backup is touched. A failed upload throws and stops the loop, leaving earlier
        /// species uploaded.
        /// </summary>
        public static void SaveSpeciesList(List<Species> speciesList, string ftpFolderPath) {
            JsonSerializerSettings settings = new JsonSerializerSettings {
                Converters = { new BitmapConverter(), new TraitsConverter() },
                Formatting = Formatting.Indented
            };

            foreach (var species in speciesList) {
                string json = JsonConvert.SerializeObject(species, settings);
                string fileName = species.SpeciesName+".json";
                UploadFileToFtp(Path.Combine(ftpFolderPath, fileName).Replace("\\", "/"), json, username, password);
            }
        }

        /// <summary>
        /// Order matters: an existing species' remote file is renamed into Species/Backup before
        /// the new JSON is uploaded, while a new species is first appended to the index from
        /// WebServer, which is re-uploaded to the FTP root. Add does not check for an existing
        /// entry, so saving the same name twice as new lists it twice. A failed index download
        /// yields null, whose deserialization throws, so false is returned before anything is
        /// uploaded. Steps finished before an exception stay done.
        /// </summary>
        public static bool SaveSpecies(Species species, string ftpFolderPath, bool newSpecies) {
            JsonSerializerSettings settings = new JsonSerializerSettings {
                Converters = { new BitmapConverter(), new TraitsConverter() },
                Formatting = Formatting.Indented
            };

            try {
                string json = JsonConvert.SerializeObject(species, settings);
                string fileName = species.SpeciesName + ".json";
                string ftpFilePath = Path.Combine(ftpFolderPath, fileName).Replace("\\", "/");

                if (!newSpecies) {
                    MoveFile(ftpFolderPath, "Species/Backup", fileName);
                } else {
                    string localIndexFileName = "LocalSpeciesIndex.json";
                    string localIndexPath = $"{WebServer}/{localIndexFileName}";
                    List<string> existingFileList = JsonConvert.DeserializeObject<List<string>>(DownloadIndexFile(localIndexPath));

                    existingFileList.Add(fileName);
                    UpdateIndexFile(existingFileList, localIndexFileName, username, password);
                }

                UploadFileToFtp(ftpFilePath, json, username, password);
                return true;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// SaveSpecies stores entries as file names such as "Elf.json", so the argument must match
        /// that form; List.Remove drops only the first match and does nothing when none matches.
        /// The species file itself stays. Exceptions are not caught here.
        /// </summary>
        public static void RemoveSpeciesIndex(string species) {
            string localIndexFileName = $"LocalSpeciesIndex.json";
            string localIndexPath = $"{WebServer}/{localIndexFileName}";
            List<string> existingFileList = JsonConvert.DeserializeObject<List<string>>(DownloadIndexFile(localIndexPath));
            existingFileList.Remove(species);
            UpdateIndexFile(existingFileList, localIndexFileName, username, password);
        }

        /// <summary>
        /// The backup name is fileName, then the computer name from
        /// Gloabal.ComputerNames[Gloabal.DevIndex], then a 14-digit local timestamp, each joined
        /// with a dot. The source path is relative to ftpServer, but the target starts with
        /// "/downloads/" as a server path. Because the timestamp stops at seconds, two moves of one
        /// file from one computer within the same second produce the same target name.
        /// </summary>
        public static void MoveFile(string originalPath, string backupFolderPath, string fileName) {
            string timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
            string newFileName = $"{fileName}.{Gloabal.ComputerNames[Gloabal.DevIndex]}.{timestamp}";
            string originalFullPath = originalPath + "/" + fileName;
            string newFullPath = "/downloads/" + backupFolderPath + "/" + newFileName;
            RenameFileOnFtp(originalFullPath, newFullPath);
        }

        /// <summary>
        /// Errors are printed and not rethrown, so SaveSpecies continues with its upload even when
        /// the backup rename fails.
        /// </summary>
        private static void RenameFileOnFtp(string originalFullPath, string newFullPath) {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer + "/" + originalFullPath);
            request.Method = WebRequestMethods.Ftp.Rename;
            request.RenameTo = newFullPath;
            request.Credentials = new NetworkCredential(username, password);

            try {
                using FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                Console.WriteLine($"Rename status: {response.StatusDescription}");
            } catch (Exception ex) {
                Console.WriteLine("Error in moving file: " + ex.Message);
            }
        }

        /// <summary>
        /// The username and password parameters hide the static fields of the same names; the
        /// callers here pass those fields through. The text is sent as UTF-8 bytes and replaces any
        /// existing remote file. Exceptions propagate.
        /// </summary>
        private static void UploadFileToFtp(string ftpFilePath, string fileContent, string username, string password) {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer+"/"+ftpFilePath);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Credentials = new NetworkCredential(username, password);
            byte[] fileContents = Encoding.UTF8.GetBytes(fileContent);
            request.ContentLength = fileContents.Length;
            using (Stream requestStream = request.GetRequestStream()) {
                requestStream.Write(fileContents, 0, fileContents.Length);
            }

            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse()) {
                Console.WriteLine($"Upload File Complete, status {response.StatusDescription}");
            }
        }

        /// <summary>
        /// The path is just fileName, so the index lands at ftpServer + "/" + fileName rather than
        /// inside any folder.
        /// </summary>
        public static void UpdateIndexFile(List<string> fileList, string fileName, string username, string password) {
            string json = JsonConvert.SerializeObject(fileList, Formatting.Indented);
            UploadFileToFtp(fileName, json, username, password);
        }

        /// <summary>
        /// Unlike the private overload, ftpFilePath is used as the complete address and is not
        /// prefixed with ftpServer.
        /// </summary>
        public static void UploadFileToFtp(string ftpFilePath, string fileContent, NetworkCredential credentials) {
            using (WebClient client = new WebClient()) {
                client.Credentials = credentials;
                client.UploadString(ftpFilePath, fileContent);
            }
        }

        /// <summary>
        /// Species files are looked up under baseUrl + "/Species/". Each file that fails to
        /// download or parse is logged and skipped, since DownloadWebFile returns null and
        /// deserializing null throws inside the try. A failed index download is not caught here and
        /// throws from the deserialize call.
        /// </summary>
        public static List<Species> LoadSpeciesFromWebFolder(string baseUrl) {
            JsonSerializerSettings settings = new JsonSerializerSettings {
                Converters = { new BitmapConverter(), new TraitsConverter() },
                Formatting = Formatting.Indented
            };

            string localIndexPath = $"{baseUrl}/LocalSpeciesIndex.json";
            List<string> fileNames = JsonConvert.DeserializeObject<List<string>>(DownloadIndexFile(localIndexPath));
            List<Species> speciesList = new List<Species>();

            foreach (var fileName in fileNames) {
                try {
                    string fileContent = DownloadWebFile(baseUrl + "/Species/" + fileName);
                    Species species = JsonConvert.DeserializeObject<Species>(fileContent, settings);
                    speciesList.Add(species);
                } catch (Exception ex) {
                    Console.WriteLine($"Error downloading or deserializing file: {ex.Message}");
                }
            }

            return speciesList;
        }

        /// <summary>
        /// A relative localIndexPath resolves against the current working directory, and any
        /// existing file is overwritten.
        /// </summary>
        public static void CreateOrUpdateIndexFile(List<string> fileNames, string localIndexPath) {
            string json = JsonConvert.SerializeObject(fileNames, Formatting.Indented);
            File.WriteAllText(localIndexPath, json);
        }

        /// <summary>
        /// Only listed names ending in ".json" (case-sensitive) are loaded, each through the
        /// private DownloadFile with the listing request's credentials. One try covers the whole
        /// loop, so the first failure stops it and keeps the species already loaded. Each name is
        /// added to the index before its download, so the failing name is still listed. The local
        /// index is written afterwards in every case, even empty after a failed listing.
        /// </summary>
        public static List<Species> LoadSpeciesFromFtpFolder(string ftpFolderPath) {
            JsonSerializerSettings settings = new JsonSerializerSettings {
                Converters = { new BitmapConverter(), new TraitsConverter() },
                Formatting = Formatting.Indented
            };

            List<Species> speciesList = new List<Species>();
            List<string> fileNames = new List<string>();

            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer + "/" + ftpFolderPath);
            request.Method = WebRequestMethods.Ftp.ListDirectory;
            request.Credentials = new NetworkCredential(username, password);

            try {
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream())) {
                    string fileName = reader.ReadLine();
                    while (fileName != null) {
                        if (fileName.EndsWith(".json")) {
                            fileNames.Add(fileName);
                            string fileContent = DownloadFile(ftpFolderPath + "/" + fileName, request.Credentials);
                            Species species = JsonConvert.DeserializeObject<Species>(fileContent, settings);
                            speciesList.Add(species);
                        }
                        fileName = reader.ReadLine();
                    }
                }
            } catch (Exception ex) {
                Console.WriteLine("Error accessing FTP: " + ex.Message);
            }

            // Create or update local index file
            CreateOrUpdateIndexFile(fileNames, $"LocalSpeciesIndex.json");

            return speciesList;
        }

        /// <summary>
        /// The cheap local interface check runs first; a ping waiting up to 1000 ms then confirms
        /// reachability. Only a Success reply returns true; any exception, such as a blocked ping,
        /// is logged and gives false.
        /// </summary>
        public static bool CheckForInternetConnection() {
            try {
                if (!NetworkInterface.GetIsNetworkAvailable()) {
                    return false; // No network is available
                }

                using (Ping myPing = new Ping()) {
                    string host = Environment.GetEnvironmentVariable("SELNERO_PING_HOST") ?? "8.8.8.8"; // the setting, else Google's public DNS server
                    int timeout = 1000; // 1 second timeout
                    PingReply reply = myPing.Send(host, timeout);
                    if (reply.Status == IPStatus.Success) {
                        return true; // Successfully reached the host
                    }
                }
            } catch (Exception ex) {
                Console.WriteLine("Error checking internet connection: " + ex.Message);
            }

            return false; // Network is down or host unreachable
        }

        /// <summary>
        /// Errors are printed and not rethrown, so callers cannot tell whether savePath was
        /// written.
        /// </summary>
        public static void DownloadFileFromWeb(string fileUrl, string savePath) {
            using (var client = new WebClient()) {
                try {
                    client.DownloadFile(fileUrl, savePath);
                    Console.WriteLine("File downloaded successfully.");
                } catch (Exception ex) {
                    Console.WriteLine($"Error downloading the file: {ex.Message}");
                }
            }
        }

        /// <summary>
        /// Only WebException is caught, returning null; every caller passes the result straight to
        /// JsonConvert.DeserializeObject.
        /// </summary>
        private static string DownloadIndexFile(string fileUrl) {
            using (var client = new WebClient()) {
                try {
                    return client.DownloadString(fileUrl);
                } catch (WebException webEx) {
                    Console.WriteLine($"Failed to download file: {webEx.Message}");
                    return null;
                }
            }
        }

        /// <summary>
        /// fileUrl must be an http or https address: the cast sits before the try, so another
        /// scheme throws here instead of returning null. Errors inside the try are logged and give
        /// null.
        /// </summary>
        private static string DownloadWebFile(string fileUrl) {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(fileUrl);
            request.Method = "GET";

            try {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream responseStream = response.GetResponseStream()) {
                    using (StreamReader reader = new StreamReader(responseStream)) {
                        return reader.ReadToEnd();
                    }
                }
            } catch (Exception ex) {
                Console.WriteLine("Error downloading the file: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Overloads the public DownloadFile by its ICredentials parameter and returns the whole
        /// file as text. Exceptions propagate to the caller's try.
        /// </summary>
        private static string DownloadFile(string filePath, ICredentials credentials) {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer + "/" + filePath);
            request.Method = WebRequestMethods.Ftp.DownloadFile;
            request.Credentials = credentials;

            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            using (Stream responseStream = response.GetResponseStream())
            using (StreamReader reader = new StreamReader(responseStream)) {
                return reader.ReadToEnd();
            }
        }
    }


}
