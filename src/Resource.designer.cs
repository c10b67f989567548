#pragma warning disable 1591

namespace uk.co.tech.ixdalix.cpu
{
    /// <summary>
    ///  Fields by resource id
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public class Resource
    {
        static Resource()
        {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }

        public static void UpdateIdValues()
        {
        }
        
        public class Attribute
        {
            
            // aapt resource value: 0x7f010003
            public const int adSize = 2130771971;
            
            // aapt resource value: 0x7f010004
            public const int adSizes = 2130771972;
            
            // aapt resource value: 0x7f010005
            public const int adUnitId = 2130771973;
            
            // aapt resource value: 0x7f010002
            public const int circleCrop = 2130771970;
            
            // aapt resource value: 0x7f010001
            public const int imageAspectRatio = 2130771969;
            
            // aapt resource value: 0x7f010000
            public const int imageAspectRatioAdjust = 2130771968;
            
            static Attribute()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute()
            {
            }
        }

		public class Styleable
		{
			public static int[] AdsAttrs = new int[] {
			        2130771971,
			        2130771972,
			        2130771973};
			// aapt resource value: 0
		    public const int AdsAttrs_adSize = 0;

		    // aapt resource value: 1
		    public const int AdsAttrs_adSizes = 1;

		    // aapt resource value: 2
		    public const int AdsAttrs_adUnitId = 2;

			// aapt resource value: { 0x7f010000,0x7f010001,0x7f010002 }
			public static int[] LoadingImageView = new int[] {
			        2130771968,
			        2130771969,
			        2130771970};

			// aapt resource value: 2
			public const int LoadingImageView_circleCrop = 2;

			// aapt resource value: 1
			public const int LoadingImageView_imageAspectRatio = 1;

			// aapt resource value: 0
			public const int LoadingImageView_imageAspectRatioAdjust = 0;


			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Styleable()
			{
			}
		}

        public class Style
        {
            
            // aapt resource value: 0x7f060000
            public const int Theme_IAPTheme = 2131099648;
            
            // aapt resource value: 0x7f060001
            public const int button_text = 2131099649;
            
            static Style()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style()
            {
            }
        }
        
        public class String
        {
            
            // aapt resource value: 0x7f040005
            public const int accept = 2130968581;
            
            // aapt resource value: 0x7f04001d
            public const int ad_unit_id = 2130968605;
            
            // aapt resource value: 0x7f040009
            public const int app_name = 2130968585;
            
            // aapt resource value: 0x7f040001
            public const int auth_google_play_services_client_facebook_display_name = 2130968577;
            
            // aapt resource value: 0x7f040000
            public const int auth_google_play_services_client_google_display_name = 2130968576;
            
            // aapt resource value: 0x7f04001e
            public const int btn_about = 2130968606;
            
            // aapt resource value: 0x7f040002
            public const int common_google_play_services_unknown_issue = 2130968578;
            
            // aapt resource value: 0x7f040008
            public const int create_calendar_message = 2130968584;
            
            // aapt resource value: 0x7f040007
            public const int create_calendar_title = 2130968583;
            
            // aapt resource value: 0x7f040006
            public const int decline = 2130968582;
            
            // aapt resource value: 0x7f04000a
            public const int hello = 2130968586;
            
            // aapt resource value: 0x7f04001c
            public const int interstitial_ad_unit_id = 2130968604;
            
            // aapt resource value: 0x7f040004
            public const int store_picture_message = 2130968580;
            
            // aapt resource value: 0x7f040003
            public const int store_picture_title = 2130968579;
            
            // aapt resource value: 0x7f040018
            public const int tab_API_Ref = 2130968600;
            
            // aapt resource value: 0x7f04001b
            public const int tab_about = 2130968603;
            
            // aapt resource value: 0x7f040016
            public const int tab_app_list = 2130968598;
            
            // aapt resource value: 0x7f040013
            public const int tab_battery = 2130968595;
            
            // aapt resource value: 0x7f04000b
            public const int tab_cpu = 2130968587;
            
            // aapt resource value: 0x7f04000e
            public const int tab_device = 2130968590;
            
            // aapt resource value: 0x7f040014
            public const int tab_display = 2130968596;
            
            // aapt resource value: 0x7f04000c
            public const int tab_memory = 2130968588;
            
            // aapt resource value: 0x7f040011
            public const int tab_process = 2130968593;
            
            // aapt resource value: 0x7f040015
            public const int tab_sensors = 2130968597;
            
            // aapt resource value: 0x7f040017
            public const int tab_sim = 2130968599;
            
            // aapt resource value: 0x7f04000d
            public const int tab_storage = 2130968589;
            
            // aapt resource value: 0x7f040012
            public const int tab_system = 2130968594;
            
            // aapt resource value: 0x7f04000f
            public const int tab_wifi = 2130968591;
            
            // aapt resource value: 0x7f040010
            public const int tab_wifiScanner = 2130968592;
            
            // aapt resource value: 0x7f040019
            public const int version = 2130968601;
            
            // aapt resource value: 0x7f04001a
            public const int version_paid = 2130968602;
            
            static String()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String()
            {
            }
        }
        
        public class Color
		{
			// aapt resource value: 0x7f070005
			public const int background_color = 2131165189;

            // aapt resource value: 0x7f070004
            public const int my_color = 2131165188;

            // aapt resource value: 0x7f070006
            public const int text_color = 2131165190;

            // aapt resource value: 0x7f070000
            public const int xam_dark_blue = 2131165184;
            
            // aapt resource value: 0x7f070002
            public const int xam_gray = 2131165186;
            
            // aapt resource value: 0x7f070003
            public const int xam_green = 2131165187;
            
            // aapt resource value: 0x7f070001
            public const int xam_purple = 2131165185;
            
            static Color()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color()
            {
            }
        }
        
        public class Drawable
        {
            
            // aapt resource value: 0x7f020000
            public const int android = 2130837504;
            
            // aapt resource value: 0x7f020001
            public const int ARM = 2130837505;
            
            // aapt resource value: 0x7f020002
            public const int bateria_level1 = 2130837506;
            
            // aapt resource value: 0x7f020003
            public const int bateria_level2 = 2130837507;
            
            // aapt resource value: 0x7f020004
            public const int bateria_level3 = 2130837508;
            
            // aapt resource value: 0x7f020005
            public const int bateria_level4 = 2130837509;
            
            // aapt resource value: 0x7f020006
            public const int bateria_level5 = 2130837510;
            
            // aapt resource value: 0x7f020007
            public const int bateria_level6 = 2130837511;
            
            // aapt resource value: 0x7f020008
            public const int device = 2130837512;
            
            // aapt resource value: 0x7f020009
            public const int display = 2130837513;
            
            // aapt resource value: 0x7f02000a
            public const int gms_fair_dr = 2130837514;
            
            // aapt resource value: 0x7f02000b
            public const int gms_good_dr = 2130837515;
            
            // aapt resource value: 0x7f02000c
            public const int gms_none_dr = 2130837516;
            
            // aapt resource value: 0x7f02000d
            public const int gms_poor_dr = 2130837517;
            
            // aapt resource value: 0x7f02000e
            public const int gsm_signal_strength = 2130837518;
            
            // aapt resource value: 0x7f02000f
            public const int hdd = 2130837519;
            
            // aapt resource value: 0x7f020010
            public const int horizontal_progress_drawable_red = 2130837520;
            
            // aapt resource value: 0x7f020011
            public const int horizotal_progressbar = 2130837521;
            
            // aapt resource value: 0x7f020012
            public const int horizotal_progressbar2 = 2130837522;
            
            // aapt resource value: 0x7f020013
            public const int ic_action_my_schedule = 2130837523;
            
            // aapt resource value: 0x7f020014
            public const int ic_action_sessions = 2130837524;
            
            // aapt resource value: 0x7f020015
            public const int ic_action_speakers = 2130837525;
            
            // aapt resource value: 0x7f020016
            public const int ic_action_whats_on = 2130837526;
            
            // aapt resource value: 0x7f020017
            public const int ic_launcher = 2130837527;
            
            // aapt resource value: 0x7f020018
            public const int ic_tab_my_schedule = 2130837528;
            
            // aapt resource value: 0x7f020019
            public const int ic_tab_sessions = 2130837529;
            
            // aapt resource value: 0x7f02001a
            public const int ic_tab_speakers = 2130837530;
            
            // aapt resource value: 0x7f02001b
            public const int ic_tab_whats_on = 2130837531;
            
            // aapt resource value: 0x7f02001c
            public const int Icon = 2130837532;
            
            // aapt resource value: 0x7f02001d
            public const int progressbar = 2130837533;
            
            // aapt resource value: 0x7f02001e
            public const int red_button = 2130837534;
            
            // aapt resource value: 0x7f02001f
            public const int sensor = 2130837535;
            
            // aapt resource value: 0x7f020020
            public const int sim_card = 2130837536;
            
            // aapt resource value: 0x7f020021
            public const int system_memory = 2130837537;
            
            // aapt resource value: 0x7f020022
            public const int smartphone = 2130837538;
            
            // aapt resource value: 0x7f020023
            public const int tel = 2130837539;
            
            // aapt resource value: 0x7f020024
            public const int ram = 2130837540;
            
            // aapt resource value: 0x7f020025
            public const int system = 2130837541;
            
            // aapt resource value: 0x7f020026
            public const int smallstoragenew = 2130837542;
            
            // aapt resource value: 0x7f020027
            public const int ic_sd_storage_white_48dp = 2130837543;
            
            static Drawable()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable()
            {
            }
        }
        
        public class Id
        {
            
            // aapt resource value: 0x7f080012
            public const int _sensorAccTextView = 2131230738;
            
            // aapt resource value: 0x7f080013
            public const int _sensorMagTextView = 2131230739;
            
            // aapt resource value: 0x7f080015
            public const int _sensorOrienTextView = 2131230741;
            
            // aapt resource value: 0x7f080014
            public const int _sensorProxTextView = 2131230740;
            
            // aapt resource value: 0x7f080004
            public const int adView = 2131230724;
            
            // aapt resource value: 0x7f080000
            public const int adjust_height = 2131230720;
            
            // aapt resource value: 0x7f080001
            public const int adjust_width = 2131230721;
            
            // aapt resource value: 0x7f08000b
            public const int button1 = 2131230731;
            
            // aapt resource value: 0x7f08000f
            public const int frameLayout1 = 2131230735;
            
            // aapt resource value: 0x7f080009
            public const int imageView1 = 2131230729;
            
            // aapt resource value: 0x7f080018
            public const int imageView2 = 2131230744;
            
            // aapt resource value: 0x7f080017
            public const int linearLayout1 = 2131230743;
            
            // aapt resource value: 0x7f08000c
            public const int listView1 = 2131230732;
            
            // aapt resource value: 0x7f080002
            public const int none = 2131230722;
            
            // aapt resource value: 0x7f08000d
            public const int progressBar1 = 2131230733;
            
            // aapt resource value: 0x7f080011
            public const int progressBar2 = 2131230737;
            
            // aapt resource value: 0x7f08001a
            public const int progressBar3 = 2131230746;
            
            // aapt resource value: 0x7f08001c
            public const int progressBar4 = 2131230748;
            
            // aapt resource value: 0x7f08001d
            public const int progressBar5 = 2131230749;
            
            // aapt resource value: 0x7f08001e
            public const int progressBar6 = 2131230750;
            
            // aapt resource value: 0x7f08000e
            public const int progressBarinsideText = 2131230734;
            
            // aapt resource value: 0x7f080016
            public const int przycisk = 2131230742;
            
            // aapt resource value: 0x7f080003
            public const int scrollView1 = 2131230723;
            
            // aapt resource value: 0x7f080005
            public const int textView1 = 2131230725;
            
            // aapt resource value: 0x7f080010
            public const int textView2 = 2131230736;
            
            // aapt resource value: 0x7f080007
            public const int textView3 = 2131230727;
            
            // aapt resource value: 0x7f080008
            public const int textView4 = 2131230728;
            
            // aapt resource value: 0x7f08000a
            public const int textView5 = 2131230730;
            
            // aapt resource value: 0x7f080006
            public const int textView6 = 2131230726;
            
            // aapt resource value: 0x7f080019
            public const int textView7 = 2131230745;
            
            // aapt resource value: 0x7f08001b
            public const int textView8 = 2131230747;
            
            // aapt resource value: 0x7f08001f
            public const int listcpu = 2131230751;
            
            // aapt resource value: 0x7f080020
            public const int _gsmStrengthImageView = 2131230752;
            
            // aapt resource value: 0x7f080021
            public const int _getGsmSignalStrengthButton = 2131230753;
            
            static Id()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id()
            {
            }
        }
        
        public class Integer
        {
            
            // aapt resource value: 0x7f050000
            public const int google_play_services_version = 2131034112;
            
            static Integer()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Integer()
            {
            }
        }
        
        public class Layout
        {
            
            // aapt resource value: 0x7f030000
            public const int about = 2130903040;
            
            // aapt resource value: 0x7f030001
            public const int AndroidAPIreference = 2130903041;
            
            // aapt resource value: 0x7f030002
            public const int app_list = 2130903042;
            
            // aapt resource value: 0x7f030003
            public const int battery = 2130903043;
            
            // aapt resource value: 0x7f030004
            public const int device = 2130903044;
            
            // aapt resource value: 0x7f030005
            public const int display = 2130903045;
            
            // aapt resource value: 0x7f030006
            public const int Main = 2130903046;
            
            // aapt resource value: 0x7f030007
            public const int memory = 2130903047;
            
            // aapt resource value: 0x7f030008
            public const int process = 2130903048;

			// aapt resource value: 0x7f030009
			public const int sensors = 2130903049;

			// aapt resource value: 0x7f03000a
			public const int sim = 2130903050;

			// aapt resource value: 0x7f03000b
			public const int simple_fragment = 2130903051;

			// aapt resource value: 0x7f03000c
			public const int soc = 2130903052;

			// aapt resource value: 0x7f03000d
			public const int storage = 2130903053;

			// aapt resource value: 0x7f03000e
			public const int system = 2130903054;

			// aapt resource value: 0x7f03000f
			public const int wifi = 2130903055;

			// aapt resource value: 0x7f030010
			public const int wifiScanner = 2130903056;
			// aapt resource value: 0x7f030011
			public const int ViewPagerKernel = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int ViewPager3 = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int ViewPager2 = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int ViewPager4 = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int ViewPager = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int ViewPagerLayout = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int listmem = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int lista = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int tabluuu2 = 2130903065;
            
            static Layout()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout()
            {
            }
        }
    }
}
#pragma warning restore 1591
