/*
 * Shows CPU information: one row with the core count and core 0's current clock, followed by each
 * line of /proc/cpuinfo as its own row. getCurFrequencyFilePath builds a core's sysfs frequency
 * path by inserting the core index into a template. getCurrentFrequency reads that file and
 * returns -1 when it is missing or unreadable. OnCreateView reads core 0's file directly with
 * System.IO rather than through getCurrentFrequency. Finding "ARM" in cpuinfo only changes the
 * header image.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Hardware;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Java.IO;
using Java.Lang;
using Android.Util;
using System;
using System.IO;

using Java.Nio;
using Java.Nio.Channels;

using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Locations;
using Android.Media;

namespace uk.co.tech.ixdalix.cpu.Fragmenty
{
    public class soc : Android.App.Fragment
    {
        /// <summary>
        /// Offset just after "/sys/devices/system/cpu/cpu" (27 characters). Core 2 gives
        /// ".../cpu2/cpufreq/scaling_cur_freq" and core 10 gives ".../cpu10/...".
        /// </summary>
        private const int INSERTION_POINT = 27;

        List<string> mItems;
        ListView lv;

        private static string getCurFrequencyFilePath(int whichCpuCore)
        {
            System.Text.StringBuilder lBuilder = new System.Text.StringBuilder(
                "/sys/devices/system/cpu/cpu/cpufreq/scaling_cur_freq");

            // Insert the index of the CPU core. This will complete the
            // path to the frequency file.
            lBuilder.Insert(INSERTION_POINT, whichCpuCore);

            return lBuilder.ToString();
        }
        /// <summary>
        /// The result is the number from the last line read, or -1 when the file does not exist or
        /// reading raises a Java IOException.
        /// </summary>
        public static int getCurrentFrequency(int whichCpuCore)
        {
            int currentCpuFreq = -1;
            string filePath = getCurFrequencyFilePath(whichCpuCore);

            if (new Java.IO.File(filePath).Exists())
            {
                try
                {
                    // Gets the current frequency of the specified CPU core.
                    BufferedReader curFrequencyReader = new BufferedReader(new FileReader(new Java.IO.File(filePath)));
                    string curLine;

                    while ((curLine = curFrequencyReader.ReadLine()) != null)
                    {
                        try
                        {
                            currentCpuFreq = int.Parse(curLine);
                        }
                        catch (NumberFormatException ignored) { }
                    }
                    if (curFrequencyReader != null) curFrequencyReader.Close();
                }
                catch (Java.IO.IOException ignored)
                {
                }
            }

            return currentCpuFreq;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.ViewPager4, null);

            lv = view.FindViewById<ListView>(Resource.Id.listcpu);

            mItems = new List<string>();
            
            //Cpu information part
            string[] cpuInfo = System.IO.File.ReadAllLines("/proc/cpuinfo");

            //print the number of CPU cores
            int numCores = System.Environment.ProcessorCount;
            // Only core 0's speed is shown, multiplied out as cores x frequency. The row is left out
            // when core 0's frequency file is missing or unreadable.
            string[] freqLines = new string[0];
            try
            {
                freqLines = System.IO.File.ReadAllLines(getCurFrequencyFilePath(0));
            }
            catch (System.Exception e) when (e is System.IO.IOException || e is UnauthorizedAccessException) { }

            // The frequency file normally holds one line, giving one row. For example, "1804800"
            // kHz with 8 cores shows "8 x 1804.8 MHz". If the read failed, freqLines stays empty
            // and no row is added.
            foreach(string freq in freqLines)
            {
                mItems.Add ( "Number CPU cores: " + numCores.ToString() + " x " + ((int.Parse( freq ) / 1000.0) .ToString()) + " MHz");
            }
            
            // Every cpuinfo line is added unchanged. Each line containing "ARM" (case-sensitive)
            // sets the same image again and writes a debug log entry.
            foreach (string cpu in cpuInfo)
            {
                if (cpu.Contains("ARM"))
                {
                    Android.Widget.ImageView imageView = view.FindViewById<Android.Widget.ImageView>(Resource.Id.imageView1);
                    imageView.SetImageResource(Resource.Drawable.ic_sd_storage_white_48dp);
                    Android.Util.Log.Debug("cpuinfo", "Zawiera slowo ARM");
                }

                mItems.Add(cpu);
            }

            // Create ArrayAdapter using the selection list dynamically
            ArrayAdapter<string> ArrayAdapter = new ArrayAdapter<string>(inflater.Context,
                Android.Resource.Layout.SimpleListItem1, mItems);

            // Attach the adapter to listview
            lv.Adapter = ArrayAdapter;

            return view;
        }
    }
}
