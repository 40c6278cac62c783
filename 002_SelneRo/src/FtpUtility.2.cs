using Path = System.IO.Path;
using File = System.IO.File;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using System.Drawing;
using System.IO;
namespace SelneRo
{
    public static class FtpUtility
    {
        static string ftpServer = "ftp://203.0.113.10/downloads/";
        static string WebServer = "http://content.example/downloads";
        static string username = "Administrator";
        static string password = "<password>";


        // Delete a file from the FTP server
        public static void DeleteFile(string filePath)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer + "/" + filePath);
            request.Method = WebRequestMethods.Ftp.DeleteFile;
            request.Credentials = new NetworkCredential(username, password);
            request.UsePassive = true;
            request.Timeout = 10000;

            try
            {
                using FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                Console.WriteLine($"Delete status: {response.StatusDescription}");
            }
            catch (WebException ex)
            {
                FtpWebResponse? errorResponse = (FtpWebResponse?)ex.Response;
                if (errorResponse != null)
                {
                    Console.WriteLine($"Error: {errorResponse.StatusDescription}");
                    errorResponse.Close();
                }
                else
                {
                    Console.WriteLine("Error: Cannot delete file, server did not respond.");
                }
            }
        }

        // Check for updates by comparing the version file
        public static bool CheckForUpdates(string localVersionPath, string remoteVersionFile)
        {
            using WebClient client = new WebClient();
            client.Credentials = new NetworkCredential(username, password);

            try
            {
                string remoteVersion = client.DownloadString(ftpServer + remoteVersionFile);
                string localVersion = File.ReadAllText(localVersionPath);

                return remoteVersion != localVersion;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error checking for updates: " + ex.Message);
                return false;
            }
        }

        // Upload a file to the ftp
        public static void UploadFile(string localFilePath, string remoteFilePath)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer + "/" + remoteFilePath);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Credentials = new NetworkCredential(username, password);
            request.UsePassive = true;
            request.Timeout = 10000;

            byte[] content;
            using (StreamReader reader = new StreamReader(localFilePath))
            {
                content = Encoding.UTF8.GetBytes(reader.ReadToEnd());
            }

            request.ContentLength = content.Length;

            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(content, 0, content.Length);
            }

            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            {
                Console.WriteLine($"Upload File Complete, status {response.StatusDescription}");
            }
        }

        // Create list of all the images in the folder and save the list as Json file
        public static bool CreateJsonOfImagesOnFtp(string directory)
        {
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer + "/" + directory);
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                request.Credentials = new NetworkCredential(username, password);
                request.UsePassive = true;
                request.Timeout = 10000;

                List<string> imagePaths = new List<string>();

                using FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                using StreamReader reader = new StreamReader(response.GetResponseStream());

                string? line;
                while ((line = reader.ReadLine()) != null)
                {
                    if (line.ToLower().EndsWith(".jpg") || line.ToLower().EndsWith(".png") || line.ToLower().EndsWith(".jpeg"))
                    {
                        // Construct full web URL for each image
                        imagePaths.Add($"{WebServer}/{directory}/{line}");
                    }
                }

                // Serialize the list to JSON and upload it
                string json = JsonConvert.SerializeObject(imagePaths, Formatting.Indented);
                byte[] jsonBytes = Encoding.UTF8.GetBytes(json);

                FtpWebRequest jsonRequest = (FtpWebRequest)WebRequest.Create(ftpServer + "/ImageList.json");
                jsonRequest.Method = WebRequestMethods.Ftp.UploadFile;
                jsonRequest.Credentials = new NetworkCredential(username, password);
                jsonRequest.ContentLength = jsonBytes.Length;

                using (Stream stream = jsonRequest.GetRequestStream())
                {
                    stream.Write(jsonBytes, 0, jsonBytes.Length);
                }

                using (FtpWebResponse jsonResponse = (FtpWebResponse)jsonRequest.GetResponse())
                {
                    Console.WriteLine($"Upload File Complete, status {jsonResponse.StatusDescription}");
                }

                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed to process FTP request: " + ex.Message);
                return false;
            }
        }

        // For Artists
        // Get a list of images when artist request a mage swap
        public static List<string> GetImageListFromJsonOnFtp()
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer + "/ImageList.json");
            request.Method = WebRequestMethods.Ftp.DownloadFile;
            request.Credentials = new NetworkCredential(username, password);
            request.UsePassive = true;
            request.Timeout = 10000;

            using FtpWebResponse response = (FtpWebResponse)request.GetResponse();
            using Stream responseStream = response.GetResponseStream();
            using StreamReader reader = new StreamReader(responseStream);

            return JsonConvert.DeserializeObject<List<string>>(reader.ReadToEnd());
        }

        // Get a list of images from the Http
        public static List<string> GetImageListFromHttp()
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(WebServer + "/ImageList.json");
            request.Method = "GET";
            request.Timeout = 10000;

            try
            {
                using HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using Stream? responseStream = response.GetResponseStream();
                using StreamReader reader = new StreamReader(responseStream);

                return JsonConvert.DeserializeObject<List<string>>(reader.ReadToEnd());
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error retrieving JSON: " + ex.Message);
                return new List<string>(); // Return an empty list if there's an error
            }
        }

        // Download Selected images
        public static Image? DownloadImageFromFtp(List<string> imagePaths, int index)
        {
            if (index < 0 || index >= imagePaths.Count)
            {
                Console.WriteLine("Invalid index.");
                return null;
            }

            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(imagePaths[index]);
            request.Method = WebRequestMethods.Ftp.DownloadFile;
            request.Credentials = new NetworkCredential(username, password);
            request.UsePassive = true;
            request.Timeout = 10000;

            try
            {
                using FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                using Stream responseStream = response.GetResponseStream();
                using MemoryStream memoryStream = new MemoryStream();
                responseStream.CopyTo(memoryStream);
                memoryStream.Position = 0; // Reset position before reading
                return Image.FromStream(memoryStream);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed to download image: " + ex.Message);
                return null;
            }
        }
        // Download image from the Http
        public static Image? DownloadImageFromHttp(List<string> imagePaths, int index)
        {
            if (index < 0 || index >= imagePaths.Count)
            {
                Console.WriteLine("Invalid index.");
                return null;
            }

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(imagePaths[index]);
            request.Method = "GET";
            request.Timeout = 10000;

            try
            {
                using HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using Stream responseStream = response.GetResponseStream();
                using MemoryStream memoryStream = new MemoryStream();

                responseStream.CopyTo(memoryStream);
                memoryStream.Position = 0;

                return Image.FromStream(memoryStream);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed to download image: " + ex.Message);
                return null;
            }
        }

        


        // Download a file from the FTP server
        public static void DownloadFile(string remoteFilePath, string localFilePath)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer + "/" + remoteFilePath);
            request.Method = WebRequestMethods.Ftp.DownloadFile;
            request.Credentials = new NetworkCredential(username, password);
            request.UsePassive = true;
            request.Timeout = 10000;

            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            {
                using (Stream responseStream = response.GetResponseStream())
                {
                    using (StreamReader reader = new StreamReader(responseStream))
                    {
                        using (StreamWriter writer = new StreamWriter(localFilePath))
                        {
                            writer.Write(reader.ReadToEnd());
                        }
                    }
                }
            }

            Console.WriteLine("Download Complete.");
        }

        public static void SaveSpeciesList(List<Species> speciesList, string ftpFolderPath)
        {


            // Serializing the list of Species to JSON
            var settings = new JsonSerializerSettings
            {
                Converters = new List<JsonConverter> { new BitmapConverter(), new TraitsConverter() }, // Adding custom converter here
                Formatting = Formatting.Indented
            };

            foreach (var species in speciesList)
            {
                string jsonData = JsonConvert.SerializeObject(species, settings);
                string fileName = species.SpeciesName + ".json";

                // FTP Upload logic
                UploadFileToFtp(Path.Combine(ftpFolderPath, fileName).Replace("\\", "/"), jsonData, username, password);
            }
        }
        public static bool SaveSpecies(Species species, string ftpFolderPath, bool newSpecies)
        {
            // Serializing the list of Species to JSON
            var settings = new JsonSerializerSettings
            {
                Converters = new List<JsonConverter> { new BitmapConverter(), new TraitsConverter() }, // Adding custom converter here
                Formatting = Formatting.Indented
            };
            try
            {
                string jsonData = JsonConvert.SerializeObject(species, settings);
                string fileName = species.SpeciesName + ".json";
                var ftpFilePath = Path.Combine(ftpFolderPath, fileName).Replace("\\", "/");

                if (!newSpecies)
                {
                    MoveFile(ftpFolderPath, "Species/Backup", fileName);
                }
                else
                {
                    string indexPath = $"LocalSpeciesIndex.json";
                    string downloadfile = DownloadIndexFile($"http://content.example/downloads/{indexPath}");
                    var speciesLst = JsonConvert.DeserializeObject<List<string>>(downloadfile);
                    speciesLst.Add(fileName);
                    UpdateIndexFile(speciesLst, indexPath, username, password);
                }
                UploadFileToFtp(ftpFilePath, jsonData, username, password);
                return true;
            }
            catch { return false; }

            
        }

        public static bool SaveBackgrounds(Background background, string ftpFolderPath, bool newSpecies)
        {
            var settings = new JsonSerializerSettings
            {
                Converters = new List<JsonConverter> { new BitmapConverter(), new TraitsConverter(), new SkillConverter(), new MagicConverter() }, // Adding custom converter here
                Formatting = Formatting.Indented
            };
            try
            {
                string jsonData = JsonConvert.SerializeObject(background, settings);
                string fileName = background.BackgroundName + ".json";
                var ftpFilePath = Path.Combine(ftpFolderPath, fileName).Replace("\\", "/");

                if (newSpecies)
                {
                    string indexPath = $"LocalBackgroundsIndex.json";
                    string downloadfile = DownloadIndexFile($"http://content.example/downloads/{indexPath}");
                    var speciesLst = JsonConvert.DeserializeObject<List<string>>(downloadfile);
                    speciesLst.Add(fileName);
                    UpdateIndexFile(speciesLst, indexPath, username, password);
                }
                UploadFileToFtp(ftpFilePath, jsonData, username, password);
                return true;
            }
            catch
            {
                return false;
            }


        }
        public static void RemoveSpeciesIndex(string species)
        {
            string indexPath = $"LocalSpeciesIndex.json";
            string downloadfile = DownloadIndexFile($"http://content.example/downloads/{indexPath}");
            var speciesLst = JsonConvert.DeserializeObject<List<string>>(downloadfile);
            speciesLst.Remove(species);
            UpdateIndexFile(speciesLst, indexPath, username, password);
        }

        public static void MoveFile(string originalPath, string backupFolderPath, string fileName)
        {

            string timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
            string ComputerName = Gloabal.ComputerNames[Gloabal.DevIndex];
            string newBackupFileName = $"{fileName}.{ComputerName}.{timestamp}";

            // Construct full paths for original and new backup files
            string originalFullPath = originalPath +"/"+ fileName;
            string newBackupFullPath = "/downloads/" + backupFolderPath + "/" + newBackupFileName;

            // Rename (move) original file to new backup file
            RenameFileOnFtp(originalFullPath, newBackupFullPath);


        }

        private static void RenameFileOnFtp(string originalFullPath, string newFullPath)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer + "/" + originalFullPath);
            request.Method = WebRequestMethods.Ftp.Rename;
            request.RenameTo = newFullPath;
            request.Credentials = new NetworkCredential(username, password);
            request.UsePassive = true;
            request.Timeout = 10000;

            try
            {
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    Console.WriteLine($"Rename status: {response.StatusDescription}");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error in moving file: " + ex.Message);
            }
        }

        private static void UploadFileToFtp(string ftpFilePath, string fileContent, string username, string password)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer + "/" + ftpFilePath);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Credentials = new NetworkCredential(username, password);
            request.UsePassive = true;
            request.Timeout = 10000;

            byte[] fileContents = Encoding.UTF8.GetBytes(fileContent);
            request.ContentLength = fileContents.Length;

            using (Stream requestStream = request.GetRequestStream())
            {
                requestStream.Write(fileContents, 0, fileContents.Length);
            }

            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            {
                Console.WriteLine($"Upload File Complete, status {response.StatusDescription}");
            }
        }

        public static void UpdateIndexFile(List<string> fileList, string fileName, string username, string password)
        {
            // Serialize the file list to string format, e.g., JSON or CSV
            string indexContent = JsonConvert.SerializeObject(fileList, Formatting.Indented); // Using Newtonsoft.Json

            // Overwrite the existing index file with the new list
            UploadFileToFtp(fileName, indexContent, username, password);
        }



        public static void UploadFileToFtp(string ftpFilePath, string fileContent, NetworkCredential credentials)
        {
            using (var client = new WebClient())
            {
                client.Credentials = credentials;
                client.UploadString(ftpFilePath, fileContent);
            }
        }

        public static List<Species> LoadSpeciesFromWebFolder(string baseUrl)
        {
            var settings = new JsonSerializerSettings
            {
                Converters = new List<JsonConverter> { new BitmapConverter(), new TraitsConverter() }, // Adding custom converter here
                Formatting = Formatting.Indented
            };

            string indexContent = DownloadIndexFile(baseUrl+"/LocalSpeciesIndex.json");
            List<string> filePaths = JsonConvert.DeserializeObject<List<string>>(indexContent);

            var speciesList = new List<Species>();

            foreach (var filePath in filePaths)
            {
                try
                {
                    string jsonData = DownloadWebFile(baseUrl + "/Species/" + filePath);
                    Species species = JsonConvert.DeserializeObject<Species>(jsonData, settings);

                    speciesList.Add(species);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error downloading or deserializing file: " + ex.Message);
                }
            }

            return speciesList;
        }

        public static List<Background> LoadBackgroundsFromWebFolder(string baseUrl)
        {
            var settings = new JsonSerializerSettings
            {
                Converters = new List<JsonConverter> { new BitmapConverter(), new TraitsConverter(), new SkillConverter(), new MagicConverter() }, // Adding custom converter here
                Formatting = Formatting.Indented
            };

            string indexContent = DownloadIndexFile(baseUrl + "/LocalBackgroundsIndex.json");
            List<string> filePaths = JsonConvert.DeserializeObject<List<string>>(indexContent);

            var background = new List<Background>();

            foreach (var filePath in filePaths)
            {
                try
                {
                    string jsonData = DownloadWebFile(baseUrl + "/Backgrounds/" + filePath);
                    Background bkg = JsonConvert.DeserializeObject<Background>(jsonData, settings);

                    background.Add(bkg);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error downloading or deserializing file: " + ex.Message);
                }
            }

            return background;
        }
        public static void CreateOrUpdateIndexFile(List<string> fileNames, string localIndexPath)
        {
            // Serialize the list of file names
            string jsonContent = JsonConvert.SerializeObject(fileNames, Formatting.Indented);

            // Write to local files
            File.WriteAllText(localIndexPath, jsonContent);
        }


        public static List<Species> LoadSpeciesFromFtpFolder(string ftpFolderPath)
        {
            var settings = new JsonSerializerSettings
            {
                Converters = new List<JsonConverter> { new BitmapConverter(), new TraitsConverter() }, // Adding custom converter here
                Formatting = Formatting.Indented
            };
            // List to hold all Species objects
            List<Species> speciesList = new List<Species>();
            List<string> fileNames = new List<string>();
            // FTP URI and Credentials setup
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer + "/" + ftpFolderPath);
            request.Method = WebRequestMethods.Ftp.ListDirectory; // Lists files in the folder
            request.Credentials = new NetworkCredential(username, password);
            request.UsePassive = true;
            request.Timeout = 10000;

            try
            {
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                    {
                        string filename = reader.ReadLine();
                        while (filename != null)
                        {
                            if (filename.EndsWith(".json"))
                            {
                                fileNames.Add(filename);
                                // Download and parse the file
                                string jsonData = DownloadFile(ftpFolderPath + "/" + filename, request.Credentials);
                                Species species = JsonConvert.DeserializeObject<Species>(jsonData,settings);

                                // Add the deserialized Species object to the list
                                speciesList.Add(species);
                            }
                            filename = reader.ReadLine();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error accessing FTP: " + ex.Message);
            }
            // Create or update the local index file with the current list of file names
            CreateOrUpdateIndexFile(fileNames, "LocalSpeciesIndex.json");
            return speciesList;
        }


        public static bool CheckForInternetConnection()
        {
            try
            {
                // Check if the network is available
                if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable())
                {
                    return false;
                }

                // Ping a reliable external server
                using (var ping = new System.Net.NetworkInformation.Ping())
                {
                    var reply = ping.Send("8.8.8.8", 1000); // Google's public DNS server
                    return reply.Status == System.Net.NetworkInformation.IPStatus.Success;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error checking internet connection: " + ex.Message);
                return false;
            }
        }

        public static void DownloadFileFromWeb(string fileUrl, string savePath)
        {
            using (WebClient webClient = new WebClient())
            {
                try
                {
                    // Download the file
                    webClient.DownloadFile(fileUrl, savePath);
                    Console.WriteLine("File downloaded successfully.");
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error downloading the file: " + ex.Message);
                }
            }
        }

        private static string DownloadIndexFile(string fileUrl)
        {
            using (var client = new WebClient())
            {
                try
                {
                    // Download the index file as a string
                    string indexContent = client.DownloadString(fileUrl);
                    return indexContent;
                }
                catch (WebException ex)
                {
                    Console.WriteLine("Failed to download file: " + ex.Message);
                    return null;
                }
            }
        }
        private static string DownloadWebFile(string fileUrl)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(fileUrl);
            request.Method = "GET";

            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream responseStream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(responseStream))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error downloading the file: " + ex.Message);
                return null;
            }
        }
        private static string DownloadFile(string filePath, ICredentials credentials)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer + "/" + filePath);
            request.Method = WebRequestMethods.Ftp.DownloadFile;
            request.Credentials = credentials;
            request.UsePassive = true;
            request.Timeout = 10000;

            using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
            using (Stream responseStream = response.GetResponseStream())
            using (StreamReader reader = new StreamReader(responseStream))
            {
                return reader.ReadToEnd();
            }
        }

    }
}
