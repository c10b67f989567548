// Stand-in for Mono.Android's Android.Content, Android.Content.PM and Android.Content.Res: system services,
// the sticky battery broadcast, installed packages and display metrics come from the host and the device profile.
using System.Collections.Generic;
using System.Linq;
using Android.Host;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity", SensorService = "sensor", TelephonyService = "phone", WifiService = "wifi";

        public Java.Lang.Object GetSystemService(string name) => Phone.Service(this, name);
        public PM.PackageManager PackageManager => new PM.PackageManager();
        public Res.Resources Resources => new Res.Resources();

        /// <summary>A null receiver only fetches the sticky intent; battery is the one sticky broadcast here.</summary>
        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) =>
            filter.action == Intent.ActionBatteryChanged ? Android.OS.BatteryManager.StickyIntent() : null;
    }

    /// <summary>
    /// With no OnReceive, a receiver passed to RegisterReceiver is never called back here, while
    /// Android calls it on each later broadcast.
    /// </summary>
    public abstract class BroadcastReceiver : Java.Lang.Object { }

    public class IntentFilter : Java.Lang.Object
    {
        internal readonly string action;
        public IntentFilter(string action) { this.action = action; }
    }

    [System.Flags]
    public enum ActivityFlags { ClearTop = 67108864 }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionBatteryChanged = "android.intent.action.BATTERY_CHANGED";

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent(string action) { Action = action; }
        public string Action { get; }
        public Android.Net.Uri Data { get; private set; }
        public ActivityFlags Flags { get; private set; }

        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent PutExtra(string name, int value) { extras[name] = value; return this; }
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public int GetIntExtra(string name, int defaultValue) => extras.TryGetValue(name, out var v) && v is int i ? i : defaultValue;
        public string GetStringExtra(string name) => extras.TryGetValue(name, out var v) ? v as string : null;
    }
}

namespace Android.Content.PM
{
    public enum PackageInfoFlags { Activities = 1 }

    public enum Permission { Denied = -1, Granted = 0 }

    public class ApplicationInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
        internal string label;
    }

    /// <summary>The profile's installed packages.</summary>
    public class PackageManager : Java.Lang.Object
    {
        public IList<ApplicationInfo> GetInstalledApplications(PackageInfoFlags flags) => Profile.Items("packages")
            .Select(p => new ApplicationInfo { PackageName = (string)p["packageName"], label = (string)p["label"] }).ToList();

        /// <summary>
        /// An unknown package makes First throw InvalidOperationException, where Android throws
        /// PackageManager.NameNotFoundException.
        /// </summary>
        public ApplicationInfo GetApplicationInfo(string packageName, PackageInfoFlags flags) =>
            GetInstalledApplications(flags).First(a => a.PackageName == packageName);

        /// <summary>The label, or the package name where the package has none, as Android does.</summary>
        public string GetApplicationLabel(ApplicationInfo info) => info.label ?? info.PackageName;
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public Android.Util.DisplayMetrics DisplayMetrics => new Android.Util.DisplayMetrics
        {
            WidthPixels = Profile.Int("display", "widthPixels"),
            HeightPixels = Profile.Int("display", "heightPixels"),
            Density = Profile.Float("display", "density"),
            ScaledDensity = Profile.Float("display", "scaledDensity"),
            Xdpi = Profile.Float("display", "xdpi"),
            Ydpi = Profile.Float("display", "ydpi"),
        };
    }
}
