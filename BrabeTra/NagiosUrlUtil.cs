using System.Collections.Generic;

namespace BrabeTra
{
	public class NagiosUrlUtil
	{
		private static List<string> recentlyOpenUrls = new List<string>();

		public static void AddRecentlyOpenUrl(string p)
		{
			recentlyOpenUrls.Remove(p);
			recentlyOpenUrls.Insert(0, p);
		}
		
		/// <summary>
		/// The URLs given to AddRecentlyOpenUrl, most recent first, each once.
		/// </summary>
		public static IList<string> GetRecentlyOpenUrls()
		{
		
			IList<string> urls = new List<string>(recentlyOpenUrls);
			return urls;
		}
	}
}
