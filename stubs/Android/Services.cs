// Stand-in for Mono.Android's Android.Hardware, Android.Telephony, Android.Net(.Wifi) and Android.Text(.Format):
// the phone's sensors, telephony and Wi-Fi answer from the device profile; callbacks go through the main looper.
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Android.Host;

namespace Android.Hardware
{
    public enum SensorType
    {
        All = -1, Accelerometer = 1, MagneticField, Orientation, Gyroscope, Light, Pressure, Temperature, Proximity,
        Gravity, LinearAcceleration, RotationVector, RelativeHumidity, AmbientTemperature, MagneticFieldUncalibrated,
        GameRotationVector, GyroscopeUncalibrated, SignificantMotion, StepDetector, StepCounter, GeomagneticRotationVector,
        HeartRate
    }

    public enum SensorDelay { Fastest, Game, Ui, Normal }

    public enum SensorStatus { NoContact = -1, Unreliable, AccuracyLow, AccuracyMedium, AccuracyHigh }

    public sealed class Sensor : Java.Lang.Object
    {
        internal float[] values;
        public SensorType Type { get; internal set; }
        public string Name { get; internal set; }
        public string Vendor { get; internal set; }
        public float Power { get; internal set; }
        public float MaximumRange { get; internal set; }
        public float Resolution { get; internal set; }
    }

    public sealed class SensorEvent : Java.Lang.Object
    {
        internal SensorEvent(Sensor sensor) { Sensor = sensor; Values = sensor.values; }
        public Sensor Sensor { get; }
        public IList<float> Values { get; }
    }

    public interface ISensorEventListener
    {
        void OnAccuracyChanged(Sensor sensor, SensorStatus accuracy);
        void OnSensorChanged(SensorEvent e);
    }

    /// <summary>The profile's sensors; a new registration gets one event with the sensor's values.</summary>
    public class SensorManager : Java.Lang.Object
    {
        sealed class Registration { internal ISensorEventListener listener; internal Sensor sensor; }

        readonly List<Sensor> sensors = Profile.Items("sensors").Select(s => new Sensor
        {
            Type = (SensorType)(int)s["type"], Name = (string)s["name"], Vendor = (string)s["vendor"],
            Power = (float)s["power"], MaximumRange = (float)s["maximumRange"], Resolution = (float)s["resolution"],
            values = s["values"].AsArray().Select(v => (float)v).ToArray(),
        }).ToList();
        readonly List<Registration> registrations = new List<Registration>();

        public IList<Sensor> GetSensorList(SensorType type) => sensors.Where(s => type == SensorType.All || s.Type == type).ToList();

        public Sensor GetDefaultSensor(SensorType type) => sensors.FirstOrDefault(s => s.Type == type);

        /// <summary>
        /// The samplingPeriodUs argument is ignored here, while Android uses it to pace the events
        /// it delivers.
        /// </summary>
        public bool RegisterListener(ISensorEventListener listener, Sensor sensor, SensorDelay samplingPeriodUs)
        {
            if (sensor == null) return false;
            if (registrations.Any(r => r.listener == listener && r.sensor == sensor)) return true;
            var registration = new Registration { listener = listener, sensor = sensor };
            registrations.Add(registration);
            Phone.Post(() => { if (registrations.Contains(registration)) listener.OnSensorChanged(new SensorEvent(sensor)); });
            return true;
        }

        public void UnregisterListener(ISensorEventListener listener) => registrations.RemoveAll(r => r.listener == listener);

        internal int Registered => registrations.Count;
    }
}

namespace Android.Telephony
{
    public enum PhoneType { None, Gsm, Cdma, Sip }
    public enum DataActivity { None, In, Out, Inout, Dormant }
    public enum CallState { Idle, Ringing, Offhook }
    public enum SimState { Unknown, Absent, PinRequired, PukRequired, NetworkLocked, Ready, NotReady, PermDisabled, CardIoError, CardRestricted }

    public enum NetworkType
    {
        Unknown, Gprs, Edge, Umts, Cdma, Evdo0, EvdoA, Hsdpa = 8, Hsupa, Hspa, Iden, EvdoB, Lte, Ehrpd, Hspap, Gsm,
        TdScdma, Iwlan, Nr = 20
    }

    [System.Flags]
    public enum PhoneStateListenerFlags { None = 0, SignalStrengths = 256 }

    public abstract class CellLocation : Java.Lang.Object { }

    public class SignalStrength : Java.Lang.Object
    {
        public bool IsGsm { get; internal set; }
        public int GsmSignalStrength { get; internal set; }
    }

    public class PhoneStateListener : Java.Lang.Object
    {
        public virtual void OnSignalStrengthsChanged(SignalStrength signalStrength) { }
    }

    /// <summary>The profile's telephony.</summary>
    public class TelephonyManager : Java.Lang.Object
    {
        readonly HashSet<PhoneStateListener> listening = new HashSet<PhoneStateListener>();

