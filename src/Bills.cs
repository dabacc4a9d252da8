/*
 * Shows Parliament bills from one RSS feed in a list, split across three action-bar tabs by each
 * item's category: Commons, Lords, or anything else. A tab can be chosen by tapping it or by a
 * horizontal swipe, which DispatchTouchEvent passes to a gesture detector. Either way the tab sets
 * selectedFeed and calls Intermediary. Intermediary clears the list, awaits the matching loader
 * and, if that tab is still selected, binds the loaded list to a FeedAdapter. Each loader
 * downloads and parses the feed on a background thread and replaces its own article field with a
 * title-sorted list. Tapping a row looks up the article in the field for the current tab and opens
 * its link.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Net;
using Android.Gms.Ads;

namespace UKLegalNews
{
	[Activity (Label="UK Legal News", MainLauncher = false, Icon = "@drawable/main_icon_2", Theme = "@android:style/Theme.Holo.Light",
		ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]			
	public class Bills : ListActivity
	{
		const string AdmobID = "YOUR_ADMOB_AD_UNIT_ID";
		/// <summary>
		/// The detector turns raw touches into callbacks on the listener, whose left and right
		/// events step through the tabs.
		/// </summary>
		GestureDetector _gestureDetector;
		GestureListener _gestureListener;
		/// <summary>
		/// Index of the current tab: 0 Commons, 1 Lords, 2 Other. It must match the order the tabs
		/// are added, since swipes select tabs by this index.
		/// </summary>
		int selectedFeed;

		/// <summary>
		/// Each tab's last loaded list is null until its first load completes. Its loader replaces
		/// it whole, and Intermediary and OnListItemClick read it.
		/// </summary>
		List<Article> articlesFeedOne;
		List<Article> articlesFeedTwo;
		List<Article> articlesFeedThree;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView(Resource.Layout.BillsLayout);

			// show admob
			AdView adView = new AdView(this);
			adView.AdSize = AdSize.SmartBanner;
			adView.AdUnitId = AdmobID;
			AdRequest.Builder reqBuilder = new AdRequest.Builder();
			adView.LoadAd(reqBuilder.Build());
			LinearLayout linearLay = FindViewById<LinearLayout>(Resource.Id.linearLayoutMain);
			linearLay.AddView(adView);

			// LeftEvent steps forward to the next tab and RightEvent back, through the two
			// handlers below.
			_gestureListener = new GestureListener ();
			_gestureListener.LeftEvent += GestureLeft;
			_gestureListener.RightEvent += GestureRight;
			_gestureDetector = new GestureDetector (this, _gestureListener);

			// Each tab's handler records its index and starts a load, so switching back to a tab
			// fetches the feed again rather than reusing the stored list.
			ActionBar.NavigationMode = ActionBarNavigationMode.Tabs;
			
			ActionBar.Tab tab1 = ActionBar.NewTab ();
			tab1.SetText ("Commons");
			tab1.TabSelected += (object sender, ActionBar.TabEventArgs args) => {
				selectedFeed = 0;
				Toast.MakeText (this, "Fetching current Bills before the Commons", ToastLength.Short).Show ();
				Intermediary();
			};
			
			ActionBar.Tab tab2 = ActionBar.NewTab ();
			tab2.SetText ("Lords");
			tab2.TabSelected += (object sender, ActionBar.TabEventArgs args) => {
				selectedFeed = 1;
				Toast.MakeText (this, "Fetching current Bills before the Lords", ToastLength.Short).Show ();
				Intermediary();
			};

			ActionBar.Tab tab3 = ActionBar.NewTab ();
			tab3.SetText ("Other");
			tab3.TabSelected += (object sender, ActionBar.TabEventArgs args) => {
				selectedFeed = 2;
				Toast.MakeText (this, "Fetching current Bills at other stages", ToastLength.Short).Show ();
				Intermediary();
			};
			
			// Added in the order that matches selectedFeed values 0, 1 and 2.
			ActionBar.AddTab (tab1);
			ActionBar.AddTab (tab2);
			ActionBar.AddTab (tab3);
		}

		/// <summary>
		/// Items are added in code after inflating the menu resource, and each item id is a case in
		/// OnOptionsItemSelected.
		/// </summary>
		public override bool OnCreateOptionsMenu (IMenu menu)
		{
			base.OnCreateOptionsMenu (menu);
			MenuInflater.Inflate (Resource.Menu.Main, menu);

			// Arguments are group, item id, order and title.
			menu.Add (0,0,0,"Home");
			menu.Add (1,1,1,"News");
			menu.Add (2,2,2,"About this app");

			return true;
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			switch (item.ItemId)
			{
			case 0:
				// home
				StartActivity(typeof(MainActivity));
				return true;
				
			case 1:
				// news
				StartActivity(typeof(News));
				return true;
				
			case 2:
				// about
				Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder (this);
				Android.App.AlertDialog alert = builder.Create();
				alert.SetTitle("About UK Legal News");
				alert.SetMessage("Legal News, Parliament Bills, Reports and more from around the UK.\n\nPublished by AlteTo\nhttp://www.alteto.example\ncontact@alteto.example");
				alert.SetButton("Ok", (object s, DialogClickEventArgs ev) => {});
				alert.Show();
				return true;

			// Any other id, such as one from the inflated menu resource, gets the base handling.
			default:
				return base.OnOptionsItemSelected (item);
			}
		}

		/// <summary>
		/// Steps to the next tab, stopping at the last (2). Selecting the tab fires its TabSelected
		/// handler, which starts the load.
		/// </summary>
		void GestureLeft () {
			if (selectedFeed != 2) {
				selectedFeed++;
				ActionBar.SetSelectedNavigationItem(selectedFeed);
			}
		}
		
		/// <summary>
		/// Steps to the previous tab, stopping at the first, e.g. from Lords (1) back to Commons
		/// (0).
		/// </summary>
		void GestureRight () {
			if (selectedFeed != 0) {
				selectedFeed--;
				ActionBar.SetSelectedNavigationItem(selectedFeed);
			}
		}
		
		/// <summary>
		/// Every touch goes to the gesture detector first, so a swipe over the list still switches
		/// tabs. The base result is returned so taps and scrolling work as usual.
		/// </summary>
		public override bool DispatchTouchEvent(MotionEvent ev)
		{
			_gestureDetector.OnTouchEvent (ev);
			
			return base.DispatchTouchEvent (ev);
		}

		/// <summary>
		/// Downloads each URL in turn and keeps items whose category is exactly Commons, ordered by
		/// title.
		/// </summary>
		async Task FeedsLoadFeedOne (string[] arrayURL) {
			// A fresh list each call, which replaces the field only when filled, so switching tabs
			// never piles up duplicates from earlier loads, even while one is still running.
			List<Article> articles = new List<Article>();
			// The blocking web request and parsing run on a pool thread so the UI thread stays
			// free. The field is set there, before the awaiting caller resumes.
			await Task.Run(() =>
			{ 
					foreach (string URL in arrayURL) 
					{
						try 
						{
							WebRequest request = WebRequest.Create(URL);
							using WebResponse response = request.GetResponse();
							using Stream xmlStream = response.GetResponseStream();
							
							XmlDocument xmlDoc = new XmlDocument();
							// With no resolver, the parser fetches no external DTDs or entities
							// named in the feed.
							xmlDoc.XmlResolver = null;
							xmlDoc.Load(xmlStream);
							
							XmlNamespaceManager namespaces = new XmlNamespaceManager(xmlDoc.NameTable);
							namespaces.AddNamespace("dc", xmlDoc.DocumentElement.GetNamespaceOfPrefix("dc"));
							namespaces.AddNamespace("content", xmlDoc.DocumentElement.GetNamespaceOfPrefix("content"));
							
							// Only item elements directly under rss/channel are read.
							XmlNodeList tempArray = xmlDoc.SelectNodes("rss/channel/item");
							// Reads up to 100 items. With fewer, the indexer returns null past the
							// end and the next call throws, so the catch ends this URL with the
							// articles already added kept. For example, a 40-item feed yields its
							// first 40.
							for (int x = 0; x < 100; x++)
							{
								
								Article tempArticle = new Article();
								
								if (tempArray[x].SelectSingleNode("title") != null)
								{
									string str = tempArray[x].SelectSingleNode("title").InnerText;
									// Strips entity remnants from titles, e.g. "Bill
									// &apos;A&apos;;" becomes "Bill 'A'"; any literal "apos", "&"
									// or ";" is also changed.
									if (str.Contains("apos"))
									{
										str=str.Replace("apos", "'");
									}
									
									if (str.Contains("&"))
									{
										str=str.Replace("&", "");
									}
									
									if (str.Contains(";"))
									{
										str=str.Replace(";", "");
									}
									
									tempArticle.title = str;
								}
								if (tempArray[x].SelectSingleNode("link") != null)
								{
									tempArticle.link = tempArray[x].SelectSingleNode("link").InnerText;
								}
								if (tempArray[x].SelectSingleNode("description") != null)
								{
									tempArticle.description = tempArray[x].SelectSingleNode("description").InnerText;
								}
								if (tempArray[x].SelectSingleNode("category") != null)
								{
									tempArticle.category = tempArray[x].SelectSingleNode("category").InnerText;
								}
								
								// Items with no category or any other category are dropped, and
								// the comparison is exact and case-sensitive.
								if (tempArticle.category == "Commons")
								{								
									articles.Add(tempArticle);
								}
							}
						} catch  {}
					}
					
					// Runs once after all URLs, so a failed download leaves an empty list rather
					// than the previous one. OrderBy puts items with a null title first.
					articlesFeedOne = articles.OrderBy(a => a.title).ToList();
			});
		}

		/// <summary>
		/// Same steps as FeedsLoadFeedOne, keeping items whose category is exactly Lords and
		/// storing them in articlesFeedTwo.
		/// </summary>
		async Task FeedsLoadFeedTwo (string[] arrayURL) {
			List<Article> articles = new List<Article>();
			await Task.Run(() =>
			               { 
				foreach (string URL in arrayURL) 
				{
					try 
					{
						WebRequest request = WebRequest.Create(URL);
						using WebResponse response = request.GetResponse();
						using Stream xmlStream = response.GetResponseStream();
						
						XmlDocument xmlDoc = new XmlDocument();
						xmlDoc.XmlResolver = null;
						xmlDoc.Load(xmlStream);
						
						XmlNamespaceManager namespaces = new XmlNamespaceManager(xmlDoc.NameTable);
						namespaces.AddNamespace("dc", xmlDoc.DocumentElement.GetNamespaceOfPrefix("dc"));
						namespaces.AddNamespace("content", xmlDoc.DocumentElement.GetNamespaceOfPrefix("content"));
						
						XmlNodeList tempArray = xmlDoc.SelectNodes("rss/channel/item");
						for (int x = 0; x < 100; x++)
						{
							
							Article tempArticle = new Article();
							
							if (tempArray[x].SelectSingleNode("title") != null)
							{
								string str = tempArray[x].SelectSingleNode("title").InnerText;
								if (str.Contains("apos"))
								{
									str=str.Replace("apos", "'");
								}
								
								if (str.Contains("&"))
								{
									str=str.Replace("&", "");
								}
								
								if (str.Contains(";"))
								{
									str=str.Replace(";", "");
								}
								
								tempArticle.title = str;
							}
							if (tempArray[x].SelectSingleNode("link") != null)
							{
								tempArticle.link = tempArray[x].SelectSingleNode("link").InnerText;
							}
							if (tempArray[x].SelectSingleNode("description") != null)
							{
								tempArticle.description = tempArray[x].SelectSingleNode("description").InnerText;
							}
							if (tempArray[x].SelectSingleNode("category") != null)
							{
								tempArticle.category = tempArray[x].SelectSingleNode("category").InnerText;
							}
							
							if (tempArticle.category == "Lords")
							{								
								articles.Add(tempArticle);
							}
						}
					} catch  {}
				}
				
				articlesFeedTwo = articles.OrderBy(a => a.title).ToList();
			});
		}

		/// <summary>
		/// Same steps again, keeping every item that is neither Commons nor Lords, including items
		/// with no category element.
		/// </summary>
		async Task FeedsLoadFeedThree (string[] arrayURL) {
			List<Article> articles = new List<Article>();
			await Task.Run(() =>
			{ 
				foreach (string URL in arrayURL) 
				{
					try 
					{
						WebRequest request = WebRequest.Create(URL);
						using WebResponse response = request.GetResponse();
						using Stream xmlStream = response.GetResponseStream();
						
						XmlDocument xmlDoc = new XmlDocument();
						xmlDoc.XmlResolver = null;
						xmlDoc.Load(xmlStream);
						
						XmlNamespaceManager namespaces = new XmlNamespaceManager(xmlDoc.NameTable);
						namespaces.AddNamespace("dc", xmlDoc.DocumentElement.GetNamespaceOfPrefix("dc"));
						namespaces.AddNamespace("content", xmlDoc.DocumentElement.GetNamespaceOfPrefix("content"));
						
						XmlNodeList tempArray = xmlDoc.SelectNodes("rss/channel/item");
						for (int x = 0; x < 100; x++)
						{
							
							Article tempArticle = new Article();
							
							if (tempArray[x].SelectSingleNode("title") != null)
							{
								string str = tempArray[x].SelectSingleNode("title").InnerText;
								if (str.Contains("apos"))
								{
									str=str.Replace("apos", "'");
								}
								
								if (str.Contains("&"))
								{
									str=str.Replace("&", "");
								}
								
								if (str.Contains(";"))
								{
									str=str.Replace(";", "");
								}
								
								tempArticle.title = str;
							}
							if (tempArray[x].SelectSingleNode("link") != null)
							{
								tempArticle.link = tempArray[x].SelectSingleNode("link").InnerText;
							}
							if (tempArray[x].SelectSingleNode("description") != null)
							{
								tempArticle.description = tempArray[x].SelectSingleNode("description").InnerText;
							}
							if (tempArray[x].SelectSingleNode("category") != null)
							{
								tempArticle.category = tempArray[x].SelectSingleNode("category").InnerText;
							}
							
							if (tempArticle.category != "Lords" && tempArticle.category != "Commons")
							{								
								articles.Add(tempArticle);
							}
						}
					} catch  {}
				}
				
				articlesFeedThree = articles.OrderBy(a => a.title).ToList();
			});
		}
		
		/// <summary>
		/// Called from tab handlers on the UI thread, and each await resumes there, so touching
		/// views and ListAdapter after it is allowed.
		/// </summary>
		async void Intermediary()
		{
			try {
				// Clearing the adapter empties the list at once, so rows from the previous tab are
				// not shown while loading.
				ListAdapter = null;
			} catch {}
			
			ProgressBar progressBar = (ProgressBar)FindViewById(Resource.Id.progressbar);
			progressBar.Visibility = ViewStates.Visible;
			TextView loadingText = FindViewById<TextView>(Resource.Id.loadingestimate);
			loadingText.Text = "Please wait...";
			
			// Stays 0 if the user left this tab before the load finished.
			int lengthfound = 0;
			// The tab this call loads; selectedFeed may change while the feed is awaited.
			int feed = selectedFeed;

			// All three tabs read the same feed and differ only in which loader, and so which
			// category filter, runs.
			string[] url = new string[1];

			// FEED ONE
			if (feed==0)
			{			
				url[0] = "http://services.parliament.uk/bills/AllBills.rss";
				await FeedsLoadFeedOne(url);
				// Bound only if this tab is still selected, so a slow load cannot overwrite the
				// list of a tab chosen later.
				if (selectedFeed==0)
				{
					ListAdapter = new FeedAdapter(this, articlesFeedOne);
					lengthfound = articlesFeedOne.Count;
				}
			}
			
			// FEED TWO
			if (feed==1)
			{			
				url[0] = "http://services.parliament.uk/bills/AllBills.rss";
				await FeedsLoadFeedTwo(url);
				if (selectedFeed==1)
				{
					ListAdapter = new FeedAdapter(this, articlesFeedTwo);
					lengthfound = articlesFeedTwo.Count;
				}
			}

			// FEED THREE
			if (feed==2)
			{			
				url[0] = "http://services.parliament.uk/bills/AllBills.rss";
				await FeedsLoadFeedThree(url);
				if (selectedFeed==2)
				{
					ListAdapter = new FeedAdapter(this, articlesFeedThree);
					lengthfound = articlesFeedThree.Count;
				}
			}
	

			// When the tab changed during loading, the newer tab's load shows its own progress and count.
			if (selectedFeed != feed) return;
			// The count is the number of rows shown; for example, 12 Lords bills give "Found: 12".
			progressBar.Visibility = ViewStates.Gone;
			loadingText.Text = "Found: " + lengthfound.ToString() + " (tap Bill title for more information)";
		}

		/// <summary>
		/// position indexes the current tab's list, which matches the rows only when the adapter
		/// was built from that same list.
		/// </summary>
		protected override void OnListItemClick(ListView l, View v, int position, long id) 
		{
			try {
				Article a = null;
				if (selectedFeed==0)
				{
					// The list may not be loaded yet or belong to another tab; any failure is
					// swallowed by the catch.
					a = articlesFeedOne[position];
				}
				if (selectedFeed==1)
				{
					a = articlesFeedTwo[position];
				}
				if (selectedFeed==2)
				{
					a = articlesFeedThree[position];
				}

				Toast.MakeText (this, a.title, ToastLength.Short).Show ();

				// show the link in a webview
				var uri = Android.Net.Uri.Parse(a.link);
				// ActionView lets the system pick an app that can open the URI.
				var intent = new Intent(Intent.ActionView, uri);
				StartActivity(intent);
			} catch {}
		}
	}
}
