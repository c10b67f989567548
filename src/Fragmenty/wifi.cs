/*
 * Shows details of the current Wi-Fi connection in eight text views: SSID, MAC address, IP
 * address, link speed, frequency, and the DNS, gateway and netmask from DHCP. OnCreateView reads
 * every value once from WifiManager's ConnectionInfo and DhcpInfo, so nothing updates afterwards.
 * GetMacAddress builds the MAC text by walking the device's network interfaces.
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

namespace uk.co.tech.ixdalix.cpu.Fragmenty
{
    public class wifi: Android.App.Fragment
    {
        TextView tv1, tv2, tv3, tv4, tv5, tv6, tv7, tv8;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.ViewPager, null);


            tv1 = view.FindViewById<TextView>(Resource.Id.textView1);
            tv2 = view.FindViewById<TextView>(Resource.Id.textView2);
            tv3 = view.FindViewById<TextView>(Resource.Id.textView3);
            tv4 = view.FindViewById<TextView>(Resource.Id.textView4);
            tv5 = view.FindViewById<TextView>(Resource.Id.textView5);
            tv6 = view.FindViewById<TextView>(Resource.Id.textView6);
            tv7 = view.FindViewById<TextView>(Resource.Id.textView7);
            tv8 = view.FindViewById<TextView>(Resource.Id.textView8);

            //Wifi Management
            WifiManager wifiManager = (WifiManager)Application.Context.GetSystemService(Android.Content.Context.WifiService);


            
            tv1.SetText("SSID: " + wifiManager.ConnectionInfo.SSID, TextView.BufferType.Normal);
            // GetMacAddress runs on the UI thread. The IP address is the connection's own, as the
            // host name often resolves only to loopback.
            tv2.SetText("MAC address: " + GetMacAddress(), TextView.BufferType.Normal);
            tv3.SetText("IP address: " + Android.Text.Format.Formatter.FormatIpAddress(wifiManager.ConnectionInfo.IpAddress), TextView.BufferType.Normal);
            tv4.SetText("Link speed: " + wifiManager.ConnectionInfo.LinkSpeed + " Mbps", TextView.BufferType.Normal);
            // Frequency is in MHz, so 2437 shows as 2.437.
            tv5.SetText("Freq: " + ( wifiManager.ConnectionInfo.Frequency / 1000.0) + " Ghz", TextView.BufferType.Normal);
            tv6.SetText("DNS: " + Android.Text.Format.Formatter.FormatIpAddress( wifiManager.DhcpInfo.Dns1), TextView.BufferType.Normal);
            tv7.SetText("Gateway: " + Android.Text.Format.Formatter.FormatIpAddress(wifiManager.DhcpInfo.Gateway), TextView.BufferType.Normal);
            tv8.SetText("Netmask: " + Android.Text.Format.Formatter.FormatIpAddress(wifiManager.DhcpInfo.Netmask), TextView.BufferType.Normal);

            return view;
        }
        public string intToIp(int i)
        {
            return ((i >> 24) & 0xFF) + "." + ((i >> 16) & 0xFF) + "." + ((i >> 8) & 0xFF) + "." + (i & 0xFF);
        }
        /// <summary>
        /// Returns the first IPv4 address in the host's DNS entry, and throws when there is none.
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
        /// Appends the hardware address bytes of every interface whose name contains "wlan", in the
        /// order they are listed. Each byte becomes two uppercase hex digits and a colon, for
        /// example 0A 1B becomes "0A:1B:", and the final colon is then removed. It returns an empty
        /// string when no matching interface has an address.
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
