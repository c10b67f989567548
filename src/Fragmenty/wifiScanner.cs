/*
 * Lists visible Wi-Fi networks, one row each, with SSID, a signal percentage, channel number,
 * frequency in GHz and capability string. OnCreateView asks the WifiManager to start a scan and
 * reads ScanResults straight away. Because the scan runs asynchronously, the rows show whatever
 * results the manager holds at that moment. Helper methods turn dBm into a percentage and MHz into
 * a channel number. The catch rethrows, so any failure propagates out of OnCreateView.
 */
using System;
using System.Net;
using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.Net.NetworkInformation;

using Os = Java.Lang.JavaSystem;
using Java.Lang;
using Java.IO;
using Android.Util;
using Android.Net.Wifi;
using Android.Text.Format;
using System.Net.Sockets;
using System.Net.WebSockets;
using static Android.Net.Wifi.WifiManager;

namespace uk.co.tech.ixdalix.cpu.Fragmenty
{
    public class wifiScanner : Android.App.Fragment
    {
        /// <summary>
        /// Signal levels at or below this dBm value count as 0%.
        /// </summary>
        const int MIN_DBM = -100;
        List<string> mItems;
        ListView lv;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.ViewPagerLayout, null);

            lv = view.FindViewById<ListView>(Resource.Id.listcpu);


            WifiManager wifimanager = (WifiManager)Application.Context.GetSystemService(Android.Content.Context.WifiService);

            try
            {
                //This line here will find all the networks that this phone can see, and scan for them.
                //this is the same as "SCAN NOW" On the android settings when you go to find Wifi Hotspots.
                wifimanager.StartScan();



                //This class represents a WiFi network hotspot that is currently visible.

                IList<Android.Net.Wifi.ScanResult> wifiList = wifimanager.ScanResults;

                // Make mItem hold our selected items
                mItems = new List<string>();

                //Print the info of each visible network
                foreach (ScanResult scanRouter in wifiList)
                {
                    // For example, level -65 at 2437 MHz gives "Name  35%  Ch#: 6  2.437GHz  "
                    // followed by the capability string.
                    mItems.Add(scanRouter.Ssid + "  " + this.getPowerPercentage(scanRouter.Level) + "%  " + "Ch#: " + this.ieee80211_frequency_to_channel(scanRouter.Frequency) + "  " + scanRouter.Frequency / 1000.0 + "GHz  " + scanRouter.Capabilities + "");
                }

                // Create ArrayAdapter using the selection list dynamically
                ArrayAdapter<string> ArrayAdapter = new ArrayAdapter<string>(inflater.Context,
                    Android.Resource.Layout.SimpleListItem1, mItems);

                // Attach the adapter to listview
                lv.Adapter = ArrayAdapter;
                return view;
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        // Get correct channel info from wifi frequency
        private int ieee80211_frequency_to_channel(int freq)
        {
            if (freq == 2484)
                return 14;

            if (freq < 2484)
                return (freq - 2407) / 5;

            return freq / 5 - 1000;
        }
        /// <summary>
        /// The percentage is 100 + dBm, so -65 gives 35, and -100 or lower gives 0. There is no
        /// upper clamp, so levels above 0 dBm give more than 100.
        /// </summary>
        public int getPowerPercentage(int power)
        {
            int p = 0;
            if (power <= MIN_DBM)
            {
                p = 0;
            }
            else
            {
                p = 100 + power;
            }

            return p;
        }
        public string intToIp(int i)
        {
            return ((i >> 24) & 0xFF) + "." + ((i >> 16) & 0xFF) + "." + ((i >> 8) & 0xFF) + "." + (i & 0xFF);
        }
        /// <summary>
        /// Returns the first IPv4 address found for the host name, and throws when none is found.
        /// </summary>
        public static string GetLocalIPAddress()
        {
            IPHostEntry host;
            host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            throw new System.Exception("Local IP Address Not Found!");
        }

        /// <summary>
        /// Appends "XX:" for each byte of every interface whose name contains "wlan", drops the
        /// last colon, and returns an empty string when no bytes were found.
        /// </summary>
        public static string GetMacAddress()
        {
            System.Collections.IList all = Java.Util.Collections.List(Java.Net.NetworkInterface.NetworkInterfaces);
            System.Text.StringBuilder macText = new System.Text.StringBuilder();
            foreach (Java.Net.NetworkInterface nif in all)
            {
                if (nif.Name.Contains("wlan"))
                {
                    byte[] macBytes = nif.GetHardwareAddress();

                    if (macBytes != null)
                    {
                        foreach (byte b in macBytes)
                        {
                            macText.Append((b & 0xFF).ToString("X2") + ":");
                        }
                    }

                }
            }

            if (macText.Length == 0)
                return string.Empty;

            return macText.ToString().Remove(macText.Length - 1);
        }
    }
}
