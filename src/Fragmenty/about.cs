/*
 * Builds the about tab: it inflates the layout, shows the launcher icon, loads a banner ad with a
 * default request and wires the button to open a store search.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Gms.Ads;
namespace uk.co.tech.ixdalix.cpu.Fragmenty
{
	public class about : Fragment
	{
		private Button btn1;
		private AdView adView;
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.about, null);

			ImageView imageView = view.FindViewById<ImageView>(Resource.Id.imageView1);
			imageView.SetImageResource(Resource.Drawable.ic_launcher);

			adView = view.FindViewById<AdView>(Resource.Id.adView);
			var adRequest = new AdRequest.Builder().Build();
			adView.LoadAd(adRequest);

			btn1 = view.FindViewById<Button>(Resource.Id.button1);
			btn1.Click += (object sender, EventArgs e) => InneAplikacje();

			return view;
		}
		public void InneAplikacje()
		{
			
			// The ACTION_VIEW intent on a market: URI goes to whatever store app handles that
			// scheme, and ClearTop clears the activities above the target if it is already in the
			// task.
			Intent intent = new Intent(Intent.ActionView);
			intent.SetData(Android.Net.Uri.Parse("market://search?q=pub:Example+Developer"));
			intent.SetFlags (ActivityFlags.ClearTop);
			StartActivity(intent); 
		}
	}
}
