// Stand-in for Mono.Android's Android.Views, Android.Widget, Android.Graphics and the ads SDK's Android.Gms.Ads:
// views keep their state for the host to print; the inflater builds them from the app's layout resources.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Host;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public enum SurfaceOrientation { Rotation0, Rotation90, Rotation180, Rotation270 }

    public class View : Java.Lang.Object
    {
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public event EventHandler Click;

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public virtual View FindViewById(int id) => Id == id ? this : null;
    }

    public class ViewGroup : View
    {
        internal readonly List<View> children = new List<View>();

        public void AddView(View child) => children.Add(child);
        public void RemoveView(View view) => children.Remove(view);

        public override View FindViewById(int id) =>
            base.FindViewById(id) ?? children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
    }

    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        internal LayoutInflater(Context context) { Context = context; }
        public Context Context { get; }

        /// <summary>Reads the layout of that id from the app's resources; elements name the widgets.</summary>
        public View Inflate(int resource, ViewGroup root)
        {
            var view = Create(XElement.Load(Phone.ResourceFile("layout", Phone.ResourceName("Layout", resource) + ".axml")));
            root?.AddView(view);
            return root ?? view;
        }

        static View Create(XElement element)
        {
            var name = element.Name.LocalName.Split('.').Last();
            var type = typeof(View).Assembly.GetTypes().Single(t => t.Name == name && typeof(View).IsAssignableFrom(t));
            var view = (View)Activator.CreateInstance(type);
            string Attribute(string attribute) => (string)element.Attribute(android + attribute);

            if (Attribute("id") is string id) view.Id = Phone.ResourceId("Id", id.Substring(id.IndexOf('/') + 1));
            if (Attribute("text") is string text)
                ((Widget.TextView)view).Text = text.StartsWith("@string/") ? Phone.GetString(text.Substring(8)) : text;
            if (Attribute("src") is string src)
                ((Widget.ImageView)view).SetImageResource(Phone.ResourceId("Drawable", src.Substring(src.IndexOf('/') + 1)));
            foreach (var child in element.Elements()) ((ViewGroup)view).AddView(Create(child));
            return view;
        }
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    sealed class WindowManager : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay => new Display();
    }

    /// <summary>The profile's display.</summary>
    public sealed class Display : Java.Lang.Object
    {
        internal Display() { }
        public string Name => Profile.Text("display", "name");
        public int DisplayId => Profile.Int("display", "displayId");
        public float RefreshRate => Profile.Float("display", "refreshRate");
        public SurfaceOrientation Orientation => (SurfaceOrientation)Profile.Int("display", "rotation");
        public Android.Graphics.Format PixelFormat => (Android.Graphics.Format)Profile.Int("display", "pixelFormat");
    }
}

namespace Android.Graphics
{
    public enum Format
    {
        Translucent = -3, Transparent = -2, Opaque = -1, Unknown = 0, Rgba8888 = 1, Rgbx8888 = 2, Rgb888 = 3,
        Rgb565 = 4, Rgba5551 = 6, Rgba4444 = 7, A8 = 8, L8 = 9, La88 = 10, Rgb332 = 11, RgbaF16 = 22, Rgba1010102 = 43
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class LinearLayout : ViewGroup { }
    public class FrameLayout : ViewGroup { }

    public class TextView : View
    {
        public enum BufferType { Normal, Spannable, Editable }

        public string Text { get; set; } = "";
        /// <summary>
        /// The buffer type is ignored and the text is stored as given, unlike Android, which turns
        /// the text into the kind that type names.
        /// </summary>
        public void SetText(string text, BufferType type) => Text = text;
    }

    public class Button : TextView { }

    public class ImageView : View
    {
        internal string drawable;
        internal int? level;

        public void SetImageResource(int resId) => drawable = Phone.DrawableName(resId);
        public void SetImageLevel(int level) => this.level = level;
    }

    public class ProgressBar : View
    {
        int progress;
        /// <summary>
        /// Lowering Max leaves a higher Progress unchanged here, unlike Android, which cuts the
        /// progress down to the new maximum.
        /// </summary>
        public int Max { get; set; } = 100;

        /// <summary>Kept within 0..Max, as Android does.</summary>
        public int Progress { get => progress; set => progress = Math.Clamp(value, 0, Max); }
    }

    public class ListView : View
    {
        public IListAdapter Adapter { get; set; }
    }

    public interface IListAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
    }

    public class ArrayAdapter<T> : Java.Lang.Object, IListAdapter
    {
        readonly IList<T> objects;

        /// <summary>
        /// The context and the row layout id are ignored, while Android inflates each row from that
        /// layout.
        /// </summary>
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) { this.objects = objects; }

        public int Count => objects.Count;

        /// <summary>A row shows its item's text.</summary>
        public Java.Lang.Object GetItem(int position) => objects[position]?.ToString();
    }
}

namespace Android.Gms.Ads
{
    /// <summary>Google's ad service is not reached: the banner stays a placeholder that records its request.</summary>
    public class AdView : Android.Views.ViewGroup
    {
        internal AdRequest request;
        public void LoadAd(AdRequest adRequest) => request = adRequest;
    }

    public class AdRequest : Java.Lang.Object
    {
        AdRequest() { }

        public class Builder : Java.Lang.Object
        {
            public AdRequest Build() => new AdRequest();
        }
    }
}
