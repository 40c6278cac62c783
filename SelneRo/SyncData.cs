using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SelneRo
{
    /// <summary>
    /// Newtonsoft methods build their converter list per call; SerializeSpeciesList and
    /// DeserializeSpeciesList share the static System.Text.Json options.
    /// </summary>
    public class SyncData
    {
        /// <summary>
        /// Indented output, camelCase property names, enums as camelCase strings; the true argument
        /// still lets enums be read from integers.
        /// </summary>
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions { WriteIndented = true, PropertyNamingPolicy = JsonNamingPolicy.CamelCase, Converters = {
                new BitmapJsonConverter(),
                new JsonStringEnumConverter(JsonNamingPolicy.CamelCase, true)
            } };

        /// <summary>
        /// Each top-level .json file in the folder holds one Species. Order follows
        /// Directory.GetFiles, which is not sorted. Malformed JSON throws and aborts the whole
        /// load; a file holding only null adds a null entry.
        /// </summary>
        public static List<Species> LoadSpeciesFromFolder(string folderPath)
        {

            // Create a JsonSerializerSettings object with the custom converters registered
            JsonSerializerSettings settings = new JsonSerializerSettings();
            settings.Converters.Add(new BitmapConverter());
            settings.Converters.Add(new TraitsConverter());
            settings.Formatting = Formatting.Indented; // Optional: pretty-print for readability

            List<Species> speciesList = new List<Species>();
            string[] jsonFiles = Directory.GetFiles(folderPath, "*.json");  // Get all .json files in the directory

            foreach (var file in jsonFiles)
            {
                var speciesJson = File.ReadAllText(file);

                 var species = JsonConvert.DeserializeObject<Species>(speciesJson, settings);
                speciesList.Add(species);


            }
            return speciesList;
        }

        /// <summary>
        /// Same pattern as LoadSpeciesFromFolder, with SkillConverter and MagicConverter also
        /// registered.
        /// </summary>
        public static List<Background> LoadBackgroundsFromFolder(string folderPath)
        {
            // Create a JsonSerializerSettings object with the custom converters registered
            JsonSerializerSettings settings = new JsonSerializerSettings();
            settings.Converters.Add(new BitmapConverter());
            settings.Converters.Add(new TraitsConverter());
            settings.Converters.Add(new SkillConverter());
            settings.Converters.Add(new MagicConverter());
            settings.Formatting = Formatting.Indented; // Optional: pretty-print for readability

            List<Background> backgroundList = new List<Background>();
            List<string> backgroundsIndex = new List<string>();
            string[] jsonFiles = Directory.GetFiles(folderPath, "*.json");  // Get all .json files in the directory

            foreach (var file in jsonFiles)
            {
                var backJson = File.ReadAllText(file);

                var background = JsonConvert.DeserializeObject<Background>(backJson, settings);
                backgroundList.Add(background);
                backgroundsIndex.Add(file);

            }

            // Reached only after every file has loaded, so an exception skips this call. Entries
            // are the full paths GetFiles returned.
            FtpUtility.CreateOrUpdateIndexFile(backgroundsIndex, "LocalBackgroundsIndex.json");
            return backgroundList;

        }

        /// <summary>
        ///     Attempts to lock a separate file called yourActualFile.lock to indicate it's in use.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        public static bool TryLockFile(string filePath, string user)
        {
            // The lock is a sibling file named path + ".lock", and its existence alone means
            // locked. Returns false without writing when it already exists.
            string lockFilePath = filePath + ".lock";
            if (File.Exists(lockFilePath))
            {
                return false;
            }

            // The text records the user and UTC time; nothing here parses it.
            File.WriteAllText(lockFilePath, $"Locked by: {user} at {DateTime.UtcNow}");
            return true;
        }

        /// <summary>
        /// Every image is shrunk to fit width x height before saving, so the file holds no image
        /// larger than that; smaller ones keep their size.
        /// </summary>
        public static void SaveImagePaths(List<Image> imagePaths, string filePath, int width, int height)
        {
            List<Image> resized = new List<Image>();
            foreach (var img in imagePaths)
            {
                resized.Add(ImageProcessing.ResizeImage(img, width, height));
            }
            var settings = new JsonSerializerSettings
            {
                Converters = { new BitmapConverter() },
                Formatting = Formatting.Indented
            };

            string jsonString = JsonConvert.SerializeObject(resized, settings);

            File.WriteAllText(filePath, jsonString);
        }

        public static List<Image> LoadImagePaths(string filePath)
        {
            // A missing file gives an empty list rather than an exception.
            if (!File.Exists(filePath))
            {

                 return new List<Image>();
            }

            var settings = new JsonSerializerSettings
            {
                Converters = { new BitmapConverter() }
            };

            string jsonString = File.ReadAllText(filePath);
            // A file containing only null returns null.
            return JsonConvert.DeserializeObject<List<Image>>(jsonString, settings);
        }

        /// <summary>
        /// No ownership check: any caller removes the lock. File.Delete does nothing when the lock
        /// file is already gone.
        /// </summary>
        public static void ReleaseLockFile(string filePath)
        {
            string lockFilePath = filePath + ".lock";
            File.Delete(lockFilePath);
        }

        /// <summary>
        /// One file per species, named SpeciesName + ".json"; a later species with the same name
        /// overwrites an earlier one in the same call.
        /// </summary>
        public static void SaveSpeciesList(List<Species> speciesList, string folderPath)
        {
            // Create JSON settings with the custom converters registered
            JsonSerializerSettings settings = new JsonSerializerSettings();
            settings.Converters.Add(new BitmapConverter());
            settings.Converters.Add(new TraitsConverter());
            settings.Formatting = Formatting.Indented; // Optional: pretty-print for readability

            // Ensure the directory exists, or create it if necessary
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            foreach (var species in speciesList)
            {
                var json = JsonConvert.SerializeObject(species, settings);
                File.WriteAllText(Path.Combine(folderPath, species.SpeciesName + ".json"), json);
            }
        }

        /// <summary>
        /// Same as SaveSpeciesList, keyed by BackgroundName, with skill and magic converters added.
        /// </summary>
        public static void SaveBackgroundList(List<Background> BackList, string folderPath)
        {
            // Create JSON settings with the custom converters registered
            JsonSerializerSettings settings = new JsonSerializerSettings();
            settings.Converters.Add(new BitmapConverter());
            settings.Converters.Add(new TraitsConverter());
            settings.Converters.Add(new SkillConverter());
            settings.Converters.Add(new MagicConverter());
            settings.Formatting = Formatting.Indented; // Optional: pretty-print for readability

            // Ensure the directory exists, or create it if necessary
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
            foreach (var background in BackList)
            {
                var json = JsonConvert.SerializeObject(background, settings);
                File.WriteAllText(Path.Combine(folderPath, background.BackgroundName + ".json"), json);
            }
        }




        /// <summary>
        /// Saves a JSON string to the given file path as UTF-8 bytes.
        /// </summary>
        /// <param name="jsonString">The JSON string to save.</param>
        /// <param name="filePath">The file path to write to.</param>
        public static void SaveJsonAsBinary(string jsonString, string filePath)
        {
            // Encode the JSON string into UTF-8 format
            byte[] jsonBytes = Encoding.UTF8.GetBytes(jsonString);

            // Write the binary data to the specified file
            File.WriteAllBytes(filePath, jsonBytes);
        }

        /// <summary>
        /// Loads a binary file and decodes it into a list of species.
        /// </summary>
        /// <param name="filePath">The file path to the binary file.</param>
        /// <returns>The decoded list of species.</returns>
        public static List<Species> LoadSpeciesFromBinaryFile(string filePath)
        {
            // Read all binary data from the file
            byte[] binaryData = File.ReadAllBytes(filePath);


            // Reads back what SaveJsonAsBinary wrote, which has no BOM. The options below are
            // local: camelCase names but no string-enum converter, so enums must be numbers in
            // this file.
            string jsonString = Encoding.UTF8.GetString(binaryData);
            
            // Define JsonSerializerOptions to handle case-insensitive and other JSON settings
            JsonSerializerOptions options = new JsonSerializerOptions
            {
                PropertyNamingPolicy = JsonNamingPolicy.CamelCase // Optional: for camelCase naming conventions
            };

            // Deserialize JSON into the list of Species objects
            return System.Text.Json.JsonSerializer.Deserialize<List<Species>>(jsonString, options);
        }



        /// <summary>
        /// Uses the shared options, so enums are written as camelCase strings and
        /// DeserializeSpeciesList can read the file back.
        /// </summary>
        public static void SerializeSpeciesList(List<Species> speciesList, string filePath)
        {
            // Serialize the list into JSON
            string jsonString = System.Text.Json.JsonSerializer.Serialize(speciesList, options);

            // Write the JSON string to a file
            File.WriteAllText(filePath, jsonString);
        }


        /// <summary>
        /// A missing file throws; nothing is caught here.
        /// </summary>
        public static List<Species> DeserializeSpeciesList(string filePath)
        {
            string jsonString = File.ReadAllText(filePath);

            // Deserialize the JSON string into a list of Species objects
            return System.Text.Json.JsonSerializer.Deserialize<List<Species>>(jsonString, options);
        }
        /// <summary>
        /// Downloads only when no file of that name exists locally, so a cached copy is never
        /// refreshed. Every exception is written to the console and swallowed, so the caller cannot
        /// tell success from failure.
        /// </summary>
        public void DownloadFilesWithCaching(string serverUrl, string localPath)
        {
            WebClient webClient = new WebClient();
            try
            {
                // Extract the file name from the URL
                Uri uri = new Uri(serverUrl);
                // The name is the last segment of the URL path; the query string plays no part.
                string fileName = Path.GetFileName(uri.LocalPath);  // Get the file name from the URL
                string localFilePath = Path.Combine(localPath, fileName);  // Combine with local directory path

                // Check if the file already exists locally
                if (!File.Exists(localFilePath))
                {
                    webClient.DownloadFile(uri, localFilePath);  // Download the file if it doesn't already exist
                    Console.WriteLine("Downloaded: " + fileName);
                }
                else
                {
                    Console.WriteLine("Using cached file: " + fileName);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error downloading file: " + ex.Message);
            }
            finally
            {
                webClient.Dispose();
            }
        }


        public static void GenerateSpeciesJsonFiles()
        {
            // Create a JsonSerializer object
            JsonSerializerSettings settings = new JsonSerializerSettings
            {
                Formatting = Formatting.Indented // Optional: pretty-print for readability
            };

            // Add the custom converter to the settings
            settings.Converters = new List<Newtonsoft.Json.JsonConverter> { new BitmapConverter(), new TraitsConverter() }; // Add the converter

        }
    }
}