        static string Text(string key) => Profile.Text("telephony", key);
        static int Int(string key) => Profile.Int("telephony", key);

        public string Line1Number => Text("line1Number");
        public PhoneType PhoneType => (PhoneType)Int("phoneType");
        public DataActivity DataActivity => (DataActivity)Int("dataActivity");
        public CallState CallState => (CallState)Int("callState");
        public NetworkType DataNetworkType => (NetworkType)Int("dataNetworkType");
        public NetworkType NetworkType => (NetworkType)Int("networkType");
        public bool IsSmsCapable => Profile.Bool("telephony", "smsCapable");
        public string NetworkOperatorName => Text("networkOperatorName");
        public string NetworkOperator => Text("networkOperator");
        public string SimOperatorName => Text("simOperatorName");
        public string SimCountryIso => Text("simCountryIso");
        public string SimSerialNumber => Text("simSerialNumber");
        public SimState SimState => (SimState)Int("simState");
        public bool IsNetworkRoaming => Profile.Bool("telephony", "networkRoaming");

        public CellLocation CellLocation => Profile.Node("telephony", "cellLocation") is { } cell
            ? new Gsm.GsmCellLocation { Lac = (int)cell["lac"], Cid = (int)cell["cid"] }
            : null;

        /// <summary>Listening to signal strengths posts the current reading; None stops the listener.</summary>
        public void Listen(PhoneStateListener listener, PhoneStateListenerFlags events)
        {
            // Any flags without SignalStrengths drop the listener here, while Android drops it
            // only on None and otherwise goes on listening for the events those flags name.
            if (!events.HasFlag(PhoneStateListenerFlags.SignalStrengths))
            {
                listening.Remove(listener);
                return;
            }
            listening.Add(listener);
            if (Profile.Node("telephony", "signalStrength") is not { } signal) return;
            var reading = new SignalStrength { IsGsm = (bool)signal["gsm"], GsmSignalStrength = (int)signal["gsmSignalStrength"] };
            Phone.Post(() => { if (listening.Contains(listener)) listener.OnSignalStrengthsChanged(reading); });
        }
    }
}

namespace Android.Telephony.Gsm
{
    public class GsmCellLocation : CellLocation
    {
        public int Lac { get; internal set; }
        public int Cid { get; internal set; }

        /// <summary>As Android prints it: [lac,cid,psc], the scrambling code unknown (-1).</summary>
        public override string ToString() => "[" + Lac + "," + Cid + ",-1]";
    }
}

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => text;
    }
}

namespace Android.Net.Wifi
{
    public class WifiInfo : Java.Lang.Object
    {
        /// <summary>In double quotes, as Android gives an SSID that reads as UTF-8.</summary>
        public string SSID => "\"" + Profile.Text("wifi", "ssid") + "\"";
        public int LinkSpeed => Profile.Int("wifi", "linkSpeed");
        public int Frequency => Profile.Int("wifi", "frequency");
        public int IpAddress => WifiManager.Address("ipAddress");
    }

    public class DhcpInfo : Java.Lang.Object
    {
        public int Dns1 { get; set; }
        public int Gateway { get; set; }
        public int Netmask { get; set; }
    }

    public class ScanResult : Java.Lang.Object
    {
        public string Ssid { get; set; }
        public int Level { get; set; }
        public int Frequency { get; set; }
        public string Capabilities { get; set; }
    }

    /// <summary>The profile's Wi-Fi connection and last scan.</summary>
    public class WifiManager : Java.Lang.Object
    {
        public WifiInfo ConnectionInfo => new WifiInfo();

        public DhcpInfo DhcpInfo => new DhcpInfo { Dns1 = Address("dns1"), Gateway = Address("gateway"), Netmask = Address("netmask") };

        /// <summary>
        /// This stub returns true and scans nothing, unlike Android, which requests a scan and can
        /// return false; ScanResults reads the profile's fixed list either way.
        /// </summary>
        public bool StartScan() => true;

        public IList<ScanResult> ScanResults => Profile.Items("wifi", "scanResults").Select(r => new ScanResult
        {
            Ssid = (string)r["ssid"], Level = (int)r["level"], Frequency = (int)r["frequency"], Capabilities = (string)r["capabilities"],
        }).ToList();

        /// <summary>Dotted text to Android's int, the first byte lowest.</summary>
        internal static int Address(string key) => Profile.Text("wifi", key) is string text
            ? BinaryPrimitives.ReadInt32LittleEndian(IPAddress.Parse(text).GetAddressBytes())
            : 0;
    }
}

namespace Android.Text
{
    public static class TextUtils
    {
        public static bool IsEmpty(string str) => string.IsNullOrEmpty(str);
    }
}

namespace Android.Text.Format
{
    public static class Formatter
    {
        public static string FormatIpAddress(int ipv4Address)
        {
            var bytes = new byte[4];
            BinaryPrimitives.WriteInt32LittleEndian(bytes, ipv4Address);
            return new IPAddress(bytes).ToString();
        }
    }
}
