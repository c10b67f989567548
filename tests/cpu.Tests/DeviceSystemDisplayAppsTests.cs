/*
 * Checks the Device, System, Display and Apps tabs against values read straight from the default
 * profile's device.json, and against edited copies of that profile for the runtime and rotation
 * cases. Most tests start the launcher in this process through App.Screens or App.ScreensOn. The
 * uptime check instead launches it as a process of its own under unshare, so that its monotonic
 * clock runs ahead by a known amount.
 */
using System.Text.Json.Nodes;
using Xunit;

namespace cpu.Tests;

public class DeviceSystemDisplayAppsTests
{
    /// <summary>
    /// Reads one build string from the profile and upper-cases it, because the Device and System
    /// rows are expected to show build values in capitals.
    /// </summary>
    static string Build(string key) => ((string)App.Device["build"][key]).ToUpper();

    [Fact]
    public void Device_ShowsTheBuildRowsUpperCased()
    {
        var screen = App.Screens("Device")[1];

        Assert.Equal(["MANUFACTURER: " + Build("manufacturer"), "MODEL: " + Build("model"), "HARDWARE: " + Build("hardware"),
            "BOARD: " + Build("board"), "CPU ABI: " + Build("cpuAbi"), "CPU ABI2: " + Build("cpuAbi2"), "DEVICE: " + Build("device"),
            "DISPLAY: " + Build("display"), "HOST: " + Build("host"), "ID: " + Build("id"), "SERIAL #: " + Build("serial")],
            App.Lines(screen, "row"));
        Assert.Equal(["smartphone"], App.Lines(screen, "image"));
    }

    [Fact]
    public void System_ShowsUptimeBuildLanguageRootAndRuntime()
    {
        var screen = App.Screens("System")[1];

        var rows = App.Lines(screen, "row");
        // Only the format is checked here, because the value changes from run to run; the hour
        // count is tested further down in a separate process.
        Assert.Matches(@"^UPTIME: \d\dh:\d\dm:\d\ds:\d\d\dms$", rows[0]);
        // ROOT ACCESS is expected to print True exactly when some directory on this process's PATH
        // holds a file named su, and False otherwise.
        var su = Environment.GetEnvironmentVariable("PATH").Split(':').Any(dir => File.Exists(Path.Combine(dir, "su")));
        Assert.Equal(["BOOTLOADER: " + Build("bootloader"), "USER: " + Build("user"), "ANDROID CODE NAME: NMr1",
            "ANDROID VERSION #: " + Build("release"), "SYSTEM LANGUAGE: English", "API LEVEL: " + App.Device["build"]["sdkInt"],
            "SECURITY PATCH DATE: " + Build("securityPatch"), "ROOT ACCESS: " + su, "RUNTIME: ART"], rows.Skip(1));
        Assert.Equal(["system"], App.Lines(screen, "image"));

        // Up for 27 hours: the Launcher's monotonic clock runs 27 h ahead in a time namespace of its own.
        static int Hours(long uptime) => (int)TimeSpan.FromMilliseconds(uptime + 97_200_000).TotalHours;
        // The lower bound is taken before the launch and the upper bound after it, so the printed
        // hour count still falls between them if an hour boundary passes while the launcher runs.
        int before = Hours(Environment.TickCount64);
        // The 97200 s given to unshare equals the 97,200,000 ms that Hours adds, so both bounds
        // use the same 27 h shift as the launcher's clock.
        var uptime = App.Launch(App.ProfileFolder, ["unshare", "--time", "--monotonic", "97200"], "System");
        Assert.InRange(int.Parse(System.Text.RegularExpressions.Regex.Match(uptime, @"row: UPTIME: (\d+)h:\d\dm").Groups[1].Value),
            before, Hours(Environment.TickCount64));
    }

    [Theory]
    [InlineData("libdvm.so", 25, "Dalvik")]
    [InlineData("libartd.so", 25, "ART debug build")]
    [InlineData("libother.so", 25, "libother.so")]
    [InlineData(null, 25, "ART")]
    [InlineData(null, 19, "Dalvik")]
    public void System_RuntimeRowNamesTheVmLibrary_OrTheSdksOwnRuntime(string library, int sdk, string shown)
    {
        // An empty object removes the persist.sys.dalvik.vm.lib property altogether, so the row
        // falls back on the SDK level; in these cases, 25 gives ART and 19 gives Dalvik.
        var properties = library == null ? new JsonObject() : new JsonObject { ["persist.sys.dalvik.vm.lib"] = library };

        var screen = App.ScreensOn(d => { d["systemProperties"] = properties; d["build"]["sdkInt"] = sdk; }, "System")[1];

        // The runtime row is the last one on the System screen.
        Assert.Equal("RUNTIME: " + shown, App.Lines(screen, "row").Last());
    }

    [Fact]
    public void Display_ShowsTheProfilesDisplayInDpAndPx()
    {
        var display = App.Device["display"];
        int width = (int)display["widthPixels"], height = (int)display["heightPixels"];
        float density = (float)display["density"];

        var screen = App.Screens("Display")[1];

        // These floats are formatted after App.Screens has set the invariant culture, so they
        // print like the app's rows. The dp values are truncated by the int cast: for example,
        // 1080 px at density 2.625 gives 411.43, shown as 411 dp.
        Assert.Equal(["Display type: " + display["name"], "Display ID: " + display["displayId"], "Display Refresh Rate: " + (float)display["refreshRate"],
            "Display Orientation: no rotation 0°", "Display Pixel Format: Rgba8888", $"Screen Width: {(int)(width / density)} dp.",
            $"Screen Height: {(int)(height / density)} dp.", $"Height Pixels: {height} px.", $"Width Pixels: {width} px.",
            "Density: " + density, "Scaled Density: " + (float)display["scaledDensity"], $"X physical pixels per inch: {(float)display["xdpi"]} ppi.",
            $"Y physical pixels per inch: {(float)display["ydpi"]} ppi."], App.Lines(screen, "row"));
        Assert.Equal(["display"], App.Lines(screen, "image"));
    }

    [Theory]
    [InlineData(1, "rotation 90°")]
    [InlineData(2, "rotation 180°")]
    [InlineData(3, "rotation 270°")]
    public void Display_OrientationRowFollowsTheRotation(int rotation, string shown)
    {
        var screen = App.ScreensOn(d => d["display"]["rotation"] = rotation, "Display")[1];

        // The trailing newline makes the orientation text end the row, so a row with anything
        // after it does not match.
        Assert.Contains("row: Display Orientation: " + shown + "\n", screen);
    }

    [Fact]
    public void Apps_ShowsTheSortedLabels_OrThePackageNameWithoutOne()
    {
        // A package without a label is listed under its packageName, and the list is sorted with a
        // culture-aware comparison, as the rows are expected to be.
        var expected = App.Device["packages"].AsArray()
            .Select(p => (string)p["label"] ?? (string)p["packageName"]).OrderBy(l => l, StringComparer.CurrentCulture).ToList();

        var rows = App.Lines(App.Screens("Apps")[1], "row");

        Assert.Equal(expected, rows);
        // Requires that at least one unlabelled package is shown, so the packageName fallback is
        // really exercised rather than the test passing on labels alone.
        Assert.Contains(App.Device["packages"].AsArray(), p => p["label"] == null && rows.Contains((string)p["packageName"]));
    }
}
