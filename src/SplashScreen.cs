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
			// This activity is not finished here, so it stays on the back stack beneath
			// MainActivity.
			StartActivity (typeof(MainActivity));
		}

	}
}
