/*
 * Shows the device's build properties from Android.OS.Build (manufacturer, model, hardware, board,
 * both ABIs, device, display, host, ID and serial) as list rows when the view is created. Every
 * value is upper-cased, and some labels are too, so "Manufacturer: " becomes "MANUFACTURER: ". The
 * rows are not refreshed after creation.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Hardware;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Android.Util;

using System;
using System.Collections.Generic;

namespace uk.co.tech.ixdalix.cpu.Fragmenty
{
    public class device : Android.App.Fragment
    {
        List<string> mItems;
        ListView lv;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.ViewPagerKernel, null);

            lv = view.FindViewById<ListView>(Resource.Id.listcpu);
            ImageView imageView = view.FindViewById<ImageView>(Resource.Id.imageView1);
            imageView.SetImageResource(Resource.Drawable.smartphone);

            // The list is rebuilt each time the view is created, so rows never build up when the
            // fragment is recreated.
            mItems = new List<string>();

            mItems.Add("Manufacturer: ".ToUpper() + Android.OS.Build.Manufacturer.ToUpper());
            mItems.Add("MODEL: " + Android.OS.Build.Model.ToUpper());
            mItems.Add("Hardware: ".ToUpper() + Android.OS.Build.Hardware.ToUpper());
            mItems.Add("BOARD: " + Android.OS.Build.Board.ToUpper());
            mItems.Add("CPU ABI: " + Android.OS.Build.CpuAbi.ToUpper());
            mItems.Add("CPU ABI2: " + Android.OS.Build.CpuAbi2.ToUpper());
            mItems.Add("Device: ".ToUpper() + Android.OS.Build.Device.ToUpper());
            mItems.Add("Display: ".ToUpper() + Android.OS.Build.Display.ToUpper());
            mItems.Add("Host: ".ToUpper() + Android.OS.Build.Host.ToUpper());
            mItems.Add("ID: " + Android.OS.Build.Id.ToUpper());
            mItems.Add("Serial #: ".ToUpper() + Android.OS.Build.Serial.ToUpper());

            // Create ArrayAdapter using the selection list dynamically
            ArrayAdapter<string> ArrayAdapter = new ArrayAdapter<string>(inflater.Context,
                Android.Resource.Layout.SimpleListItem1, mItems);

            // Attach the adapter to listview
            lv.Adapter = ArrayAdapter;

            return view;
        }

    }
}
