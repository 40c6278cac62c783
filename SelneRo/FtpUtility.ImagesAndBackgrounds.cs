/*
 * Publishes and reads the shared image list and the background files over FTP and HTTP.
 * CreateJsonOfImagesOnFtp lists one FTP folder, turns each image name into a web URL under
 * WebServer and uploads the result as ImageList.json at the FTP root. GetImageListFromJsonOnFtp
 * and GetImageListFromHttp read that same file back, and the two download methods take such a list
 * plus an index. Backgrounds are stored as one JSON file each, named in
 * LocalBackgroundsIndex.json, which LoadBackgroundsFromWebFolder reads to learn which files to
 * fetch. FTP calls reuse the class-wide ftpServer, username and password, and web reads go through
 * WebServer, so both must expose the same files.
 */
using Path = System.IO.Path;
using File = System.IO.File;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using System.Drawing;
using System.IO;
namespace SelneRo
{
    public static partial class FtpUtility
    {
        /// <summary>
        /// Read once, when the class is first used. The URLs in ImageList.json and every index
        /// download are built from it, so it has to point at the folder the FTP root serves.
        /// </summary>
        static string WebServer = Environment.GetEnvironmentVariable("SELNERO_WEB_SERVER") ?? "http://content.example/downloads";

        // Create list of all the images in the folder and save the list as Json file
        public static bool CreateJsonOfImagesOnFtp(string directory)
        {
            try
            {
                // ListDirectory returns bare entry names, one per line, for the folder given
                // relative to ftpServer.
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer + "/" + directory);
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                request.Credentials = new NetworkCredential(username, password);
                request.UsePassive = true;
                // The timeout is in milliseconds, so each call waits at most ten seconds.
                request.Timeout = 10000;

                List<string> imagePaths = new List<string>();

                using FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                using StreamReader reader = new StreamReader(response.GetResponseStream());

                string? line;
                while ((line = reader.ReadLine()) != null)
                {
                    // Only names ending in .jpg, .png or .jpeg pass, in any letter case. A
                    // readme.txt is dropped, and A.PNG is kept with its case unchanged.
                    if (line.ToLower().EndsWith(".jpg") || line.ToLower().EndsWith(".png") || line.ToLower().EndsWith(".jpeg"))
                    {
                        // Construct full web URL for each image
                        imagePaths.Add($"{WebServer}/{directory}/{line}");
                    }
                }

                // Serialize the list to JSON and upload it
                string json = JsonConvert.SerializeObject(imagePaths, Formatting.Indented);
                // ContentLength must be the byte count, not the character count, so the text is
                // encoded before the length is set.
                byte[] jsonBytes = Encoding.UTF8.GetBytes(json);

                // The list always goes to ImageList.json at the root, whatever folder was scanned,
                // so each call replaces the previous list.
                FtpWebRequest jsonRequest = (FtpWebRequest)WebRequest.Create(ftpServer + "/ImageList.json");
                jsonRequest.Method = WebRequestMethods.Ftp.UploadFile;
                jsonRequest.Credentials = new NetworkCredential(username, password);
                jsonRequest.ContentLength = jsonBytes.Length;

                // The body is written before GetResponse, and GetResponse is what completes the
                // upload and returns the server status.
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
                // Any failure, in listing or in uploading, ends here with false. No exception
                // reaches the caller.
                Console.WriteLine("Failed to process FTP request: " + ex.Message);
                return false;
            }
        }

        // For Artists
        // Get a list of images when artist request a mage swap
        public static List<string> GetImageListFromJsonOnFtp()
        {
            // Reads the file that CreateJsonOfImagesOnFtp uploads. There is no catch, so a missing
            // file or a network error is thrown to the caller.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(ftpServer + "/ImageList.json");
            request.Method = WebRequestMethods.Ftp.DownloadFile;
            request.Credentials = new NetworkCredential(username, password);
            request.UsePassive = true;
            request.Timeout = 10000;

            using FtpWebResponse response = (FtpWebResponse)request.GetResponse();
            using Stream responseStream = response.GetResponseStream();
            using StreamReader reader = new StreamReader(responseStream);

            // The entries are web URLs, as CreateJsonOfImagesOnFtp wrote them, not FTP paths.
            return JsonConvert.DeserializeObject<List<string>>(reader.ReadToEnd());
        }

