/*
 * Builds a RAM screen: OnCreateView reads total and available memory from ActivityManager for two
 * text lines and two progress bars, then turns each /proc/meminfo line into a megabyte row in the
 * list. printMB converts the kB figures from that file. All of this runs once per view creation,
 * so the numbers are a snapshot and are not refreshed.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Collections.Generic;
using Android.Provider;
using Android.Database;
using Android.Content.PM;
using System.IO;
using Android.Hardware;
using Android.Icu.Text;
using System.Text.RegularExpressions;

using static Android.Manifest;


using Android.Preferences;

namespace uk.co.tech.ixdalix.cpu.Fragmenty
{
    public class memory : Android.App.Fragment
    {
        private List<string> mItems;
        private ListView lv;
        private ProgressBar mProgress1,mProgress2;
        private TextView tv1, tv2;
        

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            var view = inflater.Inflate(Resource.Layout.listmem, null);
            lv = view.FindViewById<ListView>(Resource.Id.listView1);
            tv1 = view.FindViewById<TextView>(Resource.Id.textView1);
            tv2 = view.FindViewById<TextView>(Resource.Id.textView2);
            ImageView image = view.FindViewById<ImageView>(Resource.Id.imageView1);

            image.SetImageResource(Resource.Drawable.ram);

            // The whole file is read before the view is shown, and each of its lines becomes one
            // list row below.
            string[] loadInfo = System.IO.File.ReadAllLines("/proc/meminfo");

            
            mItems = new List<string>();

            ActivityManager actManager = (ActivityManager)inflater.Context.GetSystemService(Context.ActivityService);
            ActivityManager.MemoryInfo memInfo = new ActivityManager.MemoryInfo();
            actManager.GetMemoryInfo(memInfo);

            double availableBytes = memInfo.AvailMem;
            double totalBytes = memInfo.TotalMem;

            // Bytes become MB and GB by dividing by 1024 per step, rounded to two places, so
            // 4000000000 bytes shows as 3814.7 MB (3.73 GB).
            tv1.SetText("Total: " + Math.Round(totalBytes/1024/1024,2) + " MB " + "(" + Math.Round(Convert.ToDecimal((totalBytes / 1024) / 1024 / 1024),2) + " GB)", TextView.BufferType.Normal);
            tv2.SetText("Available: " + Math.Round(availableBytes / 1024 / 1024, 2) + " MB " + "(" + Math.Round(Convert.ToDecimal((availableBytes / 1024) / 1024 / 1024), 2) + " GB)", TextView.BufferType.Normal);

            double availableMegs = availableBytes / 1024 / 1024;
            double totalMegs = totalBytes / 1024 / 1024;

            mProgress1 = view.FindViewById<ProgressBar>(Resource.Id.progressBar1);
            mProgress1.Max = 100;
            // An integer divided by itself, so the bar is at 100 for any total of at least 1 MB. A
            // total below 1 MB truncates to 0 and the division throws.
            mProgress1.Progress = ((int)totalMegs) / ((int)totalMegs) * 100;

            mProgress2 = view.FindViewById<ProgressBar>(Resource.Id.progressBar2);
            mProgress2.Max = 100;
            // The cast truncates the percentage, so 1500 of 3814.7 MB is 39.32 and shows as 39.
            mProgress2.Progress = (int)((availableMegs / totalMegs) * 100);

            foreach (string s in loadInfo)
            {
                
                // The label is the first run of letters, digits, colons, underscores and parentheses,
                // and the value is the first run of digits after the colon, read as kB. A line with no
                // such digits makes uint.Parse throw. "MemTotal: 3882012 kB" becomes "MemTotal: 3791.03 MB".
                mItems.Add(Regex.Match(s, @"[A-Za-z0-9:_()]+").Value + " " + Math.Round(printMB(uint.Parse(Regex.Match(s, @"(?<=:\s*)\d+").Value)),2) + " MB");
            }

            // The adapter shows mItems in the file's line order.
            ArrayAdapter<string> adapter = new ArrayAdapter<string>(inflater.Context, Android.Resource.Layout.TestListItem, mItems);
            lv.Adapter = adapter;

            return view;

        }

        /// <summary>
        /// Converts kilobytes to megabytes by dividing by 1024.0. The double literal keeps the
        /// fraction, so 1536 gives 1.5 where uint division would give 1.
        /// </summary>
        public double printMB(uint sizekB)
        {
            double ret = sizekB / 1024.0;
            return ret;

        }
        public double printGB(uint sizekB)
        {
            double ret = (sizekB / 1024.0)*1024;
            return ret;

        }

    }
}
