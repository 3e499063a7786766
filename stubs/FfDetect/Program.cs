// Stand-in for the ffdetect hardware detection helper and the GPUs it queries (a device; none on this machine).
// Usage as the codec providers call it: ffdetect [-options] <nvencdec|qsvencdec|vaencdec|amfenc|...> -print_format json
// The devices come from the JSON file that the environment variable FFDETECT_DEVICE_FILE names (set it in the
// ffmpeg configuration's environment variables): { "<detection type>": [ device, ... ], ... }, each device in the
// helper's shape (DeviceIndex, DeviceInfo, Decoders, Encoders, Filters). No file, no device. A file that can't be
// read gives the error on stderr and exit code 1.
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace FfDetect
{
    public static class Program
    {
        private static readonly string[] Types = { "qsvenc", "qsvdec", "qsvencdec", "nvenc", "nvdec", "nvencdec", "vaenc", "vadec", "vaencdec", "amfenc" };

        public static int Main(string[] args)
        {
            var type = args.FirstOrDefault(a => Types.Contains(a, StringComparer.OrdinalIgnoreCase));
            if (type == null)
            {
                Console.Error.WriteLine("ffdetect: no detection type given");
                return 1;
            }

            var devices = new JsonArray();
            var file = Environment.GetEnvironmentVariable("FFDETECT_DEVICE_FILE");
            if (!string.IsNullOrEmpty(file) && File.Exists(file))
            {
                try
                {
                    var all = JsonNode.Parse(File.ReadAllText(file)) as JsonObject;
                    var forType = all?.FirstOrDefault(p => string.Equals(p.Key, type, StringComparison.OrdinalIgnoreCase)).Value as JsonArray;
                    foreach (var device in forType ?? new JsonArray())
                    {
                        devices.Add(device?.DeepClone());
                    }
                }
                catch (Exception ex) when (ex is JsonException || ex is IOException)
                {
                    Console.Error.WriteLine("ffdetect: cannot read device file {0}: {1}", file, ex.Message);
                    return 1;
                }
            }

            var result = new JsonObject
            {
                ["ProgramVersion"] = new JsonObject { ["Version"] = "stand-in" },
                ["Devices"] = devices,
            };
            Console.Out.WriteLine(result.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
            return 0;
        }
    }
}
