/*
 * Shows the labels of installed applications in alphabetical order. Each package from the package
 * manager is looked up again by name to get its user-visible label, and the sorted labels are
 * bound to the ListView.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace uk.co.tech.ixdalix.cpu.Fragmenty
{
	public class installed_app_list : Fragment
	{
		private List<string> mItems;
		private ListView lv;
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.app_list, null);


			lv = view.FindViewById<ListView>(Resource.Id.listView1);

			var flags = PackageInfoFlags.Activities;

			var pm = inflater.Context.PackageManager;
			var installedPackages = pm.GetInstalledApplications(flags);

			mItems = new List<string>();
			foreach (var packageInfo in installedPackages)
			{
				// Flags 0 requests the plain ApplicationInfo, which is enough to get the label.
				var appInfo = pm.GetApplicationInfo(packageInfo.PackageName, 0);				
				var appName = pm.GetApplicationLabel(appInfo);
				
				mItems.Add(appName);
			}
			// Sorting uses the default string comparer, and duplicate labels stay as separate
			// rows.
			mItems.Sort();
			var adapter = new ArrayAdapter<string>(inflater.Context, Android.Resource.Layout.SimpleListItem1, mItems);
			lv.Adapter = adapter;

			return view;
		}
	 
	}
}
