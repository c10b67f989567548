/*
 * Shows a one-shot snapshot of battery state in a list plus a percentage progress bar. The
 * battery-changed broadcast is sticky, so RegisterReceiver with a null receiver just returns the
 * last broadcast intent without subscribing. Each using block fetches that intent again and
 * appends one or two upper-cased lines to mItems in a fixed order: health, charging, power source,
 * level, temperature, voltage, technology. The list is bound to the ListView at the end, so the
 * values do not refresh until the view is created again.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace uk.co.tech.ixdalix.cpu.Fragmenty
{
	public class battery : Fragment
	{
		private List<string> mItems;
		private ListView lv;
		private ProgressBar mProgress1;
		private TextView progressBarinsideText;
 
		/// <summary>
		/// Standard conversion °F = 1.8 × °C + 32; for example, 30.5 °C gives 86.9 °F.
		/// </summary>
		public static double ConvertCelsiusToFahrenheit(double c)
		{
			return 1.8 * c + 32;
		}
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			View view = inflater.Inflate(Resource.Layout.battery, null);
			progressBarinsideText = view.FindViewById<TextView>(Resource.Id.progressBarinsideText);		


			lv = view.FindViewById<ListView>(Resource.Id.listView1);

			mItems = new List<string>();
			using (var filter = new IntentFilter(Intent.ActionBatteryChanged))
			using (var battery = Application.Context.RegisterReceiver(null, filter))
			{
				int health = battery.GetIntExtra(BatteryManager.ExtraHealth, -1);
				// A missing health extra yields -1, which matches none of the named cases and
				// falls through to OTHER.
				if (health == (int)BatteryHealth.Unknown)
					mItems.Add("Health: Unknown".ToUpper());
				else if (health == (int)BatteryHealth.Good)
					mItems.Add("Health: Good".ToUpper());
				else if (health == (int)BatteryHealth.Overheat)
					mItems.Add("Health: Overheat".ToUpper());
				else if (health == (int)BatteryHealth.Dead)
					mItems.Add("Health: Dead".ToUpper());
				else if (health == (int)BatteryHealth.OverVoltage)
					mItems.Add("Health: Overvoltage".ToUpper());
				else if (health == (int)BatteryHealth.UnspecifiedFailure)
					mItems.Add("Health: Unspecified Failure".ToUpper());
				else if (health == (int)BatteryHealth.Cold)
					mItems.Add("Health: Cold".ToUpper());
				else
					mItems.Add("Health: Other".ToUpper());
			}


			using (var filter = new IntentFilter(Intent.ActionBatteryChanged))
			using (var battery = Application.Context.RegisterReceiver(null, filter))
			{
				// Are we charging / charged?
				int status = battery.GetIntExtra(BatteryManager.ExtraStatus, -1);
				bool isCharging = status == (int)BatteryStatus.Charging || status == (int)BatteryStatus.Full;

				// How are we charging?
				int chargePlug = battery.GetIntExtra(BatteryManager.ExtraPlugged, -1);
				bool usbCharge = chargePlug == (int)BatteryPlugged.Usb;
				bool acCharge = chargePlug == (int)BatteryPlugged.Ac;
				bool wirelessCharge = false;
				// The wireless plug value is compared only on API 17 (JellyBeanMr1) and above; on
				// older devices wirelessCharge stays false.
				if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.JellyBeanMr1)
					wirelessCharge = chargePlug == (int)BatteryPlugged.Wireless;
				// Charging is reported as yes whenever any plug type matches, whatever the status
				// extra said.
				isCharging = usbCharge || acCharge || wirelessCharge;

				if (isCharging)
					mItems.Add("Charging: yes".ToUpper());
				else
					mItems.Add("Charging: no".ToUpper());
				// Not charging means the battery is the power source; otherwise the first matching
				// plug wins, in the order USB, AC, wireless.
				if (!isCharging)
					mItems.Add("Power source: ".ToUpper() + PowerSource.Battery.ToString().ToUpper());
				else if (usbCharge)
					mItems.Add("Power source: ".ToUpper() + PowerSource.Usb.ToString().ToUpper());
				else if (acCharge)
					mItems.Add("Power source: ".ToUpper() + PowerSource.Ac.ToString().ToUpper());
				else if (wirelessCharge)
					mItems.Add("Power source: ".ToUpper() + PowerSource.Wireless.ToString().ToUpper());
				else
					mItems.Add("Power source: ".ToUpper() + PowerSource.Other.ToString().ToUpper());
			}


			using (var filter = new IntentFilter(Intent.ActionBatteryChanged))
			using (var battery = Application.Context.RegisterReceiver(null, filter))
			{
				int level = battery.GetIntExtra(BatteryManager.ExtraLevel, -1);
				int scale = battery.GetIntExtra(BatteryManager.ExtraScale, -1);
				// Level is scaled to a whole percent: level 45 with scale 50 gives 4500 / 50.0 =
				// 90, which floors to 90.
				int levelPercent = (int)Math.Floor(level * 100 / (double)scale);
				mProgress1 = view.FindViewById<ProgressBar>(Resource.Id.progressBar1);
				mProgress1.Max = 100;
				mProgress1.Progress = levelPercent;
				progressBarinsideText.SetText(levelPercent + "%", TextView.BufferType.Normal);
				// This is the same percentage as levelPercent, recomputed for the list line.
				mItems.Add("Level: ".ToUpper() +  ((int)Math.Floor(level * 100/ (double)scale)).ToString() + " %");



			}

			using (var filter = new IntentFilter(Intent.ActionBatteryChanged))
			using (var battery = Application.Context.RegisterReceiver(null, filter))
			{

				// Get information about the temperature of the battery
				int temperature = battery.GetIntExtra(BatteryManager.ExtraTemperature, -1);

				// The temperature extra is in tenths of a degree Celsius, so 305 becomes 30.5 °C
				// and 86.9 °F.
				mItems.Add("Temperature: ".ToUpper() + ((double)temperature / 10).ToString() + " °C (" +
				ConvertCelsiusToFahrenheit((double)temperature / 10) + "°F)");
			}

			using (var filter = new IntentFilter(Intent.ActionBatteryChanged))
			using(var battery = Application.Context.RegisterReceiver(null, filter))
			{
				int voltage = battery.GetIntExtra(BatteryManager.ExtraVoltage, -1);

				// The voltage extra is an integer in millivolts and is shown without conversion.
				mItems.Add("Voltage: ".ToUpper() + voltage.ToString() + " mV");
			}
		
			using (var filter = new IntentFilter(Intent.ActionBatteryChanged))
			using(var battery = Application.Context.RegisterReceiver(null, filter))
			{
				// Read battery technology
				string technology = battery.GetStringExtra(BatteryManager.ExtraTechnology);

				// Technology is a free-form string from the platform and is upper-cased as is.
				mItems.Add("Technology: " .ToUpper() + technology.ToUpper());
			}
			var adapter = new ArrayAdapter<string>(inflater.Context,  Android.Resource.Layout.SimpleListItem1, mItems);
			lv.Adapter = adapter;
	
			return view;
		}
	 
	}
}
