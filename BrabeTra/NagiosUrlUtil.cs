using System.Collections.Generic;

namespace BrabeTra
{
	public class NagiosUrlUtil
	{
		private static List<string> recentlyOpenUrls = new List<string>();

		public static void AddRecentlyOpenUrl(string url)
		{
			recentlyOpenUrls.Remove(url);
			recentlyOpenUrls.Insert(0, url);
		}
		
		/// <summary>
		/// The URLs given to AddRecentlyOpenUrl, most recent first, each once.
		/// </summary>
		public static IList<string> GetRecentlyOpenUrls()
		{
			return new List<string>(recentlyOpenUrls);
		}
	}
}
