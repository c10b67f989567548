// Host side of the stand-in: what Android's launcher, resource loader and main thread do on the phone.
// stubs/Launcher and the tests start the app through it and read the screen it prints.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Android.Views;
using Android.Widget;

namespace Android.Host
{
    public static class Phone
    {
        static readonly Queue<Action> looper = new Queue<Action>();
        static readonly Dictionary<(Context, string), Java.Lang.Object> services = new Dictionary<(Context, string), Java.Lang.Object>();
        static Type resource;
        static string resources;
        static XElement strings;
        static Action<Intent> startActivity;

        public static Activity Activity { get; private set; }

        /// <summary>Starts the app's launcher activity: OnCreate(null), then start and resume.
        /// Activities that the app starts are handed to <paramref name="onStartActivity"/>.</summary>
        public static void Start(Assembly app, Action<Intent> onStartActivity)
        {
            looper.Clear();
            services.Clear();
            Profile.Load();
            startActivity = onStartActivity;
            var type = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            resource = app.GetType(type.Namespace + ".Resource");
            resources = Path.Combine(Path.GetDirectoryName(app.Location), "Resources");
            strings = XElement.Load(ResourceFile("values", "strings.xml"));
            Application.Context = new Application();
            Activity = (Activity)Activator.CreateInstance(type);
            Activity.Create();
            Activity.Resume();
        }

        public static void SelectTab(string label) => Activity.ActionBar.SelectTab(
            Activity.ActionBar.tabs.FirstOrDefault(t => t.Text == label) ?? throw new ArgumentException("No tab " + label));

        public static void Click(string idName) =>
            (Activity.FindViewById<View>(ResourceId("Id", idName)) ?? throw new ArgumentException("No view " + idName)).PerformClick();

        /// <summary>The main looper: services post callbacks, run here after each action.</summary>
        internal static void Post(Action callback) => looper.Enqueue(callback);

        public static void Drain()
        {
            while (looper.Count > 0) looper.Dequeue()();
        }

        /// <summary>Each context keeps its own services, as on Android: sensor listeners registered through one
        /// context's manager are not dropped through another's.</summary>
        internal static Java.Lang.Object Service(Context context, string name)
        {
            var key = (context, name);
            if (!services.TryGetValue(key, out var service))
            {
                services[key] = service = name switch
                {
                    Context.ActivityService => new ActivityManager(),
                    Context.SensorService => new Android.Hardware.SensorManager(),
                    Context.TelephonyService => new Android.Telephony.TelephonyManager(),
                    Context.WifiService => new Android.Net.Wifi.WifiManager(),
                    _ => null,
                };
            }
            return service;
        }

        /// <summary>Sensor listeners still registered, through any context (what dumpsys sensorservice lists).</summary>
        public static int SensorListeners => services.Values.OfType<Android.Hardware.SensorManager>().Sum(m => m.Registered);

        internal static void StartActivity(Intent intent) => startActivity(intent);

        internal static string ResourceName(string kind, int id) =>
            resource.GetNestedType(kind).GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == id)?.Name
            ?? throw new ArgumentException($"No {kind} resource 0x{id:x8}");

        internal static int ResourceId(string kind, string name) =>
            (int)(resource.GetNestedType(kind).GetField(name)?.GetRawConstantValue() ?? throw new ArgumentException($"No {kind} resource {name}"));

        internal static string ResourceFile(string folder, string file)
        {
            var path = Path.Combine(resources, folder, file);
            return File.Exists(path) ? path : throw new FileNotFoundException("No resource " + folder + "/" + file, path);
        }

        internal static string GetString(int id) => GetString(ResourceName("String", id));

        internal static string GetString(string name) =>
            strings.Elements("string").FirstOrDefault(e => (string)e.Attribute("name") == name)?.Value
            ?? throw new ArgumentException("No string " + name);

        /// <summary>The drawable's name, once its image is found among the app's resources.</summary>
        internal static string DrawableName(int id)
        {
            var name = ResourceName("Drawable", id);
            ResourceFile("drawable", name + ".png");
            return name;
        }

        /// <summary>The tab bar, the selected tab in brackets, then each visible view in layout order.</summary>
        public static string Screen()
        {
            var bar = Activity.ActionBar;
            var screen = new StringBuilder("tabs: ").AppendJoin(" | ", bar.tabs.Select(t => t == bar.selected ? "[" + t.Text + "]" : t.Text)).AppendLine();
            Print(Activity.content, screen);
            return screen.ToString();
        }

        static void Print(View view, StringBuilder screen)
        {
            if (view.Visibility != ViewStates.Visible) return;
            switch (view)
            {
                case Button button: screen.AppendLine("button: " + button.Text); break;
                case TextView text: screen.AppendLine("text: " + text.Text); break;
                case ImageView image: screen.AppendLine("image: " + image.drawable + (image.level is int level ? " level " + level : "")); break;
                case ProgressBar bar: screen.AppendLine("bar: " + bar.Progress + "/" + bar.Max); break;
                case ListView list:
                    for (int i = 0; i < (list.Adapter?.Count ?? 0); i++) screen.AppendLine("row: " + list.Adapter.GetItem(i));
                    break;
                case AdView ad: screen.AppendLine(ad.request == null ? "ad: placeholder" : "ad: placeholder (ad requested)"); break;
                case ViewGroup group: foreach (var child in group.children) Print(child, screen); break;
            }
        }
    }
}
