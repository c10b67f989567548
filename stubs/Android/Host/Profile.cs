// Host side of the stand-in: the device profile (DEVICE_PROFILE, default stubs/device), whose device.json
// answers for what only a phone has. A missing key gives null, 0, false or an empty list.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;

namespace Android.Host
{
    static class Profile
    {
        static JsonNode root;

        internal static string Folder { get; private set; }

        internal static void Load()
        {
            Folder = Path.GetFullPath(System.Environment.GetEnvironmentVariable("DEVICE_PROFILE") ?? "stubs/device");
            root = JsonNode.Parse(File.ReadAllText(Path.Combine(Folder, "device.json")));
        }

        internal static JsonNode Node(params string[] path) => path.Aggregate(root, (node, key) => node?[key]);
        internal static string Text(string section, string key) => (string)Node(section, key);
        internal static int Int(string section, string key) => (int?)Node(section, key) ?? 0;
        internal static float Float(string section, string key) => (float?)Node(section, key) ?? 0;
        internal static bool Bool(string section, string key) => (bool?)Node(section, key) ?? false;
        internal static IEnumerable<JsonNode> Items(params string[] path) => Node(path)?.AsArray() ?? Enumerable.Empty<JsonNode>();
        internal static IEnumerable<KeyValuePair<string, JsonNode>> Section(string section) =>
            Node(section)?.AsObject() ?? Enumerable.Empty<KeyValuePair<string, JsonNode>>();
    }
}
