/*
 * Downloads the weather archive for one climate station chosen by latitude and longitude, and
 * unpacks it into a target folder. The async method first asks the climate server's metadata
 * endpoint for up to ten stations. It reads the JSON reply into WeatherResult through a serializer
 * whose resolver accepts only two types. It then fetches the first station's zip, saves it as
 * weather.zip in the target folder, extracts each entry unless its path would fall outside that
 * folder, and deletes the zip. DownloadWeatherFiles is a blocking wrapper around the async method.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.IO;
using System.Web;
using System.Net.Http.Headers;
using System.IO.Compression;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Linq;

namespace WeatherServiceLibrary
{
	public class WeatherResult
	{
		public IList<WeatherStation> result { get; set; }
	}

	public class WeatherStation
	{
		public decimal distance { get; set; }
		public decimal timeZone { get; set; }
		public string type { get; set; }
		public int altitude { get; set; }
		public int id { get; set; }
		public string name { get; set; }
		public double longitude { get; set; }
		public double latitude { get; set; }
	}

	public class ResponseMessage
	{
		public string message { get; set; }
	}

    /// <summary>
    /// Accepts a type id only when it equals the assembly-qualified name of ResponseMessage or
    /// WeatherResult, so JSON that names any other type makes deserialization throw
    /// ArgumentException.
    /// </summary>
    public class CustomSafeTypeResolver : JavaScriptTypeResolver
    {
        private static readonly SimpleTypeResolver Simple = new SimpleTypeResolver();

        public override Type ResolveType(string id)
        {
            if (id == typeof(ResponseMessage).AssemblyQualifiedName || id == typeof(WeatherResult).AssemblyQualifiedName)
            {
                return Simple.ResolveType(id);
            }

            throw new ArgumentException("Unexpected type ID", nameof(id));
        }

        public override string ResolveTypeId(Type type)
        {
            return Simple.ResolveTypeId(type);
        }
    }

    public class WeatherService
    {
        // The url for the climate server: the appSettings key "ClimateServerUrl", else the address below.
        private static Uri m_climateServerUrl = new Uri(System.Configuration.ConfigurationManager.AppSettings["ClimateServerUrl"] ?? "http://climate-server.example/");

        /// <summary>
        /// Runs the async download on a thread-pool task and blocks until it ends; GetResult
        /// rethrows the original exception rather than an AggregateException.
        /// </summary>
        public static void DownloadWeatherFiles(string targetPath, string latitude, string longitude)
        {
            Task.Run(async () =>
            {
                await DownloadWeatherFilesAsync(targetPath, latitude, longitude);
            }).GetAwaiter().GetResult();
        }

        public static async Task DownloadWeatherFilesAsync(
            string targetPath,
            string latitude,
            string longitude)
        {
            var jsonConvert = new JavaScriptSerializer(new CustomSafeTypeResolver());

            var weatherZipPath = Path.Combine(targetPath, "weather.zip");

            using (var client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromSeconds(120); // Set Timeout to 2 minutes
                // The coordinates are concatenated as given, e.g. "47.6" and "-122.3" give
                // search=47.6|-122.3. The leading slash makes this path replace any path in the
                // base url, while the later "data/v1/..." path is resolved relative to it.
                var response = await client.GetAsync(new Uri(m_climateServerUrl, "/meta/v1/?fileformat=zip&count=10&search=" + latitude + "|" + longitude)).ConfigureAwait(false);
                if (response == null)
                {
                    throw new InvalidOperationException("Failed to access the climate server for the station list.");
                }

                if (!response.IsSuccessStatusCode)
                {
                    // An error reply is read as JSON with a message field, and that text becomes
                    // the exception message.
                    throw new InvalidOperationException(
                        jsonConvert.Deserialize<ResponseMessage>(await response.Content.ReadAsStringAsync()).message);
                }

                WeatherResult result = jsonConvert.Deserialize<WeatherResult>(await response.Content.ReadAsStringAsync());
                if (result == null)
                {
                    throw new InvalidOperationException("Failed to get the weather station result.");
                }

                // Only the first listed station is used; an empty list makes First throw.
                var station = result.result.First();

                response = await client.GetAsync(new Uri(m_climateServerUrl,
                    $"data/v1/{station.id}/zip/")).ConfigureAwait(false);

                if (response == null)
                {
                    throw new InvalidOperationException("Failed to access the climate server for the station weather file.");
                }

                if (!response.IsSuccessStatusCode)
                {
                    throw new InvalidOperationException($"Error getting zip file from climate server for station id : {station.id}. {await response.Content.ReadAsStringAsync()}");
                }

                // FileMode.Create overwrites a weather.zip left over from an earlier run.
                using (var fileStream = File.Open(weatherZipPath, FileMode.Create))
                {
                    await response.Content.CopyToAsync(fileStream);
                }
            }

            using (var archive = ZipFile.OpenRead(weatherZipPath))
            {
                // The trailing separator keeps the prefix check exact: without it, target C:\data
                // would also accept C:\data2\file.
                var fullTargetPath = Path.GetFullPath(targetPath);
                if (!fullTargetPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    fullTargetPath += Path.DirectorySeparatorChar;
                }

                foreach (var entry in archive.Entries)
                {
                    var entryPath = Path.GetFullPath(Path.Combine(fullTargetPath, entry.FullName));
                    if (!entryPath.StartsWith(fullTargetPath, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new IOException("Extracting the zip entry would have resulted in a file outside the specified destination directory.");
                    }

                    // Directory entries (empty Name) only get their folder created; file entries
                    // overwrite existing files.
                    Directory.CreateDirectory(Path.GetDirectoryName(entryPath));
                    if (entry.Name.Length > 0)
                    {
                        entry.ExtractToFile(entryPath, true);
                    }
                }
            }

            // The zip is removed only after every entry was extracted; any exception above leaves
            // it on disk.
            File.Delete(weatherZipPath);
        }
    }
}
