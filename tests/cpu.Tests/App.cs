using System.Diagnostics;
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

    /// <summary>The Launcher's output as a process of its own, as the README starts it on another phone: under
    /// stubs/on-device with the profile folder given, its command led by <paramref name="wrapper"/> (such as unshare's).</summary>
    internal static string Launch(string profile, string[] wrapper, params string[] actions)
    {
        var root = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "stubs/on-device"))) root = Path.GetDirectoryName(Path.TrimEndingDirectorySeparator(root));
        var start = new ProcessStartInfo(Path.Combine(root, "stubs/on-device")) { RedirectStandardOutput = true };
        foreach (var arg in wrapper.Concat(["dotnet", Path.Combine(AppContext.BaseDirectory, "Launcher.dll")]).Concat(actions)) start.ArgumentList.Add(arg);
        start.Environment["DEVICE_PROFILE"] = profile;
        using var process = Process.Start(start);
        var output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        Assert.True(process.ExitCode == 0, output);
        return output;
    }

    /// <summary>A copy of the default profile, deleted by the caller.</summary>
    internal static string CopyProfile()
    {
        var copy = Directory.CreateTempSubdirectory("profile").FullName;
        foreach (var file in Directory.GetFiles(ProfileFolder, "*", SearchOption.AllDirectories))
        {
            var target = Path.Combine(copy, Path.GetRelativePath(ProfileFolder, file));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(file, target);
        }
        return copy;
    }

    /// <summary>The same on a copy of the default profile whose device.json is edited.</summary>
    internal static string[] ScreensOn(Action<JsonNode> edit, params string[] actions)
    {
        var original = ProfileFolder;
        var copy = CopyProfile();
        try
        {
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
