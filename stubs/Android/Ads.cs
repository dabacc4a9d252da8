// Stand-in for the Google Mobile Ads banner (Android.Gms.Ads): it takes the app's ad request and never
// serves an ad; the printed screen shows it as a banner line.
using System.Collections.Generic;

using Android.Content;
using Android.Views;

namespace Android.Gms.Ads
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () => new AdRequest ();
		}
	}

	public class AdView : View
	{
		bool requested;

		public AdView (Context context) { }
		public AdSize AdSize { get; set; }
		public string AdUnitId { get; set; }
		public void LoadAd (AdRequest request) => requested = true;

		internal override IEnumerable<string> Lines ()
		{
			yield return $"[ad banner {AdUnitId}: " + (requested ? "requested, no ad served]" : "no ad requested]");
		}
	}
}
