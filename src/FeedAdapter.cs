/*
 * Adapts a list of articles to a ListView, one row per article showing its title and description.
 * The list is held by reference, not copied, so Count and rows follow that list, and row ids are
 * just positions. GetView reuses a recycled row view when given one and otherwise inflates
 * FeedListItem.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace UKLegalNews {
	class FeedAdapter : BaseAdapter<Article> {
		List<Article> items;
		Activity context;
		public FeedAdapter(Activity context, List<Article> items)
		{
			this.context = context;
			this.items = items;
		}
		public override long GetItemId(int position)
		{
			return position;
		}
		public override Article this[int position] 
		{
			get 
			{ 
				return items[position]; 
			}
		}
		public override int Count 
		{
			get { return items.Count; }
		}
		public override View GetView(int position, View convertView, ViewGroup parent) 
		{
			Article item = items[position];
			View view = convertView;
			if (view == null) 
				view = context.LayoutInflater.Inflate(Resource.Layout.FeedListItem, null);
			view.FindViewById<TextView>(Resource.Id.Text1).Text = item.title;
			view.FindViewById<TextView>(Resource.Id.Text2).Text = item.description;

			return view;
		}
	}
}
