/*
 * Checks the Sensors screen against the sensor list in App.Device, and checks that the screen
 * releases its sensor listeners when another tab is shown and reads again on return.
 */
using Xunit;

namespace cpu.Tests;

public class SensorsTests
{
    [Fact]
    public void Sensors_ShowsTheReadingsAndTheSensorList()
    {
        var sensors = App.Device["sensors"].AsArray();

        var screen = App.Screens("Sensors")[1];

        Assert.Equal(["Acceleration Sensor: X=0.10 m/s², Y=9.81 m/s², Z=0.20 m/s²", "Magnetic Field Sensor: X=22.5 µT, Y=-5.25 µT, Z=-40.125 µT",
            "Proximity Sensor: 5.00 cm", "Orientation Sensor: Azimuth=120.50, Pitch=-3.25, Roll=1.50"], App.Lines(screen, "text"));
        Assert.Equal(["sensor"], App.Lines(screen, "image"));
        Assert.Contains("row: # Sensors available inside: " + sensors.Count + "\n", screen);
        // Each sensor's block is matched whole between newlines, with its power cast to float
        // before it is formatted.
        Assert.All(sensors, s => Assert.Contains($"\nName: {s["name"]}\nVendor: {s["vendor"]}\nPower in use (while in use): {(float)s["power"]} mA\n", screen));
        Assert.Contains("\nType: Proximity\n", screen);
    }

    [Fact]
    public void Sensors_DropListenersWhenLeft_ReadAgainWhenBack_AndAMissingSensorLeavesItsTextEmpty()
    {
        App.Screens("Sensors", "CPU");
        // After moving from Sensors to CPU, no sensor listener may stay registered on the phone
        // host.
        Assert.Equal(0, Android.Host.Phone.SensorListeners);
        var screens = App.Screens("Sensors", "CPU", "Sensors");
        // The profile drops the entry of type 8. Its reading, which is the third text line, then
        // turns empty and the sensor count falls by one. Returning to Sensors must redraw the
        // first visit exactly.
        var noProximity = App.ScreensOn(d => d["sensors"].AsArray().Remove(d["sensors"].AsArray().First(s => (int)s["type"] == 8)), "Sensors")[1];

        Assert.Equal(screens[1], screens[3]);
        Assert.Equal("", App.Lines(noProximity, "text")[2]);
        Assert.Contains("row: # Sensors available inside: " + (App.Device["sensors"].AsArray().Count - 1) + "\n", noProximity);
    }
}
