// Stand-in for Mono.Android's Android.App: the activity, its tabbed action bar, fragments and their
// transactions, run by the host (Host/Phone.cs) as DESIGN.md lays out; ActivityManager reads this machine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Host;
using Android.OS;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
    }

    public class Application : Context
    {
        public static Context Context { get; internal set; }
    }

    public class Activity : Context
    {
        internal View content;
        internal bool resumed;
        readonly Dictionary<int, Fragment> added = new Dictionary<int, Fragment>();

        public Activity() { ActionBar = new ActionBar(this); }

        public ActionBar ActionBar { get; }
        public LayoutInflater LayoutInflater => new LayoutInflater(this);
        public IWindowManager WindowManager => new WindowManager();

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        public void SetContentView(int layoutResID) => content = LayoutInflater.Inflate(layoutResID, null);
        public T FindViewById<T>(int id) where T : View => content?.FindViewById<T>(id);
        public void StartActivity(Intent intent) => Phone.StartActivity(intent);

        internal void Create() => OnCreate(null);

        internal void Resume()
        {
            resumed = true;
            foreach (var fragment in added.Values) fragment.OnResume();
        }

        /// <summary>The old fragment pauses, its view is destroyed and leaves the container; the new one is created into it.</summary>
        internal void Replace(int containerViewId, Fragment fragment)
        {
            var container = FindViewById<ViewGroup>(containerViewId);
            if (added.Remove(containerViewId, out var old))
            {
                // Of the teardown Android runs when a fragment is replaced, only OnPause and
                // OnDestroyView reach the old fragment in this stub; it gets no stop, destroy or
                // detach.
                if (resumed) old.OnPause();
                old.OnDestroyView();
                container.RemoveView(old.View);
            }
            fragment.Activity = this;
            fragment.OnCreate(null);
            fragment.View = fragment.OnCreateView(LayoutInflater, container, null);
            container.AddView(fragment.View);
            added[containerViewId] = fragment;
            if (resumed) fragment.OnResume();
        }
    }

    public enum ActionBarNavigationMode { Standard = 0, List = 1, Tabs = 2 }

    public class ActionBar : Java.Lang.Object
    {
        readonly Activity activity;
        internal readonly List<Tab> tabs = new List<Tab>();
        internal Tab selected;

        internal ActionBar(Activity activity) { this.activity = activity; }

        public ActionBarNavigationMode NavigationMode { get; set; }
        public Tab NewTab() => new Tab();

        /// <summary>In tab mode the first tab added becomes the selected one.</summary>
        public void AddTab(Tab tab)
        {
            tab.Position = tabs.Count;
            tabs.Add(tab);
            if (selected == null && NavigationMode == ActionBarNavigationMode.Tabs) SelectTab(tab);
        }

        /// <summary>Raises TabSelected with a transaction, committed after the handler; the selected tab is left alone.</summary>
        public void SelectTab(Tab tab)
        {
            // Selecting the tab that is already selected raises nothing here, whereas Android
            // calls that tab's reselected listener.
            if (tab == selected) return;
            selected = tab;
            var transaction = new FragmentTransaction(activity);
            // Only the new tab's TabSelected is raised; Android first raises the previous tab's
            // TabUnselected on the same transaction.
            tab.RaiseTabSelected(transaction);
            transaction.Commit();
        }

        public class Tab : Java.Lang.Object
        {
            public int Position { get; internal set; }
            public string Text { get; private set; }
            public event EventHandler<TabEventArgs> TabSelected;

            public Tab SetText(int resId) { Text = Phone.GetString(resId); return this; }
            public Tab SetIcon(int resId) { Phone.DrawableName(resId); return this; }
            internal void RaiseTabSelected(FragmentTransaction transaction) => TabSelected?.Invoke(this, new TabEventArgs(transaction));
        }

        public class TabEventArgs : EventArgs
        {
            internal TabEventArgs(FragmentTransaction transaction) { FragmentTransaction = transaction; }
            public FragmentTransaction FragmentTransaction { get; }
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly Activity activity;
        readonly List<(int, Fragment)> replacements = new List<(int, Fragment)>();

        internal FragmentTransaction(Activity activity) { this.activity = activity; }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            replacements.Add((containerViewId, fragment));
            return this;
        }

        /// <summary>
        /// Replacements run at once, in the order they were added; Android's commit is public,
        /// returns an id and schedules the work on the main thread.
        /// </summary>
        internal void Commit()
        {
            foreach (var (container, fragment) in replacements) activity.Replace(container, fragment);
        }
    }

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }
        public View View { get; internal set; }
        /// <summary>
        /// An unattached fragment fails here with a NullReferenceException, where Android throws
        /// IllegalStateException.
        /// </summary>
        public Android.Content.Res.Resources Resources => Activity.Resources;

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnDestroyView() { }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
        public void StartActivity(Intent intent) => Activity.StartActivity(intent);
    }

    /// <summary>Memory and processes of this machine (under stubs/on-device, /proc/meminfo is the profile's).</summary>
    public class ActivityManager : Java.Lang.Object
    {
        public class MemoryInfo : Java.Lang.Object
        {
            public long AvailMem { get; set; }
            public long TotalMem { get; set; }
        }

        public class RunningAppProcessInfo : Java.Lang.Object
        {
            public string ProcessName { get; set; }
            public int Pid { get; set; }
            public int Uid { get; set; }
        }

        public void GetMemoryInfo(MemoryInfo outInfo)
        {
            var lines = File.ReadAllLines("/proc/meminfo");
            long Bytes(string key) => 1024 * long.Parse(lines.First(l => l.StartsWith(key + ":")).Split(' ', StringSplitOptions.RemoveEmptyEntries)[1]);
            outInfo.TotalMem = Bytes("MemTotal");
            outInfo.AvailMem = Bytes("MemAvailable");
        }

        /// <summary>Each /proc/&lt;pid&gt;: the first word of its command line (or its name), pid and real uid.</summary>
        public IList<RunningAppProcessInfo> RunningAppProcesses
        {
            get
            {
                var processes = new List<RunningAppProcessInfo>();
                // Every numbered /proc entry on this machine is listed, whereas Android from
                // Lollipop on returns only the calling app's own processes.
                foreach (var dir in Directory.GetDirectories("/proc"))
                {
                    if (!int.TryParse(Path.GetFileName(dir), out int pid)) continue;
                    try
                    {
                        var status = File.ReadAllLines(dir + "/status");
                        string Field(string name) => status.First(l => l.StartsWith(name + ":")).Substring(name.Length + 1).Trim();
                        var words = File.ReadAllText(dir + "/cmdline").Split(new[] { '\0', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        processes.Add(new RunningAppProcessInfo
                        {
                            ProcessName = words.Length > 0 ? words[0] : Field("Name"),
                            Pid = pid,
                            Uid = int.Parse(Field("Uid").Split('\t')[0]),
                        });
                    }
                    catch (IOException) { } // the process ended while it was read
                }
                return processes;
            }
        }
    }
}
