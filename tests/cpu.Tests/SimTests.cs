/*
 * Checks the SIM screen rows built from the telephony section of App.Device, the signal reading
 * that each click of the button adds, and which rows drop out when the cell location or the
 * network operator is missing.
 */
using Xunit;

namespace cpu.Tests;

public class SimTests
{
    [Fact]
    public void Sim_ShowsTheTelephonyRows_AndEachClickGivesOneSignalReading()
    {
        var telephony = App.Device["telephony"];

        // screens[1] is the SIM tab, and screens[2] and screens[3] each follow one more click on
        // the signal button.
        var screens = App.Screens("SIM", "click:_getGsmSignalStrengthButton", "click:_getGsmSignalStrengthButton");

        Assert.Equal(["Line number 1: " + telephony["line1Number"], "Phone type: Gsm", "Cell location: [4660,51234,-1]",
            "Data activity: Inout", "Call state: Idle", "Data Network type: Lte", "Is Sms capable: True", "Network Operator: ACME MOBILE",
            "Network type: Lte", "SIM Operator:  Acme Mobile", "SIM Country ISO #: US", "Sim Serial #: " + telephony["simSerialNumber"],
            "SIM state: Ready", "GSM BTS Cid: 51234", "GSM Lac current location BTSs area: 4660", "GSM Mcc (Mobile Country Code): 310",
            "GSM Cell Mnc (Mobile Network Code): 260", "Roaming: Off"], App.Lines(screens[1], "row"));
        Assert.Equal(["tel", "gsm_signal_strength"], App.Lines(screens[1], "image"));
        Assert.Equal([""], App.Lines(screens[1], "text"));
        Assert.Equal(["tel", "gsm_signal_strength level 20"], App.Lines(screens[2], "image"));
        // -73 dBm fits 2 × 20 − 113 for the 20 asu reading. The second click must leave the screen
        // unchanged.
        Assert.Equal(["Signal Strength (20asu)(-73dBm)"], App.Lines(screens[2], "text"));
        Assert.Equal(screens[2], screens[3]);
    }

    [Fact]
    public void Sim_WithoutAGsmCellShowsNoSimCard_AndWithoutAnOperatorNoMccMnc()
    {
        var noCell = App.Lines(App.ScreensOn(d => d["telephony"]["cellLocation"] = null, "SIM")[1], "row");
        var noOperator = App.Lines(App.ScreensOn(d => d["telephony"]["networkOperator"] = "", "SIM")[1], "row");

        // Without a cell location, the five GSM rows give way to one "No SIM Card: " row. That
        // turns 18 rows into 14, while SIM state stays at index 12.
        Assert.Equal(14, noCell.Length);
        Assert.Equal(["Cell location: ", "SIM state: Ready", "No SIM Card: "], [noCell[2], noCell[12], noCell[13]]);
        // With an empty operator, the Mcc and Mnc rows go, leaving Cid, Lac and Roaming from index
        // 13 on.
        Assert.Equal(["GSM BTS Cid: 51234", "GSM Lac current location BTSs area: 4660", "Roaming: Off"], noOperator[13..]);
    }
}
