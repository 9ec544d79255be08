/*
 * Holds one service check result of a host; SetLastCheck turns timestamp text into LastCheck.
 */
using System;

namespace BrabeTra
{
	public class Service
	{
		public string Name;
		public string Status;
		public DateTime LastCheck;
		public string Attempt;
		public string Information;
		
		public void SetLastCheck(string lastCheck)
		{
			System.Globalization.DateTimeFormatInfo fmt = new System.Globalization.DateTimeFormatInfo();
			fmt.FullDateTimePattern = "yyyy-MM-dd HH:mm:ss";
			LastCheck = DateTime.Parse(lastCheck, fmt);
		}
	}
}
