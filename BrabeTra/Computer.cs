/*
 * Holds one monitored host: its address, alias, parent hosts, services and a three-slot count of
 * services per state, indexed by OK, WARNING and CRITICAL. AddStatus fills the counts from text,
 * StatusColor blends them into a color, and the Status setter keeps the replaced array so
 * HasStatusChanged can compare. Comparer orders hosts by Host text.
 */
using System;
using System.Collections.Generic;
using Lassalle.Flow;
using System.Drawing;
using System.Collections;

namespace BrabeTra
{
	public class Computer
	{
		public string Ip;
		public string Alias;
		public string State;
		public Node Node;
		public static int OK = 0;
		public static int CRITICAL = 2;
		public static int WARNING = 1;
		public IList<Service> Services = new List<Service>();
		public IList<string> ParentHosts = new List<string>();
		public string Host = "";
		public int[] PreviousStatus = new int[3];
		private int[] status = new int[3];
		public int[] Status
		{
			get
			{
				return status;
			}
			set
			{
				// Only the array reference moves here, so a change is seen only when a new array
				// is assigned; AddStatus writes into the current array in place and leaves
				// PreviousStatus as it was.
				PreviousStatus = status;
				status = value;
			}
		}

		public bool HasStatusChanged
		{
			get
			{
				for (int i = 0; i < PreviousStatus.Length; i++)
				{
					if (PreviousStatus[i] != Status[i])
					{
						return true;
					}
				}
				return false;
			}
		}
		
		public void AddParentHost(string parentHost)
		{
			ParentHosts.Add(parentHost.Trim());
		}
		
		public void AddParentHosts(string parentHosts)
		{
			// This exact root-host text adds no parent.
			if (parentHosts == "None (This is a root host)")
			{
				return;
			}
			// For example "a, b" splits into "a" and " b", and AddParentHost trims the second to
			// "b".
			string[] hosts = parentHosts.Split(",".ToCharArray());
			foreach (string host in hosts)
			{
				AddParentHost(host);
			}
		}
		
		public void AddStatus(string status)
		{
			// Expects parts like "3 ok - 1 critical": each part is a count and a state word, empty
			// parts are skipped and parts with any other state word change nothing.
			foreach (string item in status.Split('-'))
			{
				string st = item.Trim();
				if (st != "")
				{
					string[] states = st.Split(' ');
					if (states[1] == "ok")
					{
						Status[Computer.OK] = int.Parse(states[0]);
					}
					else if (states[1] == "warning")
					{
						Status[WARNING] = int.Parse(states[0]);
					}
					else if (states[1] == "critical")
					{
						Status[Computer.CRITICAL] = int.Parse(states[0]);
					}
				}
			}
		}
		
		
		public Color StatusColor
		{
			get
			{
				int total = Status[CRITICAL];
				total += Status[OK];
				total += Status[WARNING];
				if (total == 0)
				{
					return Color.White;
				}
				else
				{
					// Integer division: ok 2, warning 1, critical 1 gives total 4, red 63+63=126,
					// green 127+26=153, so the color is (126,153,0).
					int red = 255 * Status[CRITICAL] / total;
					red += 255 * Status[WARNING] / total;
					int green = 255 * Status[OK] / total;
					green += 106 * Status[WARNING] / total;
					int blue = 0;
					return Color.FromArgb(red, green, blue);
				}
			}
		}
		
		public class Comparer : IComparer<Computer>
		{
			#region IComparer<Computer> Members
			
			/// <summary>
			/// A null x or x.Host sorts first, and is checked before y.
			/// </summary>
			public int Compare(Computer x, Computer y)
			{
				if (x == null ||x.Host == null)
				{
					return -1;
				}
				
				if (y == null || y.Host == null)
				{
					return 1;
				}
 				return x.Host.CompareTo(y.Host);
			}

 			#endregion
		}
		
		/// <summary>
		/// A non-Service argument throws InvalidCastException.
		/// </summary>
		public void AddService(object service)
		{
			Services.Add((Service)service);
		}
	}
}
