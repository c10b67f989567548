/*
 * Checks the Memory, Processes and Storage screens against figures the test works out for itself
 * from /proc/meminfo, a sleep process it starts, and stat -f. App.Screens returns one screen per
 * step. Index 0 is the start screen and index 1 is the screen after the named tab. App.Lines then
 * picks out that screen's text, row, bar or image lines. Storage sizes are compared in whole
 * megabytes, so TotalMegabytes truncates and Megabytes parses only the integer before " MB".
 */
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Xunit;

namespace cpu.Tests;

public class MemoryProcessesStorageTests
{
    /// <summary>
    /// getuid from libc gives the user id that the Processes rows should show for processes this
    /// test owns.
    /// </summary>
    [DllImport("libc")]
    static extern uint getuid();

    [Fact]
    public void Memory_ShowsTotalsAndBarsFromMeminfo_AndEachLineInMegabytes()
    {
        var meminfo = File.ReadAllLines("/proc/meminfo");
        // The host's /proc/meminfo must match the profile's copy, so the expectations below hold
        // for both.
        Assert.Equal(File.ReadAllLines(Path.Combine(App.ProfileFolder, "proc/meminfo")), meminfo);
        // Kb takes the first run of digits on a line, so "MemTotal: 8000000 kB" gives 8000000.
        long Kb(string line) => long.Parse(Regex.Match(line, @"\d+").Value);
        long total = Kb(meminfo.First(l => l.StartsWith("MemTotal:"))), available = Kb(meminfo.First(l => l.StartsWith("MemAvailable:")));

        var screen = App.Screens("Memory")[1];

        // MB divides kB by 1024 and GB divides it by 1048576, both rounded to two places. For
        // example, 8000000 kB shows as 7812.5 MB (7.63 GB).
        Assert.Equal([$"Total: {Math.Round(total / 1024.0, 2)} MB ({Math.Round(total / 1048576m, 2)} GB)",
            $"Available: {Math.Round(available / 1024.0, 2)} MB ({Math.Round(available / 1048576m, 2)} GB)"], App.Lines(screen, "text"));
        // The second bar is the available share as a whole percent, using integer division. For
        // example, 3000000 of 8000000 gives 37.
        Assert.Equal(["100/100", $"{available * 100 / total}/100"], App.Lines(screen, "bar"));
        Assert.Equal(["ram"], App.Lines(screen, "image"));
        Assert.Equal(meminfo.Select(l => l.Split(':')[0] + ": " + Math.Round(Kb(l) / 1024.0, 2) + " MB"), App.Lines(screen, "row"));
    }

    [Fact]
    public void Processes_CountsAndSortsThisMachinesProcesses_WithOneStartedBefore()
    {
        // The sleeper starts before the screen is built, so it must be among the rows. The finally
        // block kills it so it does not outlive the test.
        using var sleeper = Process.Start("sleep", "60");
        try
        {
            var screen = App.Screens("Processes")[1];

            var rows = App.Lines(screen, "row");
            Assert.Equal("Running processes: " + rows.Length, App.Lines(screen, "text")[0]);
            Assert.Equal(rows.OrderBy(r => r, StringComparer.CurrentCulture), rows);
            Assert.Contains($"sleep Pid: {sleeper.Id} Uid: {getuid()}", rows);
            // The test process itself is listed under whatever name it runs as, so only its Pid
            // and Uid tail is matched.
            Assert.Contains(rows, r => r.EndsWith($" Pid: {Environment.ProcessId} Uid: {getuid()}"));
        }
        finally { sleeper.Kill(); }
    }

    static long TotalMegabytes(string path)
    {
        // stat -f prints the file system's block count and block size. Their product is divided by
        // 1 MiB and truncated, so 1000000 blocks of 4096 bytes give 3906 MB.
        var stat = new ProcessStartInfo("stat", ["-f", "-c", "%b %s", path]) { RedirectStandardOutput = true };
        var fields = Process.Start(stat).StandardOutput.ReadToEnd().Split(' ').Select(long.Parse).ToArray();
        return fields[0] * fields[1] / (1024 * 1024);
    }

    static long Megabytes(string text) => long.Parse(Regex.Match(text, @": (\d+) MB").Groups[1].Value);

    [Fact]
    public void Storage_ShowsInternalStorageAndTheSdCard_FromStatvfs()
    {
        var screen = App.Screens("Storage")[1];

        var texts = App.Lines(screen, "text");
        var external = Path.Combine(App.ProfileFolder, (string)App.Device["externalStorage"]["directory"]);
        // The seven lines are three for internal storage, the "SD card" heading, then three for
        // the card. In each group the first total equals the sum of the next two figures.
        Assert.Equal(7, texts.Length);
        Assert.StartsWith($"Total: {TotalMegabytes(external)} MB", texts[0]);
        Assert.Equal(Megabytes(texts[0]), Megabytes(texts[1]) + Megabytes(texts[2]));
        Assert.Equal("SD card", texts[3]);
        Assert.StartsWith($"Total: {TotalMegabytes("/mnt/extSdCard")} MB", texts[4]);
        Assert.Equal(Megabytes(texts[4]), Megabytes(texts[5]) + Megabytes(texts[6]));
        Assert.Equal(6, App.Lines(screen, "bar").Length);
        Assert.Equal(["smallstoragenew"], App.Lines(screen, "image"));
    }

    [Fact]
    public void Storage_WithTheCardNotMounted_HidesTheSdSection()
    {
        // With the card's state set to removed, only the three internal texts and bars remain.
        var screen = App.ScreensOn(d => d["externalStorage"]["state"] = "removed", "Storage")[1];

        Assert.Equal(3, App.Lines(screen, "text").Length);
        Assert.Equal(3, App.Lines(screen, "bar").Length);
    }
}
