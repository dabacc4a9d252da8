/*
 * Data for one feed item, filled by the feed loaders and shown by the list adapter.
 */
using System;

namespace UKLegalNews
{
	class Article
	{
		public string title {get; set;}
		public string description {get; set;}
		public string updated {get; set;}
		public string category {get; set;}
		public string link {get; set;}
		public DateTime pubDate {get; set;}
		public string dateAndSource {get; set;}
	}
}
