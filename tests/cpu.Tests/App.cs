using System.Globalization;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;

// The host keeps one app and one profile at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace cpu.Tests;

/// <summary>Starts the app as the Launcher does, under stubs/on-device, and reads the screens it prints.</summary>
static class App
{
    internal static string ProfileFolder => Environment.GetEnvironmentVariable("DEVICE_PROFILE");

    internal static JsonNode Device => JsonNode.Parse(File.ReadAllText(Path.Combine(ProfileFolder, "device.json")));

    /// <summary>The screen after the start, then one after each action.</summary>
    internal static string[] Screens(params string[] actions)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture; // the C locale, as on CI
        var output = new StringWriter();
        int exit = Launcher.Program.Run(actions, output);
        Assert.True(exit == 0, output.ToString());
        return Regex.Split(output.ToString(), "^> .*\n", RegexOptions.Multiline);
    }

    /// <summary>The same on a copy of the default profile whose device.json is edited.</summary>
    internal static string[] ScreensOn(Action<JsonNode> edit, params string[] actions)
    {
        var original = ProfileFolder;
        var copy = Directory.CreateTempSubdirectory("profile").FullName;
        try
        {
            foreach (var file in Directory.GetFiles(original, "*", SearchOption.AllDirectories))
            {
                var target = Path.Combine(copy, Path.GetRelativePath(original, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            var device = Device;
            edit(device);
            File.WriteAllText(Path.Combine(copy, "device.json"), device.ToJsonString());
            Environment.SetEnvironmentVariable("DEVICE_PROFILE", copy);
            return Screens(actions);
        }
        finally
        {
            Environment.SetEnvironmentVariable("DEVICE_PROFILE", original);
            Directory.Delete(copy, true);
        }
    }

    /// <summary>The lines of one kind ("row", "text", "image", "bar", ...), without their prefix.</summary>
    internal static string[] Lines(string screen, string kind) =>
        screen.Split('\n').Where(l => l.StartsWith(kind + ": ")).Select(l => l.Substring(kind.Length + 2)).ToArray();
}