        // Get a list of images from the Http
        public static List<string> GetImageListFromHttp()
        {
            // Fetches the same ImageList.json as the FTP reader, but through WebServer, so no
            // credentials are needed.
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
                // An HTTP error status such as 404 is thrown by GetResponse and lands here, so a
                // missing list gives an empty result.
                Console.WriteLine("Error retrieving JSON: " + ex.Message);
                return new List<string>(); // Return an empty list if there's an error
            }
        }

        // Download Selected images
        public static Image? DownloadImageFromFtp(List<string> imagePaths, int index)
        {
            // The bounds check runs before any request. An empty list always yields null, and so
            // does index -1 or Count.
            if (index < 0 || index >= imagePaths.Count)
            {
                Console.WriteLine("Invalid index.");
                return null;
            }

            // WebRequest.Create picks the request type from the URL scheme. The cast to
            // FtpWebRequest needs an ftp URL, and it sits outside the try.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(imagePaths[index]);
            request.Method = WebRequestMethods.Ftp.DownloadFile;
            request.Credentials = new NetworkCredential(username, password);
            request.UsePassive = true;
            request.Timeout = 10000;

            try
            {
                using FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                using Stream responseStream = response.GetResponseStream();
                // Not disposed: the image reads from this stream for as long as it lives.
                MemoryStream memoryStream = new MemoryStream();
                // The whole image is copied into memory, so the network response can be closed
                // when the using block ends while the image keeps its own stream.
                responseStream.CopyTo(memoryStream);
                memoryStream.Position = 0; // Reset position before reading
                return Image.FromStream(memoryStream);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Failed to download image: " + ex.Message);
                // Connection, missing-file and image-decoding errors all give null.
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

            // Any http or https URL works here, including the web URLs that ImageList.json holds.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(imagePaths[index]);
            request.Method = "GET";
            request.Timeout = 10000;

            try
            {
                using HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using Stream responseStream = response.GetResponseStream();
                // Not disposed: the image reads from this stream for as long as it lives.
                MemoryStream memoryStream = new MemoryStream();

                // The same copy and rewind as the FTP version. Image.FromStream reads from
                // position 0.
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

        


        /// <summary>
        /// Serializes one background, uploads it as BackgroundName.json into ftpFolderPath and,
        /// when newSpecies is true, first adds that name to LocalBackgroundsIndex.json. Any
        /// exception on the way makes it return false.
        /// </summary>
        public static bool SaveBackgrounds(Background background, string ftpFolderPath, bool newSpecies)
        {
            // The same converter set that LoadBackgroundsFromWebFolder uses, so the bitmap, trait,
            // skill and magic members written here read back the same way.
            var settings = new JsonSerializerSettings
            {
                Converters = new List<JsonConverter> { new BitmapConverter(), new TraitsConverter(), new SkillConverter(), new MagicConverter() }, // Adding custom converter here
                Formatting = Formatting.Indented
            };
            try
            {
                string jsonData = JsonConvert.SerializeObject(background, settings);
                string fileName = background.BackgroundName + ".json";
                // Path.Combine uses a backslash on Windows, so separators are turned into slashes
                // for the FTP path. For example, "Backgrounds" and "Bard.json" give
                // "Backgrounds/Bard.json".
                var ftpFilePath = Path.Combine(ftpFolderPath, fileName).Replace("\\", "/");

                // The index is read over HTTP from WebServer and written back over FTP. The name
                // is appended without a duplicate check, and this happens before the background
                // file is uploaded.
                if (newSpecies)
                {
                    string indexPath = $"LocalBackgroundsIndex.json";
                    // A missing index makes this download or the next step fail. The catch turns
                    // that into false.
                    string indexContent = DownloadIndexFile($"{WebServer}/{indexPath}");
                    var existingFileList = JsonConvert.DeserializeObject<List<string>>(indexContent);
                    existingFileList.Add(fileName);
                    UpdateIndexFile(existingFileList, indexPath, username, password);
                }
                UploadFileToFtp(ftpFilePath, jsonData, username, password);
                return true;
            }
            catch
            {
                return false;
            }


        }
        /// <summary>
        /// Reads LocalBackgroundsIndex.json at the root of baseUrl, then fetches each listed file
        /// from baseUrl/Backgrounds/. The result follows the order of the index.
        /// </summary>
        public static List<Background> LoadBackgroundsFromWebFolder(string baseUrl)
        {
            var settings = new JsonSerializerSettings
            {
                Converters = new List<JsonConverter> { new BitmapConverter(), new TraitsConverter(), new SkillConverter(), new MagicConverter() }, // Adding custom converter here
                Formatting = Formatting.Indented
            };

            // The index download is outside any try, so a failure here is thrown to the caller.
            string indexContent = DownloadIndexFile(baseUrl + "/LocalBackgroundsIndex.json");
            List<string> filePaths = JsonConvert.DeserializeObject<List<string>>(indexContent);

            var backgrounds = new List<Background>();

            foreach (var filePath in filePaths)
            {
                try
                {
                    string jsonData = DownloadWebFile(baseUrl + "/Backgrounds/" + filePath);
                    Background background = JsonConvert.DeserializeObject<Background>(jsonData, settings);

                    backgrounds.Add(background);
                }
                catch (Exception ex)
                {
                    // A file that fails to download or parse is logged and skipped, so the result
                    // can be shorter than the index.
                    Console.WriteLine("Error downloading or deserializing file: " + ex.Message);
                }
            }

            return backgrounds;
        }
    }
}
