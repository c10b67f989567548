// Stand-in for Mono.Android's Android.OS, Android.Runtime, Android.Util, Android.Icu.Text and Android.Resource:
// the phone's build and battery come from the device profile, storage, uptime and logging from this machine.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using Android.Content;
using Android.Host;

namespace Android
{
    public sealed class Resource
    {
        public sealed class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int TestListItem = 17367052;
        }
    }

    public sealed class Manifest { }
}

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object { }

    public static class Build
    {
        /// <summary>
        /// A key missing from the profile gives null, whereas Android's Build fields read "unknown"
        /// for a property that is not set.
        /// </summary>
        static string Get(string key) => Profile.Text("build", key);
        public static string Manufacturer => Get("manufacturer");
        public static string Model => Get("model");
        public static string Hardware => Get("hardware");
        public static string Board => Get("board");
        public static string CpuAbi => Get("cpuAbi");
        public static string CpuAbi2 => Get("cpuAbi2");
        public static string Device => Get("device");
        public static string Display => Get("display");
        public static string Host => Get("host");
        public static string Id => Get("id");
        public static string Serial => Get("serial");
        public static string Bootloader => Get("bootloader");
        public static string User => Get("user");

        public static class VERSION
        {
            public static string BaseOs => Get("baseOs");
            public static string Release => Get("release");
            public static BuildVersionCodes SdkInt => (BuildVersionCodes)Profile.Int("build", "sdkInt");
            public static string Sdk => ((int)SdkInt).ToString(CultureInfo.InvariantCulture);
            public static string SecurityPatch => Get("securityPatch");
        }
    }

    public enum BuildVersionCodes
    {
        Base = 1, Base11, Cupcake, Donut, Eclair, Eclair01, EclairMr1, Froyo, Gingerbread, GingerbreadMr1,
        Honeycomb, HoneycombMr1, HoneycombMr2, IceCreamSandwich, IceCreamSandwichMr1, JellyBean, JellyBeanMr1,
        JellyBeanMr2, Kitkat, KitkatWatch, Lollipop, LollipopMr1, M, N, NMr1, O, OMr1, P, Q, R, S, SV2, Tiramisu,
        UpsideDownCake, VanillaIceCream, Baklava, CurDevelopment = 10000
    }

    /// <summary>The hidden android.os.SystemProperties, reached by reflection only; answers from the profile.</summary>
    static class SystemProperties
    {
        static string Get(string key, string def) => Profile.Text("systemProperties", key) ?? def;
    }

    public static class Environment
    {
        public const string MediaMounted = "mounted";
        public static Java.IO.File ExternalStorageDirectory =>
            new Java.IO.File(Path.Combine(Profile.Folder, Profile.Text("externalStorage", "directory")));
        public static string ExternalStorageState => Profile.Text("externalStorage", "state");
    }

    /// <summary>statvfs of a path on this machine.</summary>
    public class StatFs : Java.Lang.Object
    {
        [StructLayout(LayoutKind.Sequential, Size = 112)]
        struct StatVfs { public ulong Bsize, Frsize, Blocks, Bfree, Bavail; }

        [DllImport("libc", SetLastError = true)]
        static extern int statvfs(string path, out StatVfs buf);

        readonly StatVfs stat;

        public StatFs(string path)
        {
            if (statvfs(path, out stat) != 0) throw new Java.Lang.IllegalArgumentException("Invalid path: " + path);
        }

        public long BlockSizeLong => (long)stat.Bsize;
        public long BlockCountLong => (long)stat.Blocks;
        public long AvailableBlocksLong => (long)stat.Bavail;
    }

    public static class SystemClock
    {
        /// <summary>Milliseconds since boot, not counting deep sleep (CLOCK_MONOTONIC).</summary>
        public static long UptimeMillis() => System.Environment.TickCount64;
    }

    public class BatteryManager : Java.Lang.Object
    {
        public const string ExtraHealth = "health", ExtraStatus = "status", ExtraPlugged = "plugged", ExtraLevel = "level",
            ExtraScale = "scale", ExtraTemperature = "temperature", ExtraVoltage = "voltage", ExtraTechnology = "technology";

        /// <summary>The sticky ACTION_BATTERY_CHANGED intent: each key of the profile's battery is the extra of that name.</summary>
        internal static Intent StickyIntent()
        {
            var intent = new Intent(Intent.ActionBatteryChanged);
            foreach (var (name, value) in Profile.Section("battery"))
            {
                if (value.GetValueKind() == System.Text.Json.JsonValueKind.String) intent.PutExtra(name, (string)value);
                else intent.PutExtra(name, (int)value);
            }
            return intent;
        }
    }

    public enum BatteryHealth { Unknown = 1, Good, Overheat, Dead, OverVoltage, UnspecifiedFailure, Cold }

    public enum BatteryPlugged { Ac = 1, Usb = 2, Wireless = 4 }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>Merges library resource ids into the app's; this app links no Android library.</summary>
        public static void UpdateIdValues() { }
    }

    [System.AttributeUsage(System.AttributeTargets.Parameter | System.AttributeTargets.ReturnValue)]
    public sealed class GeneratedEnumAttribute : System.Attribute { }
}

namespace Android.Util
{
    /// <summary>Logcat: lines go to standard error.</summary>
    public static class Log
    {
        static int Write(char priority, string tag, string msg)
        {
            var line = priority + "/" + tag + ": " + msg;
            System.Console.Error.WriteLine(line);
            // The count returned is the characters in the whole line, priority and tag included,
            // while Android's Log returns the number of bytes written.
            return line.Length;
        }

        public static int Debug(string tag, string msg) => Write('D', tag, msg);
        public static int Debug(string tag, string format, params object[] args) => Write('D', tag, string.Format(format, args));
        public static int Error(string tag, string msg) => Write('E', tag, msg);
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
        public float ScaledDensity { get; set; }
        public float Xdpi { get; set; }
        public float Ydpi { get; set; }
    }
}

namespace Android.Icu.Text
{
    public class DecimalFormat : Java.Lang.Object
    {
        readonly string pattern;
        public DecimalFormat(string pattern) { this.pattern = pattern; }
        /// <summary>
        /// The pattern is read as a .NET custom numeric format string, so only the pattern symbols
        /// that .NET and ICU share give ICU's output.
        /// </summary>
        public string Format(double number) => number.ToString(pattern, CultureInfo.CurrentCulture);
    }
}

namespace Android.Preferences { public static class PreferenceManager { } }
namespace Android.Provider { public static class Settings { } }
namespace Android.Database { public interface ICursor { } }
namespace Android.Locations { public class LocationManager : Java.Lang.Object { } }
namespace Android.Media { public class AudioManager : Java.Lang.Object { } }
