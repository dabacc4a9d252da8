#pragma warning disable 1591

namespace UKLegalNews {
	
	
	/// <summary>
	/// App Resources
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		static Resource() {
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}
		
		public static void UpdateIdValues() {
		}
		
		public partial class Attribute {
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
			
			public const int adSize = 2130771968;
			
			public const int adSizes = 2130771969;
			
			public const int adUnitId = 2130771970;
			
			public const int buyButtonAppearance = 2130771992;
			
			public const int buyButtonHeight = 2130771989;
			
			public const int buyButtonText = 2130771991;
			
			public const int buyButtonWidth = 2130771990;
			
			public const int cameraBearing = 2130771972;
			
			public const int cameraTargetLat = 2130771973;
			
			public const int cameraTargetLng = 2130771974;
			
			public const int cameraTilt = 2130771975;
			
			public const int cameraZoom = 2130771976;
			
			public const int environment = 2130771986;
			
			public const int fragmentMode = 2130771988;
			
			public const int fragmentStyle = 2130771987;
			
			public const int mapType = 2130771971;
			
			public const int maskedWalletDetailsBackground = 2130771995;
			
			public const int maskedWalletDetailsButtonBackground = 2130771997;
			
			public const int maskedWalletDetailsButtonTextAppearance = 2130771996;
			
			public const int maskedWalletDetailsHeaderTextAppearance = 2130771994;
			
			public const int maskedWalletDetailsLogoImageType = 2130771999;
			
			public const int maskedWalletDetailsLogoTextColor = 2130771998;
			
			public const int maskedWalletDetailsTextAppearance = 2130771993;
			
			public const int theme = 2130771985;
			
			public const int uiCompass = 2130771977;
			
			public const int uiRotateGestures = 2130771978;
			
			public const int uiScrollGestures = 2130771979;
			
			public const int uiTiltGestures = 2130771980;
			
			public const int uiZoomControls = 2130771981;
			
			public const int uiZoomGestures = 2130771982;
			
			public const int useViewLifecycle = 2130771983;
			
			public const int zOrderOnTop = 2130771984;
		}
		
		public partial class Color {
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
			
			public const int common_action_bar_splitter = 2131034121;
			
			public const int common_signin_btn_dark_text_default = 2131034112;
			
			public const int common_signin_btn_dark_text_disabled = 2131034114;
			
			public const int common_signin_btn_dark_text_focused = 2131034115;
			
			public const int common_signin_btn_dark_text_pressed = 2131034113;
			
			public const int common_signin_btn_default_background = 2131034120;
			
			public const int common_signin_btn_light_text_default = 2131034116;
			
			public const int common_signin_btn_light_text_disabled = 2131034118;
			
			public const int common_signin_btn_light_text_focused = 2131034119;
			
			public const int common_signin_btn_light_text_pressed = 2131034117;
			
			public const int common_signin_btn_text_dark = 2131034135;
			
			public const int common_signin_btn_text_light = 2131034136;
			
			public const int wallet_bright_foreground_disabled_holo_light = 2131034127;
			
			public const int wallet_bright_foreground_holo_dark = 2131034122;
			
			public const int wallet_bright_foreground_holo_light = 2131034128;
			
			public const int wallet_dim_foreground_disabled_holo_dark = 2131034124;
			
			public const int wallet_dim_foreground_holo_dark = 2131034123;
			
			public const int wallet_dim_foreground_inverse_disabled_holo_dark = 2131034126;
			
			public const int wallet_dim_foreground_inverse_holo_dark = 2131034125;
			
			public const int wallet_highlighted_text_holo_dark = 2131034132;
			
			public const int wallet_highlighted_text_holo_light = 2131034131;
			
			public const int wallet_hint_foreground_holo_dark = 2131034130;
			
			public const int wallet_hint_foreground_holo_light = 2131034129;
			
			public const int wallet_holo_blue_light = 2131034133;
			
			public const int wallet_link_text_light = 2131034134;
			
			public const int wallet_primary_text_holo_light = 2131034137;
			
			public const int wallet_secondary_text_holo_dark = 2131034138;
		}
		
		public partial class Drawable {
			
			static Drawable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable() {
			}
			
			public const int auctionhammericon = 2130837504;
			
			public const int common_signin_btn_icon_dark = 2130837505;
			
			public const int common_signin_btn_icon_disabled_dark = 2130837506;
			
			public const int common_signin_btn_icon_disabled_focus_dark = 2130837507;
			
			public const int common_signin_btn_icon_disabled_focus_light = 2130837508;
			
			public const int common_signin_btn_icon_disabled_light = 2130837509;
			
			public const int common_signin_btn_icon_focus_dark = 2130837510;
			
			public const int common_signin_btn_icon_focus_light = 2130837511;
			
			public const int common_signin_btn_icon_light = 2130837512;
			
			public const int common_signin_btn_icon_normal_dark = 2130837513;
			
