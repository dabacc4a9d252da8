/*
 * Shows three RSS feeds of legal articles as action-bar tabs in a list. Swipes move between tabs,
 * and tapping an item opens its link with an ActionView intent. Selecting a tab sets selectedFeed
 * and calls Intermediary, which fetches that tab's URLs on a background thread through one of
 * three loader methods. Each loader parses the items into Articles, sorts them newest first and
 * replaces its own list field. Intermediary binds a list to the ListView only if its tab is still
 * selected when the fetch ends, and selectedFeed is the shared state read by tabs, gestures,
 * Intermediary and item clicks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.IO;
using System.Globalization;
using System.Threading.Tasks;
using System.Xml;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Net;
using Android.Gms.Ads;

namespace UKLegalNews
{
	/// <summary>
	/// Portrait is locked and MainLauncher is false, so this screen is reached from another
	/// activity such as the options menu's targets.
	/// </summary>
	[Activity (Label = "UK Legal News", Theme="@android:style/Theme.Holo.Light", MainLauncher = false, ScreenOrientation=Android.Content.PM.ScreenOrientation.Portrait, Icon="@drawable/main_icon_2")]           
	public class News: ListActivity
	{
		private const string AdmobID = "ADMOB_AD_UNIT_ID";

		private Android.Views.GestureDetector _gestureDetector;
		private GestureListener _gestureListener;

		/// <summary>
		/// Index of the current tab, from 0 to 2; it matches the order in which the tabs are added
		/// and selects which of the three lists is shown and clicked.
		/// </summary>
		private int selectedFeed;

		private List<Article> articlesFeedOne;
		private List<Article> articlesFeedTwo;
		private List<Article> articlesFeedThree;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView(Resource.Layout.Articles);

			//Admob
			var adView = new AdView(this);
			// The ad view is built in code and appended to linearLayout1 after the layout's
			// existing children.
			adView.AdSize = AdSize.SmartBanner;
			adView.AdUnitId = AdmobID;

			var adParams = new AdRequest.Builder();
			adView.LoadAd(adParams.Build());

			var layout = FindViewById<LinearLayout>(Resource.Id.linearLayout1);
			layout.AddView (adView);
			//Admob

			//Gesture listener
			_gestureListener = new GestureListener();
			// Both handlers only move the tab selection; the resulting TabSelected event does the
			// loading.
			_gestureListener.LeftEvent += GestureLeft;
			_gestureListener.RightEvent += GestureRight;
				
			_gestureDetector = new Android.Views.GestureDetector(this, _gestureListener);
			//Gesture listener

			//Tab code
			this.ActionBar.NavigationMode = ActionBarNavigationMode.Tabs;

			var tab1 = this.ActionBar.NewTab();
			tab1.SetText("News");
			tab1.TabSelected += delegate(object sender, ActionBar.TabEventArgs args) {

				selectedFeed = 0;
				Toast.MakeText(this, "Fetching legal news articles", ToastLength.Short).Show();
				Intermediary();		
			};

			var tab2 = this.ActionBar.NewTab();
			tab2.SetText("Reports");
			tab2.TabSelected += delegate {

				selectedFeed = 1;
				Toast.MakeText(this, "Fetching legal reports", ToastLength.Short).Show();
				Intermediary();		
			};

			var tab3 = this.ActionBar.NewTab();
			tab3.SetText("SDT & SRA");
			tab3.TabSelected += delegate(object sender, ActionBar.TabEventArgs args) {

				selectedFeed = 2;
				Toast.MakeText(this, "Fetching SDT and SRA articles", ToastLength.Short).Show();
				Intermediary();		
			};
				
			// Adding the first tab to an empty action bar makes it the selected tab, which fires
			// tab1's TabSelected and starts the first News load.
			this.ActionBar.AddTab(tab1);
			this.ActionBar.AddTab(tab2);
			this.ActionBar.AddTab(tab3);
			//Tab code

		}

		/// <summary>
		/// Steps to the next tab, stopping at index 2. SetSelectedNavigationItem raises that tab's
		/// TabSelected, which sets selectedFeed again and starts its load.
		/// </summary>
		private void GestureLeft()
		{
			if(selectedFeed!=2)
			{
				selectedFeed++;
				ActionBar.SetSelectedNavigationItem(selectedFeed);
			}
		}

		/// <summary>
		/// Steps to the previous tab, stopping at index 0, with the same reload through
		/// TabSelected.
		/// </summary>
		private void GestureRight()
		{
			if(selectedFeed!=0)
			{
				selectedFeed--;
				ActionBar.SetSelectedNavigationItem(selectedFeed);
			}
		}

		public override bool DispatchTouchEvent (MotionEvent ev)
		{
			// propagate the events to GestureListener
			_gestureDetector.OnTouchEvent(ev);
			// The detector's result is ignored, so the gesture never consumes the touch and the
			// list still scrolls and takes clicks normally.
			return base.DispatchTouchEvent (ev);
		}

		public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
		{
			base.OnCreateOptionsMenu(menu);
			this.MenuInflater.Inflate(Resource.Menu.menu, menu);
			// Item ids 0, 1 and 2 are the values OnOptionsItemSelected switches on.
			menu.Add(0, 0, 0, "Home");
			menu.Add(1, 1, 1, "Bills");
			menu.Add(2, 2, 2, "About this app");

			return true;
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch(item.ItemId)
			{
			case 0:
				StartActivity(typeof(MainActivity));
				return(true);
			case 1:
				StartActivity(typeof(Bills));
				return(true);
			case 2:
				AlertDialog.Builder dialog = new AlertDialog.Builder(this);
				AlertDialog alert = dialog.Create();
				alert.SetTitle("About UK Legal News");
				alert.SetMessage("Legal News, Parliament Bills, Reports and more from around the UK.\n\nPublished by Northvale Apps\nhttp://www.northvale.example\ncontact@northvale.example");
				// The handler does nothing; pressing the button just closes the dialog.
				alert.SetButton("Ok", delegate(object s, DialogClickEventArgs ev)
					{
					});
				alert.Show();
				return(true);
			default:
				return base.OnOptionsItemSelected(item);
			}
		}
			
		private async Task FeedsLoadFeedOne(string[] arrayURL)
		{

			// Parsing and network calls run on a thread-pool thread; the list field it writes is
			// read by Intermediary only after the await resumes on the UI thread.
			await Task.Run(()=>{

				// Each load fills its own list and only then replaces the field, so returning to a
				// tab refetches rather than appending to old results, even while an older load of
				// it is still running.
				List<Article> articles = new List<Article>();

				foreach (string url in arrayURL)
				{

					try {

						// Each URL has its own try, so a failed request or parse drops only that
						// URL's items and the remaining URLs are still read.
						WebRequest request = WebRequest.Create (url);
						using WebResponse response = request.GetResponse();
						using Stream responseStream = response.GetResponseStream();
						XmlDocument xmlDoc = new XmlDocument();
						// With no resolver the loader does not fetch external DTDs or entities
						// named in the feed.
						xmlDoc.XmlResolver = null;

						xmlDoc.Load(responseStream);

						XmlNamespaceManager nsManager = new XmlNamespaceManager(xmlDoc.NameTable);
						nsManager.AddNamespace("dc", xmlDoc.DocumentElement.GetNamespaceOfPrefix("dc"));
						nsManager.AddNamespace("content", xmlDoc.DocumentElement.GetNamespaceOfPrefix("content"));

						// Only item elements under an rss root's channel match; a feed with
						// another root yields an empty list, and that URL then adds nothing.
						XmlNodeList RssContent = xmlDoc.SelectNodes("rss/channel/item");

						// At most 300 items are read per URL. For a shorter feed RssContent[i] is
						// null once i passes the end, so the next SelectSingleNode call throws and
						// the catch ends that URL with the items already added.
						for (int i = 0; i < 300; ++i)
						{
							Article article = new Article();

							if(RssContent[i].SelectSingleNode("title")!=null)
							{
								string title = RssContent[i].SelectSingleNode("title").InnerText;

								// Entity text is stripped in order. For example, raw text
								// "Tom&apos;s" becomes "Tom&';s", then "Tom';s", then "Tom's". Any
								// other "&" or ";" in a title is also removed.
								if(title.Contains("apos")) {title=title.Replace("apos", "'");}
								if(title.Contains("&")) {title=title.Replace("&", "");}
								if(title.Contains(";")) {title=title.Replace(";", "");}
								if(title.Contains("&#8211;")) {title=title.Replace("&#8211;", "");}
								if(title.Contains("&#8216;")) {title=title.Replace("&#8216;", "");}
								if(title.Contains("&#8217;")) {title=title.Replace("&#8217;", "");}
								if(title.Contains("&#8220;")) {title=title.Replace("&#8220;", "");}
								if(title.Contains("&#8221;")) {title=title.Replace("&#8221;", "");}
								if(title.Contains("&#8230;")) {title=title.Replace("&#8230;", "");}

								article.title = title;
							}

							if(RssContent[i].SelectSingleNode("link")!=null)
							{
								article.link = RssContent[i].SelectSingleNode("link").InnerText;
							}

							if(RssContent[i].SelectSingleNode("description")!=null)
							{
								string description = RssContent[i].SelectSingleNode("description").InnerText;

								// Numeric entity strings left as literal text in the description
								// are deleted, not turned into characters.
								if(description.Contains("&#8211;")) {description=description.Replace("&#8211;", "");}
								if(description.Contains("&#8216;")) {description=description.Replace("&#8216;", "");}
								if(description.Contains("&#8217;")) {description=description.Replace("&#8217;", "");}
								if(description.Contains("&#8220;")) {description=description.Replace("&#8220;", "");}
								if(description.Contains("&#8221;")) {description=description.Replace("&#8221;", "");}
								if(description.Contains("&#8230;")) {description=description.Replace("&#8230;", "");}

								article.description = description;
							}

							if(RssContent[i].SelectSingleNode("category")!=null)
							{
								article.category = RssContent[i].SelectSingleNode("category").InnerText;
							}

							if(RssContent[i].SelectSingleNode("pubDate")!=null)
							{
								// pubDate is read as an English date, whatever the device's culture.
								// Convert.ToDateTime throws if it cannot be parsed. That ends
								// this URL's items early through the catch, keeping those before
								// it.
								article.pubDate = Convert.ToDateTime(RssContent[i].SelectSingleNode("pubDate").InnerText, CultureInfo.InvariantCulture);
								// dateAndSource reads as the short day name, day, month and year,
								// then " @" and the 24-hour time; the other two feeds use a space
								// instead of " @".
								string day = article.pubDate.ToString("ddd, d MMM yyyy");
								string time = article.pubDate.ToString("HH:mm");
								article.dateAndSource = day + " @"+time;
							}

							articles.Add(article);
						}

					}
					catch
					{
						//nothing
					}

				}

				// OrderByDescending is stable, so items from both URLs are merged newest first and
				// items with equal dates keep their fetch order.
				articlesFeedOne = articles.OrderByDescending(a=>a.pubDate).ToList();

			});

		}

		/// <summary>
		/// Same steps as FeedsLoadFeedOne for the Reports tab, with a cap of 100 items per URL.
		/// Titles get only the "apos", "&amp;" and ";" cleanup, and descriptions are left as read.
		/// </summary>
		private async Task FeedsLoadFeedTwo(string[] arrayURL)
		{

			await Task.Run(()=>{

				List<Article> articles = new List<Article>();

				foreach (string url in arrayURL)
				{

					try {

						WebRequest request = WebRequest.Create (url);
						using WebResponse response = request.GetResponse();
						using Stream responseStream = response.GetResponseStream();
						XmlDocument xmlDoc = new XmlDocument();
						xmlDoc.XmlResolver = null;

						xmlDoc.Load(responseStream);

						XmlNamespaceManager nsManager = new XmlNamespaceManager(xmlDoc.NameTable);
						nsManager.AddNamespace("dc", xmlDoc.DocumentElement.GetNamespaceOfPrefix("dc"));
						nsManager.AddNamespace("content", xmlDoc.DocumentElement.GetNamespaceOfPrefix("content"));

						XmlNodeList RssContent = xmlDoc.SelectNodes("rss/channel/item");

						// Up to 100 items; a shorter feed ends in the catch once RssContent[i] is
						// null.
						for (int i = 0; i < 100; ++i)
						{
							Article article = new Article();

							if(RssContent[i].SelectSingleNode("title")!=null)
							{
								string title = RssContent[i].SelectSingleNode("title").InnerText;

								if(title.Contains("apos")) {title=title.Replace("apos", "'");}
								if(title.Contains("&")) {title=title.Replace("&", "");}
								if(title.Contains(";")) {title=title.Replace(";", "");}

								article.title = title;
							}

							if(RssContent[i].SelectSingleNode("link")!=null)
							{
								article.link = RssContent[i].SelectSingleNode("link").InnerText;
							}

							if(RssContent[i].SelectSingleNode("description")!=null)
							{
								article.description = RssContent[i].SelectSingleNode("description").InnerText;
							}

							if(RssContent[i].SelectSingleNode("category")!=null)
							{
								article.category = RssContent[i].SelectSingleNode("category").InnerText;
							}

							if(RssContent[i].SelectSingleNode("pubDate")!=null)
							{
								article.pubDate = Convert.ToDateTime(RssContent[i].SelectSingleNode("pubDate").InnerText, CultureInfo.InvariantCulture);
								string day = article.pubDate.ToString("ddd, d MMM yyyy");
								string time = article.pubDate.ToString("HH:mm");
								article.dateAndSource = day + " "+time;
							}

							articles.Add(article);
						}

					}
					catch
					{
						//nothing
					}

				}

				articlesFeedTwo = articles.OrderByDescending(a=>a.pubDate).ToList();

			});

		}

		/// <summary>
		/// Same steps as FeedsLoadFeedTwo for the SDT and SRA tab, storing into articlesFeedThree.
		/// </summary>
		private async Task FeedsLoadFeedThree(string[] arrayURL)
		{

			await Task.Run(()=>{

				List<Article> articles = new List<Article>();

				foreach (string url in arrayURL)
				{

					try {

						WebRequest request = WebRequest.Create (url);
						using WebResponse response = request.GetResponse();
						using Stream responseStream = response.GetResponseStream();
						XmlDocument xmlDoc = new XmlDocument();
						xmlDoc.XmlResolver = null;

						xmlDoc.Load(responseStream);

						XmlNamespaceManager nsManager = new XmlNamespaceManager(xmlDoc.NameTable);
						nsManager.AddNamespace("dc", xmlDoc.DocumentElement.GetNamespaceOfPrefix("dc"));
						nsManager.AddNamespace("content", xmlDoc.DocumentElement.GetNamespaceOfPrefix("content"));

						XmlNodeList RssContent = xmlDoc.SelectNodes("rss/channel/item");

						// Up to 100 items; a shorter feed ends in the catch once RssContent[i] is
						// null.
						for (int i = 0; i < 100; ++i)
						{
							Article article = new Article();

							if(RssContent[i].SelectSingleNode("title")!=null)
							{
								string title = RssContent[i].SelectSingleNode("title").InnerText;

								if(title.Contains("apos")) {title=title.Replace("apos", "'");}
								if(title.Contains("&")) {title=title.Replace("&", "");}
								if(title.Contains(";")) {title=title.Replace(";", "");}

								article.title = title;
							}

							if(RssContent[i].SelectSingleNode("link")!=null)
							{
								article.link = RssContent[i].SelectSingleNode("link").InnerText;
							}

							if(RssContent[i].SelectSingleNode("description")!=null)
							{
								article.description = RssContent[i].SelectSingleNode("description").InnerText;
							}

							if(RssContent[i].SelectSingleNode("category")!=null)
							{
								article.category = RssContent[i].SelectSingleNode("category").InnerText;
							}

							if(RssContent[i].SelectSingleNode("pubDate")!=null)
							{
								article.pubDate = Convert.ToDateTime(RssContent[i].SelectSingleNode("pubDate").InnerText, CultureInfo.InvariantCulture);
								string day = article.pubDate.ToString("ddd, d MMM yyyy");
								string time = article.pubDate.ToString("HH:mm");
								article.dateAndSource = day + " "+time;
							}

							articles.Add(article);
						}

					}
					catch
					{
						//nothing
					}

				}

				articlesFeedThree = articles.OrderByDescending(a=>a.pubDate).ToList();

			});

		}

		/// <summary>
		/// Runs on each tab selection. It clears the list, shows the progress bar, loads the
		/// captured tab's feed and then shows its list and item count. Being async void, it returns
		/// to the caller at the first await, so loads for different tabs can overlap.
		/// </summary>
		private async void Intermediary()
		{
			try
			{
				// Clearing the adapter empties the list at once, so old articles are not shown or
				// clicked while a new fetch runs.
				ListAdapter = null;
			}
			catch
			{
				//nothing
			}
				
			ProgressBar progbar = (ProgressBar)FindViewById(Resource.Id.progressBar1);
			progbar.Visibility = ViewStates.Visible;
			TextView info = FindViewById<TextView>(Resource.Id.textView3);
			info.Text = "Please wait...";

			int itemCount = 0;
			// The tab this call loads; selectedFeed may change while the fetch is awaited.
			int feed = selectedFeed;

			// Each array's length equals the number of URLs assigned to it below, as the loaders
			// visit every element.
			var arrayURLOne = new string[2];
			var arrayURLTwo = new string[1];
			var arrayURLThree = new string[1];

			//LEGAL NEWS
			if(feed==0)
			{
				arrayURLOne[0] = "http://www.lawgazette.co.uk/XmlServers/navsectionRSS.aspx?navsectioncode=17";
				arrayURLOne[1] = "http://feeds.feedburner.com/CurrentAwareness";

				await FeedsLoadFeedOne(arrayURLOne);

				// The live selectedFeed is checked, not feed, so a load that finishes after the
				// user has moved on does not replace the newer tab's list.
				if(selectedFeed==0)
				{
					ListAdapter = new NewsFeedAdapter (this, articlesFeedOne);
					itemCount = articlesFeedOne.Count;
				}
			}
			//LEGAL NEWS

			//LEGAL REPORTS
			if(feed==1)
			{
				arrayURLTwo[0] = "http://www.lawgazette.co.uk/XmlServers/navsectionRSS.aspx?navsectioncode=32";

				await FeedsLoadFeedTwo(arrayURLTwo);

				if(selectedFeed==1)
				{
					ListAdapter = new NewsFeedAdapter (this, articlesFeedTwo);
					itemCount = articlesFeedTwo.Count;
				}
			}
			//LEGAL REPORTS

			//SDT & SRA
			if(feed==2)
			{
				arrayURLThree[0] = "http://www.lawgazette.co.uk/XmlServers/navsectionRSS.aspx?navsectioncode=6391";

				await FeedsLoadFeedThree(arrayURLThree);

				if(selectedFeed==2)
				{
					ListAdapter = new NewsFeedAdapter (this, articlesFeedThree);
					itemCount = articlesFeedThree.Count;
				}
			}
			//SDT & SRA

			// If the tab changed during the fetch, the newer tab's load shows its own progress and count.
			if(selectedFeed!=feed) return;
			progbar.Visibility = ViewStates.Gone;
			// The count is the merged list's size across all of the tab's URLs, including articles
			// whose fields were missing.
			info.Text = "Found: "+itemCount +" (tap title for full article)";
		}

		/// <summary>
		/// position indexes into the list of the selected tab. A tap on a missing entry, a null
		/// list or a link that cannot be parsed or opened ends in the catch with nothing shown.
		/// </summary>
		protected override void OnListItemClick (ListView l, View v, int position, long id)
		{

			try
			{
				// The checks below pick the list of the selected tab, whose order matches the adapter
				// the list was built from.
				Article article = null;
				// Each check assigns only when its index matches, so an index outside 0 to 2
				// leaves article null and the catch swallows the error.
				if(selectedFeed==0) {article = articlesFeedOne[position];}
				if(selectedFeed==1) {article = articlesFeedTwo[position];}
				if(selectedFeed==2) {article = articlesFeedThree[position];}

				Toast.MakeText(this,article.title, ToastLength.Short).Show();
				Android.Net.Uri url = Android.Net.Uri.Parse(article.link);
				Intent intent = new Intent(Intent.ActionView, url);
				// ActionView hands the link to whatever app handles that URI, usually a browser.
				StartActivity(intent);
			}
			catch
			{
				//nothing
			}

		}
			
	}
}
