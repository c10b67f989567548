/*
 * Hosts the app's tabbed UI: the activity builds an array of page fragments, adds one action-bar
 * tab per page and swaps the matching fragment into frameLayout1 whenever a tab is selected. The
 * tab handler maps tabs to fragments purely by position, so the array and the AddTabToActionBar
 * calls must keep the same order and count. A banner ad is loaded after the tabs are set up.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using Android.Gms.Ads;
using Android.Util;

namespace uk.co.tech.ixdalix.cpu
{
	[Activity(Label = "@string/app_name", MainLauncher = true, Icon = "@drawable/ic_launcher")]
	public class MainActivity : Activity
	{
		private AdView adView;
		static readonly string Tag = "Device Expert";
		private Fragment[] _fragments;

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// Set our view from the "main" layout resource
			SetContentView(Resource.Layout.Main);

			// Create a new tabbed navigation mode action bar
			ActionBar.NavigationMode = ActionBarNavigationMode.Tabs;

			// There is one fragment instance per tab, created once and reused on every selection;
			// index i serves the i-th tab added below.
			_fragments = new Fragment[] {
				new Fragmenty.soc(),
				new Fragmenty.memory(),
				new Fragmenty.storage(),
				new Fragmenty.device(),
				new Fragmenty.system(),
				new Fragmenty.wifi(),
				new Fragmenty.wifiScanner(),
				new Fragmenty.procesy (),
				new Fragmenty.battery(),
				new Fragmenty.display(),
				new Fragmenty.installed_app_list(),
				new Fragmenty.SIM(),
				new Fragmenty.sensors(),
				new Fragmenty.AndroidAPIRef(),
				new Fragmenty.about()
			};

			// Add the tabs, specifying the tab's text
			AddTabToActionBar(Resource.String.tab_cpu);
			AddTabToActionBar(Resource.String.tab_memory);
			AddTabToActionBar(Resource.String.tab_storage);
			AddTabToActionBar(Resource.String.tab_device);
			AddTabToActionBar(Resource.String.tab_system);
			AddTabToActionBar(Resource.String.tab_wifi);
			AddTabToActionBar(Resource.String.tab_wifiScanner);

			AddTabToActionBar(Resource.String.tab_process);


			AddTabToActionBar(Resource.String.tab_battery);
			AddTabToActionBar(Resource.String.tab_display);
			AddTabToActionBar(Resource.String.tab_app_list);
			AddTabToActionBar(Resource.String.tab_sim);
			AddTabToActionBar(Resource.String.tab_sensors);
			AddTabToActionBar(Resource.String.tab_API_Ref);
			AddTabToActionBar(Resource.String.tab_about);

			adView = FindViewById<AdView>(Resource.Id.adView);
			var adRequest = new AdRequest.Builder().Build();
			adView.LoadAd(adRequest);



		}
		void AddTabToActionBar(int labelResourceId)
		{
			ActionBar.Tab tab = ActionBar.NewTab().SetText(labelResourceId);
			// The handler is attached before AddTab, so the first tab, which the action bar
			// selects when it is added to an empty bar, also loads its fragment.
			tab.TabSelected += TabOnTabSelected;
			ActionBar.AddTab(tab);
		}
		void AddTabToActionBar(int labelResourceId, int iconResourceId)
		{
			ActionBar.Tab tab = ActionBar.NewTab().SetText(labelResourceId).SetIcon(iconResourceId);
			tab.TabSelected += TabOnTabSelected;
			ActionBar.AddTab(tab);
		}

		void TabOnTabSelected(object sender, ActionBar.TabEventArgs tabEventArgs)
		{
			ActionBar.Tab tab = (ActionBar.Tab)sender;
			Log.Debug(Tag, "The tab {0} has been selected.", tab.Text);

			Fragment frag = _fragments[tab.Position];
			// The action bar commits this transaction after the handler returns, so no Commit call
			// is made here.
			tabEventArgs.FragmentTransaction.Replace(Resource.Id.frameLayout1, frag);
		}



	}
}
