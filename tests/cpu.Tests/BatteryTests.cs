/*
 * Opens the Battery tab through the launcher, either on the default profile or on a copy with one
 * battery value changed, and checks the bar, the percentage text and the rows it prints.
 */
using Xunit;

namespace cpu.Tests;

public class BatteryTests
{
    [Fact]
    public void Battery_ShowsTheProfilesBattery()
    {
        // Element 0 is the screen after the start, and element 1 is the one after the Battery
        // action.
        var screen = App.Screens("Battery")[1];

        Assert.Equal(["90/100"], App.Lines(screen, "bar"));
        Assert.Equal(["90%"], App.Lines(screen, "text"));
        Assert.Equal(["HEALTH: GOOD", "CHARGING: YES", "POWER SOURCE: USB", "LEVEL: 90 %", "TEMPERATURE: 31.2 °C (88.16°F)",
            "VOLTAGE: 4100 mV", "TECHNOLOGY: LI-ION"], App.Lines(screen, "row"));
    }

    [Theory]
    [InlineData(1, "UNKNOWN")]
    [InlineData(3, "OVERHEAT")]
    [InlineData(4, "DEAD")]
    [InlineData(5, "OVERVOLTAGE")]
    [InlineData(6, "UNSPECIFIED FAILURE")]
    [InlineData(7, "COLD")]
    [InlineData(9, "OTHER")]
    public void Battery_NamesEachHealth(int health, string name)
    {
        var screen = App.ScreensOn(d => d["battery"]["health"] = health, "Battery")[1];

        Assert.Equal("HEALTH: " + name, App.Lines(screen, "row")[0]);
    }

    [Theory]
    [InlineData(0, "NO", "BATTERY")]
    [InlineData(1, "YES", "AC")]
    [InlineData(4, "YES", "WIRELESS")]
    public void Battery_ChargingAndPowerSourceFollowThePlug(int plugged, string charging, string source)
    {
        var screen = App.ScreensOn(d => d["battery"]["plugged"] = plugged, "Battery")[1];

        // The range 1..3 takes the second and third rows, so the health row before them is not
        // checked in this test.
        Assert.Equal(["CHARGING: " + charging, "POWER SOURCE: " + source], App.Lines(screen, "row")[1..3]);
    }
}
