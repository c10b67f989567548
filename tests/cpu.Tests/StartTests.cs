/*
 * Checks the start screen and the CPU tab, which is built from the profile's cpuinfo and frequency
 * files. Also checks the API Ref list and the store intent that the About button starts.
 * App.Screens() with no steps yields only the start screen, where CPU is selected.
 */
using Xunit;

namespace cpu.Tests;

public class StartTests
{
    [Fact]
    public void Start_ShowsTheFifteenTabsWithCpuSelectedAndTheBanner()
    {
        var screen = App.Screens()[0];

        Assert.StartsWith("tabs: [CPU] | Memory | Storage | Device | System | WiFi | WiFi Scanner | Processes | Battery | "
            + "Display | Apps | SIM | Sensors | API Ref | About\n", screen);
        Assert.EndsWith("ad: placeholder (ad requested)\n", screen);
    }

    [Fact]
    public void Cpu_ShowsCoresTimesFrequencyThenEachCpuinfoLineAndTheArmImage()
    {
        var rows = App.Lines(App.Screens()[0], "row");

        // scaling_cur_freq holds kHz and is divided by 1000, so 1800000 reads as 1800 MHz.
        var mhz = int.Parse(File.ReadAllText(Path.Combine(App.ProfileFolder, "sys/devices/system/cpu/cpu0/cpufreq/scaling_cur_freq"))) / 1000;
        Assert.Equal($"Number CPU cores: {Environment.ProcessorCount} x {mhz} MHz", rows[0]);
        Assert.Equal(File.ReadAllLines(Path.Combine(App.ProfileFolder, "proc/cpuinfo")), rows.Skip(1));
        Assert.Contains(rows, r => r.Contains("ARM"));
        Assert.Equal(["ic_sd_storage_white_48dp"], App.Lines(App.Screens()[0], "image"));

        // A copied profile without the frequency file loses the cores row, leaving exactly the
        // cpuinfo lines. The copy is deleted whatever the outcome.
        var withoutFrequency = App.CopyProfile();
        try
        {
            File.Delete(Path.Combine(withoutFrequency, "sys/devices/system/cpu/cpu0/cpufreq/scaling_cur_freq"));
            var rowsWithout = App.Lines(App.Launch(withoutFrequency, []), "row");
            Assert.Equal(rows.Skip(1), rowsWithout);
        }
        finally { Directory.Delete(withoutFrequency, true); }
    }

    [Fact]
    public void ApiRef_ListsTheLevelsNewestFirst_AndCpuComesBackTheSame()
    {
        var screens = App.Screens("API Ref", "CPU");

        var rows = App.Lines(screens[1], "row");
        // The 26 rows run from API 26 at the top down to API 1 at the bottom.
        Assert.Equal(26, rows.Length);
        Assert.StartsWith("API 26 (Android 8.0)", rows[0]);
        Assert.StartsWith("API 1 (Android 1.0)", rows[25]);
        // Going back to CPU must redraw the start screen unchanged.
        Assert.Equal(screens[0], screens[2]);
    }

    [Fact]
    public void About_ShowsIconBannerAndButton_WhichStartsTheStoreSearch()
    {
        var screens = App.Screens("About", "click:button1");

        Assert.EndsWith("image: ic_launcher\nad: placeholder (ad requested)\nbutton: More apps\nad: placeholder (ad requested)\n", screens[1]);
        // The click on button1 yields a VIEW intent with a market search URI and the ClearTop
        // flag.
        Assert.StartsWith("intent: action android.intent.action.VIEW, data market://search?q=pub:Example+Developer, flags ClearTop\n", screens[2]);
    }
}
