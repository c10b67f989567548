/*
 * Shows storage usage: OnCreateView fills three text lines and three bars for the primary storage,
 * then does the same for the path /mnt/extSdCard when isSdPresent reports mounted media. Every
 * figure comes from a fresh StatFs query through the helper methods, which return whole megabytes,
 * and used space is total minus available. The SD widgets start hidden and are revealed only
 * inside the try block. Any exception there shows a no-card message in tv4 instead.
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

using static Android.Manifest;

namespace uk.co.tech.ixdalix.cpu.Fragmenty
{
    /// <summary>
    /// Explicit values 0 to 4, so an int in that range casts to a named member.
    /// </summary>
    public enum PowerSource
    {
        Battery = 0,
        Ac = 1,
        Usb = 2,
        Wireless = 3,
        Other = 4
    }

    public enum BatteryStatus
    {
        Charging = 0,
        Discharging = 1,
        Full = 2,
        NotCharging = 3,
        Unknown = 4
    }

    public class storage : Android.App.Fragment
    {
        private TextView tv1, tv2, tv3, tv4, tv5, tv6, tv8;
        private ImageView image;
        private ProgressBar mProgress1, mProgress2, mProgress3, mProgress4, mProgress5, mProgress6;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            var view = inflater.Inflate(Resource.Layout.tabluuu2, null);
            tv1 = view.FindViewById<TextView>(Resource.Id.textView1);
            // Each getter call runs a new StatFs query. The percent is appended right after the
            // closing parenthesis and is a value divided by itself, so with 7812 MB the text reads
            // Total: 7812 MB (7.63 GB)100 %.
            tv1.SetText("Total: " + getTotalInternalMemory().ToString() + " MB (" + Math.Round((decimal)getTotalInternalMemory() / 1024, 2) + " GB)" + ((int)getTotalInternalMemory()) / ((int)getTotalInternalMemory()) * 100 + " %", TextView.BufferType.Normal);

            tv2 = view.FindViewById<TextView>(Resource.Id.textView2);
            // The used percent truncates: 5000 of 7812 MB is 64.004 and shows as 64, and 5000 MB
            // gives 4.88 GB.
            tv2.SetText("Used: " + getUsedInternalMemory().ToString() + " MB (" + Math.Round((decimal)getUsedInternalMemory() / 1024, 2) + " GB)" + (int)((double)getUsedInternalMemory() / (double)getTotalInternalMemory() * 100) + " %", TextView.BufferType.Normal);

            tv3 = view.FindViewById<TextView>(Resource.Id.textView3);
            // The percent is rounded up, so it adds up to 100 with the truncated used percent. 2812
            // of 7812 MB is 35.99, shown as 36.
            tv3.SetText("Available: " + getAvailableInternalMemory().ToString() + " MB (" + Math.Round((decimal)getAvailableInternalMemory() / 1024, 2) + " GB)" + ((int)Math.Ceiling((double)getAvailableInternalMemory() / (double)getTotalInternalMemory() * 100)) + " %", TextView.BufferType.Normal);

            mProgress1 = view.FindViewById<ProgressBar>(Resource.Id.progressBar1);
            mProgress1.Max = 100;
            // Same self-division as the text above: 100 for any total of at least 1 MB, and a zero
            // total throws.
            mProgress1.Progress = ((int)getTotalInternalMemory()) / ((int)getTotalInternalMemory()) * 100;

            mProgress2 = view.FindViewById<ProgressBar>(Resource.Id.progressBar2);
            mProgress2.Max = 100;
            mProgress2.Progress = (int)((double)getUsedInternalMemory() / (double)getTotalInternalMemory() * 100);

            mProgress3 = view.FindViewById<ProgressBar>(Resource.Id.progressBar3);
            mProgress3.Max = 100;
            // This bar truncates while tv3 rounds up, so for 2812 of 7812 MB the bar sits at 35
            // and the text shows 36.
            mProgress3.Progress = (int)((double)getAvailableInternalMemory() / (double)getTotalInternalMemory() * 100);

            mProgress4 = view.FindViewById<ProgressBar>(Resource.Id.progressBar4);
            mProgress5 = view.FindViewById<ProgressBar>(Resource.Id.progressBar5);
            mProgress6 = view.FindViewById<ProgressBar>(Resource.Id.progressBar6);
            // The SD widgets stay hidden unless the check below succeeds, and tv4 is also where
            // the no-card message goes.
            mProgress4.Visibility = ViewStates.Invisible;
            mProgress5.Visibility = ViewStates.Invisible;
            mProgress6.Visibility = ViewStates.Invisible;

            tv4 = view.FindViewById<TextView>(Resource.Id.textView4);
            tv4.Visibility = ViewStates.Invisible;
            tv5 = view.FindViewById<TextView>(Resource.Id.textView5);
            tv5.Visibility = ViewStates.Invisible;
            tv6 = view.FindViewById<TextView>(Resource.Id.textView6);
            tv6.Visibility = ViewStates.Invisible;
            tv8 = view.FindViewById<TextView>(Resource.Id.textView8);
            tv8.Visibility = ViewStates.Invisible;
            try
            {
                // isSdPresent checks the primary storage state, not /mnt/extSdCard itself. If
                // anything in this block throws, such as StatFs on a path it cannot read, the
                // catch below puts a message in tv4.
                if (isSdPresent())
                {
                    tv8.Visibility = ViewStates.Visible;
                    tv4.Visibility = ViewStates.Visible;
                    tv4.SetText("Total: " + TotalExtMemory("/mnt/extSdCard").ToString() + " MB (" + Math.Round((decimal)TotalExtMemory("/mnt/extSdCard") / 1024, 2) + " GB)" + ((int)TotalExtMemory("/mnt/extSdCard")) / ((int)TotalExtMemory("/mnt/extSdCard")) * 100 + " %", TextView.BufferType.Normal);

                    tv5.Visibility = ViewStates.Visible;
                    tv5.SetText("Used: " + getUsedExtMemory("/mnt/extSdCard").ToString() + " MB (" + Math.Round((decimal)getUsedExtMemory("/mnt/extSdCard") / 1024, 2) + " GB)" + (int)((double)getUsedExtMemory("/mnt/extSdCard") / (double)TotalExtMemory("/mnt/extSdCard") * 100) + " %", TextView.BufferType.Normal);

                    tv6.Visibility = ViewStates.Visible;
                    tv6.SetText("Available: " + AvailableExtMemory("/mnt/extSdCard").ToString() + " MB (" + Math.Round((decimal)AvailableExtMemory("/mnt/extSdCard") / 1024, 2) + " GB)" + ((int)Math.Ceiling((double)AvailableExtMemory("/mnt/extSdCard") / (double)TotalExtMemory("/mnt/extSdCard") * 100)) + " %", TextView.BufferType.Normal);

                    mProgress4.Visibility = ViewStates.Visible;
                    mProgress5.Visibility = ViewStates.Visible;
                    mProgress6.Visibility = ViewStates.Visible;

                    mProgress4.Max = 100;
                    mProgress4.Progress = ((int)TotalExtMemory("/mnt/extSdCard")) / ((int)TotalExtMemory("/mnt/extSdCard")) * 100;

                    mProgress5.Max = 100;
                    mProgress5.Progress = (int)((double)getUsedExtMemory("/mnt/extSdCard") / (double)TotalExtMemory("/mnt/extSdCard") * 100);

                    mProgress6.Max = 100;
                    mProgress6.Progress = (int)((double)AvailableExtMemory("/mnt/extSdCard") / (double)TotalExtMemory("/mnt/extSdCard") * 100);

                }
            }
            catch (Exception)
            {
                // Only tv4 is set here. Widgets made visible before the exception keep that
                // visibility.
                tv4.Visibility = ViewStates.Visible;
                tv4.SetText("No SD Card inserted", TextView.BufferType.Normal);

            }

            image = view.FindViewById<ImageView>(Resource.Id.imageView1);
            image.SetImageResource(Resource.Drawable.smallstoragenew);

            return view;

        }

        /// <summary>
        /// Counts the bytes of the volume behind ExternalStorageDirectory as block count times
        /// block size, then integer-divides by 1 MiB and drops the remainder: 2000000 blocks of
        /// 4096 bytes are 8192000000 bytes, returned as 7812.
        /// </summary>
        public long getTotalInternalMemory()
        {
            StatFs stat = new StatFs(Android.OS.Environment.ExternalStorageDirectory.Path);
            long bytesTotal = stat.BlockCountLong * stat.BlockSizeLong;
            long mbTotal = bytesTotal / (1024 * 1024);
            return mbTotal;

        }

        public long getUsedInternalMemory()
        {
            // Both operands come from separate StatFs reads, each already truncated to whole MB,
            // so the result can differ by 1 MB from the exact byte difference.
            long used = getTotalInternalMemory() - getAvailableInternalMemory();

            return used;
        }
        public long getAvailableInternalMemory()
        {
            StatFs stat = new StatFs(Android.OS.Environment.ExternalStorageDirectory.Path);
            // AvailableBlocksLong counts only blocks usable by apps, not all free blocks, so
            // reserved space ends up in the used figure.
            long bytesAvailable = stat.AvailableBlocksLong * stat.BlockSizeLong;
            long mbAvailable = bytesAvailable / (1024 * 1024);
            return mbAvailable;
        }

        /// <summary>
        /// Same block arithmetic as the primary storage methods but for any path. When StatFs
        /// cannot query the path it throws, and that exception reaches the catch in OnCreateView.
        /// </summary>
        public long TotalExtMemory(string StrPath)
        {
            StatFs stat = new StatFs(StrPath);
            long bytesTotal = stat.BlockCountLong * stat.BlockSizeLong;
            long mbTotal = bytesTotal / (1024 * 1024);

            return mbTotal;
        }

        public long AvailableExtMemory(string StrPath)
        {
            StatFs stat = new StatFs(StrPath);
            long bytesAvailable = stat.AvailableBlocksLong * stat.BlockSizeLong;
            long mbAvailable = bytesAvailable / (1024 * 1024);

            return mbAvailable;
        }

        /// <summary>
        /// Two separate StatFs queries on the path, total minus available, in whole MB.
        /// </summary>
        public long getUsedExtMemory(string StrPath)
        {
            long usedExt = TotalExtMemory(StrPath) - AvailableExtMemory(StrPath);
            return usedExt;

        }

        public static bool isSdPresent()
        {
            // True only for the exact MediaMounted state. Read-only media or any other state gives
            // false.
            return Android.OS.Environment.ExternalStorageState.Equals(Android.OS.Environment.MediaMounted);
        }

        public static string floatForm(double d)
        {
            // Formats with at most two decimals and drops trailing zeros, so 1.5 gives 1.5 and 2.0
            // gives 2. Separators follow the default locale.
            return new DecimalFormat("#.##").Format(d);
        }

        public static string bytesToHuman(long size)
        {
            // Binary multiples: each unit is 1024 times the previous one, ending with Eb at 2^60,
            // which fits in a long.
            long Kb = 1 * 1024;
            long Mb = Kb * 1024;
            long Gb = Mb * 1024;
            long Tb = Gb * 1024;
            long Pb = Tb * 1024;
            long Eb = Pb * 1024;

            // The first range containing size wins, so 1536 gives 1.5 Kb and 5368709120 gives 5
            // Gb. Negative sizes fall into the byte case.
            if (size < Kb) return floatForm(size) + " byte";
            if (size >= Kb && size < Mb) return floatForm((double)size / Kb) + " Kb";
            if (size >= Mb && size < Gb) return floatForm((double)size / Mb) + " Mb";
            if (size >= Gb && size < Tb) return floatForm((double)size / Gb) + " Gb";
            if (size >= Tb && size < Pb) return floatForm((double)size / Tb) + " Tb";
            if (size >= Pb && size < Eb) return floatForm((double)size / Pb) + " Pb";
            // A long tops out just under 8 Eb, so this branch yields values from 1 to about 8.
            if (size >= Eb) return floatForm((double)size / Eb) + " Eb";

            return "???";
        }

    }
}
