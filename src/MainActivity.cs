/*
 * Home screen: loads the Main layout and wires its two buttons, so btnNews starts the News
 * activity and btnBills starts Bills, each pushed above this one.
 */
using Android.App;
using Android.OS;
using Android.Widget;

namespace UKLegalNews
{
	[Activity (Label = "UK Legal News", MainLauncher = false, Icon = "@drawable/main_icon_2", Theme = "@android:style/Theme.Holo.Light",
		ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
	public class MainActivity : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			// Must run before the FindViewById calls, which return null until a content view is
			// set.
			SetContentView (Resource.Layout.Main);

			FindViewById<Button> (Resource.Id.btnNews).Click += delegate {
				StartActivity (typeof(News));
			};
			FindViewById<Button> (Resource.Id.btnBills).Click += delegate {
				StartActivity (typeof(Bills));
			};
		}
	}
}