			public const int common_signin_btn_icon_normal_light = 2130837514;
			
			public const int common_signin_btn_icon_pressed_dark = 2130837515;
			
			public const int common_signin_btn_icon_pressed_light = 2130837516;
			
			public const int common_signin_btn_text_dark = 2130837517;
			
			public const int common_signin_btn_text_disabled_dark = 2130837518;
			
			public const int common_signin_btn_text_disabled_focus_dark = 2130837519;
			
			public const int common_signin_btn_text_disabled_focus_light = 2130837520;
			
			public const int common_signin_btn_text_disabled_light = 2130837521;
			
			public const int common_signin_btn_text_focus_dark = 2130837522;
			
			public const int common_signin_btn_text_focus_light = 2130837523;
			
			public const int common_signin_btn_text_light = 2130837524;
			
			public const int common_signin_btn_text_normal_dark = 2130837525;
			
			public const int common_signin_btn_text_normal_light = 2130837526;
			
			public const int common_signin_btn_text_pressed_dark = 2130837527;
			
			public const int common_signin_btn_text_pressed_light = 2130837528;
			
			public const int customborder = 2130837529;
			
			public const int Home_law_icon = 2130837530;
			
			public const int ic_plusone_medium_off_client = 2130837531;
			
			public const int ic_plusone_small_off_client = 2130837532;
			
			public const int ic_plusone_standard_off_client = 2130837533;
			
			public const int ic_plusone_tall_off_client = 2130837534;
			
			public const int Icon = 2130837535;
			
			public const int legal_background = 2130837536;
			
			public const int main_icon_2 = 2130837537;
			
			public const int powered_by_google_dark = 2130837538;
			
			public const int powered_by_google_light = 2130837539;
			
			public const int splash = 2130837540;
		}
		
		public partial class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
			
			public const int LinearLayout = 2131165204;
			
			public const int Text = 2131165207;
			
			public const int Text1 = 2131165208;
			
			public const int Text2 = 2131165209;
			
			public const int Text3 = 2131165210;
			
			public const int book_now = 2131165200;
			
			public const int btnBills = 2131165212;
			
			public const int btnNews = 2131165213;
			
			public const int buyButton = 2131165194;
			
			public const int buy_now = 2131165199;
			
			public const int buy_with_google = 2131165198;
			
			public const int classic = 2131165201;
			
			public const int grayscale = 2131165202;
			
			public const int holo_dark = 2131165189;
			
			public const int holo_light = 2131165190;
			
			public const int hybrid = 2131165188;
			
			public const int linearLayout1 = 2131165214;
			
			public const int linearLayout2 = 2131165211;
			
			public const int match_parent = 2131165196;
			
			public const int monochrome = 2131165203;
			
			public const int none = 2131165184;
			
			public const int normal = 2131165185;
			
			public const int production = 2131165191;
			
			public const int progressBar1 = 2131165205;
			
			public const int sandbox = 2131165192;
			
			public const int satellite = 2131165186;
			
			public const int selectionDetails = 2131165195;
			
			public const int strict_sandbox = 2131165193;
			
			public const int terrain = 2131165187;
			
			public const int txtCount = 2131165206;
			
			public const int wrap_content = 2131165197;
			
			public const int linearLayoutMain = 2131165215;
			
			public const int progressbar = 2131165216;
			
			public const int loadingestimate = 2131165217;
			
