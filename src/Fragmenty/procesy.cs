/*
 * Lists the running app processes reported by ActivityManager, one line per process with its name,
 * Pid and Uid, sorted by text, and shows their count in textView1.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace uk.co.tech.ixdalix.cpu.Fragmenty
{
	public class procesy : Fragment
	{
		 
		private List<string> mItems;
		private TextView  tv1;
		private TextView	tv2;
		private ListView lv;
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.process, null);



			lv = view.FindViewById<ListView>(Resource.Id.listView1);
			ActivityManager am = (ActivityManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.ActivityService);
			tv1 = view.FindViewById<TextView>(Resource.Id.textView1);
			tv2 = view.FindViewById<TextView>(Resource.Id.textView2);
			string item = string.Empty;
			mItems = new List<string>();
			int count = 0;
			// count advances once per process, so it equals the number of list lines.
			foreach (var process in am.RunningAppProcesses)
			{
				count++;
			
					item = process.ProcessName + " Pid: " + process.Pid + " Uid: " + process.Uid;
					mItems.Add(item);
				 
			}
			tv1.SetText("Running processes: " + count, TextView.BufferType.Normal);
			// Each line starts with the process name, so sorting the strings orders them by name,
			// and ties fall back to the Pid text.
			mItems.Sort();
			var adapter = new ArrayAdapter<string>(inflater.Context, Android.Resource.Layout.SimpleListItem1, mItems);
			lv.Adapter = adapter;

			return view;
		}
	 
	}
}
