/*
 * Feeds a list of articles to an Android list view, reporting its size and items by position and
 * filling each row's three text fields with title, description and date-and-source.
 */
using System.Collections.Generic;


using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;


namespace UKLegalNews
{
	class NewsFeedAdapter : BaseAdapter<Article>
	{
		List<Article> items;
		Activity context;
		public NewsFeedAdapter(Activity context, List<Article> items)
		{
			this.context = context;
			this.items = items;
		}
		public override long GetItemId(int position)
		{
			// The position doubles as the id, so ids shift when the list changes.
			return position;
		}
		public override Article this[int position]
		{
			get { return items[position]; }
		}
		public override int Count
		{
			get { return items.Count; }
		}
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			var item = items[position];
			View view = convertView;
			// A recycled row is reused, and a new one is inflated only when none is passed in.
			if (view == null) view = context.LayoutInflater.Inflate(Resource.Layout.CustomView2, null);

			view.FindViewById<TextView>(Resource.Id.Text1).Text = item.title;
			view.FindViewById<TextView>(Resource.Id.Text2).Text = item.description;
			view.FindViewById<TextView>(Resource.Id.Text3).Text = item.dateAndSource;
			return view;

		}
	}
}
