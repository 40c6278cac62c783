using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SelneRo
{
 public class SyncData
    {
        /// <summary>
        /// Shared by SerializeSpeciesList and DeserializeSpeciesList: camelCase names and enums as
        /// camelCase strings. Both must use the same options for a file to round-trip.
        /// </summary>
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            WriteIndented = true,
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            Converters =
        {
            new JsonStringEnumConverter(JsonNamingPolicy.CamelCase) // Ensures enums serialize as strings
        }
        };

        /// <summary>
        /// Reads each *.json file directly in folderPath, not subfolders, through Newtonsoft with
        /// the same converters SaveSpeciesList uses. Order follows Directory.GetFiles and is not
        /// sorted. A file holding JSON null adds a null entry.
        /// </summary>
        public static List<Species> LoadSpeciesFromFolder(string folderPath)
        {
            var settings = new JsonSerializerSettings();
            settings.Converters.Add(new BitmapConverter());
            settings.Converters.Add(new TraitsConverter());
            settings.Formatting = Formatting.Indented;

            List<Species> speciesList = new List<Species>();

            foreach (var filePath in Directory.GetFiles(folderPath, "*.json"))
            {
                var jsonString = File.ReadAllText(filePath);
                var species = JsonConvert.DeserializeObject<Species>(jsonString, settings);
                speciesList.Add(species);
            }

            return speciesList;
        }

        /// <summary>
        /// Returns false if filePath plus ".lock" already exists. Otherwise it writes that lock
        /// file with the user and UTC time and returns true.
        /// </summary>
        public static bool TryLockFile(string filePath, string user)
        {
            string lockFile = filePath + ".lock";

            if (File.Exists(lockFile))
            {
                return false; // Another user has the file
            }
            File.WriteAllText(lockFile, $"Locked by: {user} at {DateTime.UtcNow}");
            return true;
        }

        /// <summary>
        /// Deletes the lock whoever created it; File.Delete does not throw if the file is already
        /// gone.
        /// </summary>
        public static void ReleaseLockFile(string filePath)
        {
            string lockFile = filePath + ".lock";
            File.Delete(lockFile);
        }


        /// <summary>
        /// Writes one indented file per species, named SpeciesName.json, and creates the folder
        /// first if needed. Existing files with the same name are overwritten.
        /// </summary>
        public static void SaveSpeciesList(List<Species> speciesList, string folderPath)
        {
            var settings = new JsonSerializerSettings();
            settings.Converters.Add(new BitmapConverter()); // Custom converter for Bitmap
            settings.Converters.Add(new TraitsConverter());
            settings.Formatting = Formatting.Indented;

            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }

            foreach (var species in speciesList)
            {
                var jsonString = JsonConvert.SerializeObject(species, settings);
                File.WriteAllText(Path.Combine(folderPath, species.SpeciesName + ".json"), jsonString);
            }
        }

        /// <summary>
        /// Writes plain UTF-8 bytes with no byte order mark, so the file still holds readable JSON
        /// text.
        /// </summary>
        public static void SaveJsonAsBinary(string jsonString, string filePath)
        {
            byte[] binaryData = System.Text.Encoding.UTF8.GetBytes(jsonString);
            File.WriteAllBytes(filePath, binaryData);
        }
        /// <summary>
        /// Reads through System.Text.Json with camelCase names only. There is no string-enum
        /// converter and no Bitmap converter, so enums must be stored as numbers.
        /// </summary>
        public static List<Species> LoadSpeciesFromBinaryFile(string filePath)
        {
            byte[] binaryData = File.ReadAllBytes(filePath);
            string jsonString = System.Text.Encoding.UTF8.GetString(binaryData);

            JsonSerializerOptions options = new JsonSerializerOptions
            {
                PropertyNamingPolicy = JsonNamingPolicy.CamelCase
            };

            return System.Text.Json.JsonSerializer.Deserialize<List<Species>>(jsonString, options);
        }

        /// <summary>
        /// Writes the whole list to one file using the shared options.
        /// </summary>
        public static void SerializeSpeciesList(List<Species> speciesList, string filePath)
        {
            var json = System.Text.Json.JsonSerializer.Serialize(speciesList, options);

            File.WriteAllText(filePath, json);
        }

        /// <summary>
        /// Returns null if the file holds JSON null.
        /// </summary>
        public static List<Species> DeserializeSpeciesList(string filePath)
        {
            var json = File.ReadAllText(filePath);



            return System.Text.Json.JsonSerializer.Deserialize<List<Species>>(json, options);
        }
        /// <summary>
        /// Downloads only when no local file of that name exists, so a cached copy is never
        /// refreshed. Any failure is written to the console and never thrown. Unlike the rest of
        /// this class, this is an instance method.
        /// </summary>
        public void DownloadFilesWithCaching(string serverUrl, string localPath)
        {
            WebClient client = new WebClient();

            try
            {
                // Get the file name from the URL
                Uri uri = new Uri(serverUrl);
                string fileName = Path.GetFileName(uri.LocalPath);
                string localFilePath = Path.Combine(localPath, fileName);

                // Download only if the file is not cached yet
                if (!File.Exists(localFilePath))
                {
                    client.DownloadFile(uri, localFilePath);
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
                client.Dispose();
            }
        }

        public static void GenerateSpeciesJsonFiles()
        {
            var settings = new JsonSerializerSettings
            {
                Formatting = Formatting.Indented
            };
            settings.Converters = new List<Newtonsoft.Json.JsonConverter>
        {
            new BitmapConverter(),
            new TraitsConverter()

        };


            }


        }
}
