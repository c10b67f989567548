/*
 * Shows a fixed reference table of Android API levels in a list tab. When the view is created, the
 * fragment fills a string list with one line per API level and binds it to the layout's ListView
 * through a plain ArrayAdapter. Nothing is read from the device, so the view is the same on every
 * phone.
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
	public class AndroidAPIRef : Fragment
	{
		private List<string> mItems;
		private ListView lv;
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.AndroidAPIreference, null);


			lv = view.FindViewById<ListView>(Resource.Id.listView1);

	


			// A fresh list is built on every OnCreateView call, so recreating the view does not
			// duplicate the entries.
			mItems = new List<string>();

            
            // Entries are added newest first, from API 26 down to API 1, and the adapter keeps
            // that order, so a new level goes at the top to keep the list sorted.
            mItems.Add("API 26 (Android 8.0) - Oreo - August 2017");
			mItems.Add("API 25 (Android 7.1) - Nougat - December 2016");
			mItems.Add("API 24 (Android 7.0) - Nougat - August 2016");
			mItems.Add("API 23 (Android 6.0) - Marshmallow - August 2015");
			mItems.Add("API 22 (Android 5.1) - Lollipop - March 2015");
			mItems.Add("API 21 (Android 5.0) - Lollipop - November 2014");		
			mItems.Add("API 20 (Android 4.4W) - Kitkat Watch - June 2014");
			mItems.Add("API 19 (Android 4.4) - Kitkat - October 2013");
			mItems.Add("API 18 (Android 4.3) - Jelly Bean - July 2013");
			mItems.Add("API 17 (Android 4.2-4.2.2) - Jelly Bean - November 2012");
			mItems.Add("API 16 (Android 4.1-4.1.1) - Jelly Bean - June 2012");
			mItems.Add("API 15 (Android 4.0.3-4.0.4) - Ice Cream Sandwich - December 2011");
			mItems.Add("API 14 (Android 4.0-4.0.2) - Ice Cream Sandwich - October 2011");
			mItems.Add("API 13 (Android 3.2) - Honeycomb - June 2011");
			mItems.Add("API 12 (Android 3.1.x) - Honeycomb - May 2011");
			mItems.Add("API 11 (Android 3.0.x) - Honeycomb - February 2011");
			mItems.Add("API 10 (Android 2.3.3-2.3.4) - Gingerbread - February 2011");
			mItems.Add("API 9 (Android 2.3-2.3.2) - Gingerbread - November 2010");
			mItems.Add("API 8 (Android 2.2.x)  - Froyo - June 2010");
			mItems.Add("API 7 (Android 2.1.x) - Eclair - January 2010");
			mItems.Add("API 6 (Android 2.0.1) - Eclair - December 2009");
			mItems.Add("API 5 (Android 2.0) - Eclair - November 2009");
			mItems.Add("API 4 (Android 1.6) – Donut - September 2009");
			mItems.Add("API 3 (Android 1.5) – Cupcake - May 2009");
			mItems.Add("API 2 (Android 1.1) – Base - February 2009");
			mItems.Add("API 1 (Android 1.0) - Base - October 2008");


			// SimpleListItem1 is the platform's one-line row layout, so each string becomes one
			// row of text.
			var adapter = new ArrayAdapter<string>(inflater.Context, Android.Resource.Layout.SimpleListItem1, mItems);
			lv.Adapter = adapter;
	
			return view;
		}
	 
	}
}
