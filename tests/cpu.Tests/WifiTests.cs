/*
 * Checks the WiFi screen against the wifi section of App.Device and this machine's wlan MAC. Also
 * checks the WiFi Scanner rows built from the scan results, including how frequency maps to
 * channel and level maps to percent.
 */
using System.Net.NetworkInformation;
using System.Text.Json.Nodes;
using Xunit;

namespace cpu.Tests;

public class WifiTests
{
    [Fact]
    public void WiFi_ShowsTheProfilesConnectionAndThisMachinesAddresses()
    {
        var wifi = App.Device["wifi"];
        // The MAC is every byte of each interface whose name contains wlan, written as uppercase
        // hex pairs joined by colons. With no such interface it is empty.
        var mac = string.Join(":", NetworkInterface.GetAllNetworkInterfaces().Where(n => n.Name.Contains("wlan"))
            .SelectMany(n => n.GetPhysicalAddress().GetAddressBytes()).Select(b => b.ToString("X2")));

        var screen = App.Screens("WiFi")[1];

        // Frequency is held in MHz and shown in GHz, so 2412 gives 2.412.
        Assert.Equal([$"SSID: \"{wifi["ssid"]}\"", "MAC address: " + mac, "IP address: " + wifi["ipAddress"], $"Link speed: {wifi["linkSpeed"]} Mbps",
            $"Freq: {(int)wifi["frequency"] / 1000.0} Ghz", "DNS: " + wifi["dns1"], "Gateway: " + wifi["gateway"], "Netmask: " + wifi["netmask"]],
            App.Lines(screen, "text"));
    }

    [Fact]
    public void WiFiScanner_ShowsOneRowPerScanResult()
    {
        var results = App.Device["wifi"]["scanResults"].AsArray();

        var rows = App.Lines(App.Screens("WiFi Scanner")[1], "row");

        Assert.Equal(results.Count, rows.Length);
        // The SSID enters the pattern as is. The capabilities are escaped because their brackets
        // are regex syntax. Percent and channel are only checked as digits here.
        Assert.All(results.Zip(rows), pair => Assert.Matches(
            $@"^{pair.First["ssid"]}  \d+%  Ch#: \d+  {(int)pair.First["frequency"] / 1000.0}GHz  {System.Text.RegularExpressions.Regex.Escape((string)pair.First["capabilities"])}$",
            pair.Second));
    }

    [Fact]
    public void WiFiScanner_ChannelAndPercentRules()
    {
        static JsonObject Result(int frequency, int level) =>
            new() { ["ssid"] = "N", ["level"] = level, ["frequency"] = frequency, ["capabilities"] = "[ESS]" };

        // The expected percents fit 100 plus the level, held at zero: -35 gives 65, -60 gives 40,
        // and -100 and -101 both give 0. Channels step by 5 MHz from 2412 as 1 to 2472 as 13,
        // while 2484 is 14 and 5180 is 36.
        var screen = App.ScreensOn(d => d["wifi"]["scanResults"] = new JsonArray(
            Result(2412, -35), Result(2472, -100), Result(2484, -101), Result(5180, -60)), "WiFi Scanner")[1];

        Assert.Equal(["N  65%  Ch#: 1  2.412GHz  [ESS]", "N  0%  Ch#: 13  2.472GHz  [ESS]", "N  0%  Ch#: 14  2.484GHz  [ESS]",
            "N  40%  Ch#: 36  5.18GHz  [ESS]"], App.Lines(screen, "row"));
    }
}
