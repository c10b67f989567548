/*
 * Lists properties of the default display. It reads the resource display metrics and the window
 * manager's default Display once, when the view is created, formats each value into a line and
 * binds the lines to the ListView.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace uk.co.tech.ixdalix.cpu.Fragmenty
{
	public class display : Fragment
	{
		private List<string> mItems;
		private ListView lv;
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.display, null);
	
			lv = view.FindViewById<ListView>(Resource.Id.listView1);

			ImageView imageView = view.FindViewById<ImageView>(Resource.Id.imageView1);
			imageView.SetImageResource(Resource.Drawable.display);


			// Width and height are read in pixels and are also converted to dp through
			// ConvertPixelsToDp.
			var metrics = Resources.DisplayMetrics;
			int widthInDp = ConvertPixelsToDp(metrics.WidthPixels);
			int heightInDp = ConvertPixelsToDp(metrics.HeightPixels);
			int heightPixels = metrics.HeightPixels;
			int widthPixels = metrics.WidthPixels;
			float density = metrics.Density;
			float scaledDensity = metrics.ScaledDensity;
			float xdpi = metrics.Xdpi;
			float ydpi = metrics.Ydpi;
			// Within this method the local named display shadows the class name and refers to the
			// platform Display object.
			Android.Views.Display display = Activity.WindowManager.DefaultDisplay;

			mItems = new List<string>();
			mItems.Add("Display type: " + display.Name);
			mItems.Add("Display ID: " + display.DisplayId.ToString());
			mItems.Add("Display Refresh Rate: " + display.RefreshRate.ToString());

			// Only the four Rotation values add a line; any other value leaves the orientation out
			// of the list.
			if (display.Orientation == Android.Views.SurfaceOrientation.Rotation0)
				mItems.Add("Display Orientation: no rotation 0°");
			else if (display.Orientation == Android.Views.SurfaceOrientation.Rotation90)
				mItems.Add("Display Orientation: rotation 90°");
			else if (display.Orientation == Android.Views.SurfaceOrientation.Rotation180)
				mItems.Add("Display Orientation: rotation 180°");
			else if (display.Orientation == Android.Views.SurfaceOrientation.Rotation270)
				mItems.Add("Display Orientation: rotation 270°");
			mItems.Add("Display Pixel Format: " + display.PixelFormat);
			mItems.Add("Screen Width: " + widthInDp + " dp.");
			mItems.Add("Screen Height: " + heightInDp + " dp.");
			mItems.Add("Height Pixels: " + heightPixels + " px.");
			mItems.Add("Width Pixels: " + widthPixels + " px.");
			// Density is the dp-to-pixel factor, and ScaledDensity also includes the user's font
			// scale.
			mItems.Add("Density: " + density);
			mItems.Add("Scaled Density: " + scaledDensity);
			mItems.Add("X physical pixels per inch: " + xdpi + " ppi.");
			mItems.Add("Y physical pixels per inch: " + ydpi + " ppi.");

			var adapter = new ArrayAdapter<string>(inflater.Context, Android.Resource.Layout.SimpleListItem1, mItems);
			lv.Adapter = adapter;

			return view;
		}

		/// <summary>
		/// Divides by the display density and truncates: 1080 px at density 2.625 gives 411.43,
		/// returned as 411 dp.
		/// </summary>
		private int ConvertPixelsToDp(float pixelValue)
		{
			var dp = (int)(pixelValue / Resources.DisplayMetrics.Density);
			return dp;
		}
	}
}
