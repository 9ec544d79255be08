using System.Collections.Generic;

namespace BrabeTra
{
	public class NagiosUrlUtil
	{
		public static void AddRecentlyOpenUrl(string p)
		{
		}
		
		/// <summary>
		/// Always returns a single fixed URL; AddRecentlyOpenUrl stores nothing.
		/// </summary>
		public static IList<string> GetRecentlyOpenUrls()
		{
		
			IList<string> urls = new List<string>();
			urls.Add("http://monitor.example/cgi-bin/nagios2/statusmap.cgi?host=all");
			return urls;
		}
	}
}
