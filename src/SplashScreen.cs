using System.Threading;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Gms.Ads;

namespace UKLegalNews
{
	[Activity (Label = "UK Legal News", MainLauncher = true, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@style/Theme.Splash")]			
	public class SplashScreen : Activity 
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			Thread.Sleep(50);
			// Finished once MainActivity starts, so Back from there leaves the app rather than
			// returning to the splash screen.
			StartActivity (typeof(MainActivity));
			Finish ();
		}

	}
}