			public const int textView3 = 2131165218;
		}
		
		public partial class Integer {
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
			
			public const int google_play_services_version = 2131230720;
		}
		
		public partial class Layout {
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
			
			public const int Bills = 2130903040;
			
			public const int BillsLayout = 2130903045;
			
			public const int Articles = 2130903046;
			
			public const int FeedListItem = 2130903047;
			
			public const int CustomView = 2130903041;
			
			public const int CustomView2 = 2130903042;
			
			public const int Main = 2130903043;
			
			public const int News = 2130903044;
		}
		
		public partial class Menu {
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
			
			public const int Items = 2131296256;
			
			public const int Main = 2131296257;
			
			public const int menu = 2131296258;
		}
		
		public partial class String {
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
			
			public const int ApplicationName = 2131099675;
			
			public const int Hello = 2131099674;
			
			public const int common_google_play_services_enable_button = 2131099659;
			
			public const int common_google_play_services_enable_text = 2131099658;
			
			public const int common_google_play_services_enable_title = 2131099657;
			
			public const int common_google_play_services_error_notification_requested_by_msg = 2131099652;
			
			public const int common_google_play_services_install_button = 2131099656;
			
			public const int common_google_play_services_install_text_phone = 2131099654;
			
			public const int common_google_play_services_install_text_tablet = 2131099655;
			
			public const int common_google_play_services_install_title = 2131099653;
			
			public const int common_google_play_services_invalid_account_text = 2131099665;
			
			public const int common_google_play_services_invalid_account_title = 2131099664;
			
			public const int common_google_play_services_needs_enabling_title = 2131099651;
			
			public const int common_google_play_services_network_error_text = 2131099663;
			
			public const int common_google_play_services_network_error_title = 2131099662;
			
			public const int common_google_play_services_notification_needs_installation_title = 2131099649;
			
			public const int common_google_play_services_notification_needs_update_title = 2131099650;
			
			public const int common_google_play_services_notification_ticker = 2131099648;
			
			public const int common_google_play_services_unknown_issue = 2131099666;
			
			public const int common_google_play_services_unsupported_date_text = 2131099669;
			
			public const int common_google_play_services_unsupported_text = 2131099668;
			
			public const int common_google_play_services_unsupported_title = 2131099667;
			
			public const int common_google_play_services_update_button = 2131099670;
			
			public const int common_google_play_services_update_text = 2131099661;
			
			public const int common_google_play_services_update_title = 2131099660;
			
			public const int common_signin_button_text = 2131099671;
			
			public const int common_signin_button_text_long = 2131099672;
			
			public const int wallet_buy_button_place_holder = 2131099673;
		}
		
		public partial class Style {
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
			
			public const int Theme_IAPTheme = 2130968576;
			
			public const int Theme_Splash = 2130968581;
			
			public const int WalletFragmentDefaultButtonTextAppearance = 2130968579;
			
			public const int WalletFragmentDefaultDetailsHeaderTextAppearance = 2130968578;
			
			public const int WalletFragmentDefaultDetailsTextAppearance = 2130968577;
			
			public const int WalletFragmentDefaultStyle = 2130968580;
		}
		
		public partial class Styleable {
			
			static Styleable() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable() {
			}
			
			public static int[] AdsAttrs = new int[] {
					2130771968,
					2130771969,
					2130771970};
			
			public const int AdsAttrs_adSize = 0;
			
			public const int AdsAttrs_adSizes = 1;
			
			public const int AdsAttrs_adUnitId = 2;
			
			public static int[] MapAttrs = new int[] {
					2130771971,
					2130771972,
					2130771973,
					2130771974,
					2130771975,
					2130771976,
					2130771977,
					2130771978,
					2130771979,
					2130771980,
					2130771981,
					2130771982,
					2130771983,
					2130771984};
			
			public const int MapAttrs_cameraBearing = 1;
			
			public const int MapAttrs_cameraTargetLat = 2;
			
			public const int MapAttrs_cameraTargetLng = 3;
			
			public const int MapAttrs_cameraTilt = 4;
			
			public const int MapAttrs_cameraZoom = 5;
			
			public const int MapAttrs_mapType = 0;
			
			public const int MapAttrs_uiCompass = 6;
			
			public const int MapAttrs_uiRotateGestures = 7;
			
			public const int MapAttrs_uiScrollGestures = 8;
			
			public const int MapAttrs_uiTiltGestures = 9;
			
			public const int MapAttrs_uiZoomControls = 10;
			
			public const int MapAttrs_uiZoomGestures = 11;
			
			public const int MapAttrs_useViewLifecycle = 12;
			
			public const int MapAttrs_zOrderOnTop = 13;
			
			public static int[] WalletFragmentOptions = new int[] {
					2130771985,
					2130771986,
					2130771987,
					2130771988};
			
			public const int WalletFragmentOptions_environment = 1;
			
			public const int WalletFragmentOptions_fragmentMode = 3;
			
			public const int WalletFragmentOptions_fragmentStyle = 2;
			
			public const int WalletFragmentOptions_theme = 0;
			
			public static int[] WalletFragmentStyle = new int[] {
					2130771989,
					2130771990,
					2130771991,
					2130771992,
					2130771993,
					2130771994,
					2130771995,
					2130771996,
					2130771997,
					2130771998,
					2130771999};
			
			public const int WalletFragmentStyle_buyButtonAppearance = 3;
			
			public const int WalletFragmentStyle_buyButtonHeight = 0;
			
			public const int WalletFragmentStyle_buyButtonText = 2;
			
			public const int WalletFragmentStyle_buyButtonWidth = 1;
			
			public const int WalletFragmentStyle_maskedWalletDetailsBackground = 6;
			
			public const int WalletFragmentStyle_maskedWalletDetailsButtonBackground = 8;
			
			public const int WalletFragmentStyle_maskedWalletDetailsButtonTextAppearance = 7;
			
			public const int WalletFragmentStyle_maskedWalletDetailsHeaderTextAppearance = 5;
			
			public const int WalletFragmentStyle_maskedWalletDetailsLogoImageType = 10;
			
			public const int WalletFragmentStyle_maskedWalletDetailsLogoTextColor = 9;
			
			public const int WalletFragmentStyle_maskedWalletDetailsTextAppearance = 4;
		}
	}
}
#pragma warning restore 1591
