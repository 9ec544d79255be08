/*
 * Stacks notification windows along the right edge of the primary screen's working area. Showing a
 * window calls GetTop, which adds it to Windows; its index there is its slot. The window is
 * removed from the list when the form closes. Positions are computed only once, when the window is
 * shown.
 */
namespace SolleVia.Notify
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Drawing;


	public class NotifyWindowManager
	{
		public List<NotifyWindow> Windows = new List<NotifyWindow>();
		public NotifyWindow.GrowingStyle Style;

		public NotifyWindowManager(NotifyWindow.GrowingStyle style)
		{
			this.Style = style;
		}

		public void Notify(string text, Color backColor)
		{
			NotifyWindow notifyWindow = new NotifyWindow();
			notifyWindow.BackColor = backColor;
			notifyWindow.Text = text;
			notifyWindow.Manager = this;
			notifyWindow.Notify();
		}

		public int GetTop(NotifyWindow notifyWindow)
		{
			int position = Windows.IndexOf(notifyWindow);

			if (position == -1)
			{
				Windows.Add(notifyWindow);
				notifyWindow.FormClosed += new FormClosedEventHandler(OnCloseNotifyWindow);
				position = Windows.Count - 1;
			}

			// For the upward style this is where the bottom edge stays: with FinalHeight 100, slot
			// 0 grows up from the bottom of the working area and slot 1 from 100 above it.
			if (this.Style == NotifyWindow.GrowingStyle.FromTopToBottom)
				return position * notifyWindow.FinalHeight;
			else if (this.Style == NotifyWindow.GrowingStyle.FromBottomToTop)
				return Screen.PrimaryScreen.WorkingArea.Bottom - position * notifyWindow.FinalHeight;
			else
				return 0;
		}

		/// <summary>
		/// Notify calls GetTop first, so the window is normally already listed here.
		/// </summary>
		public int GetLeft(NotifyWindow notifyWindow)
		{
			int position = Windows.IndexOf(notifyWindow);

			if (position == -1)
			{
				position = Windows.Count;
				Windows.Add(notifyWindow);
			}

			if (this.Style == NotifyWindow.GrowingStyle.FromTopToBottom)
			{
				Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
				return workingArea.Right - notifyWindow.FinalWidth - 1;
			}
			else if (this.Style == NotifyWindow.GrowingStyle.FromBottomToTop)
				return Screen.PrimaryScreen.WorkingArea.Right - notifyWindow.FinalWidth - 1;
			else
				return 0;
		}

		private void OnCloseNotifyWindow(object sender, FormClosedEventArgs args)
		{
			Windows.Remove((NotifyWindow)sender);
		}
	}
}
