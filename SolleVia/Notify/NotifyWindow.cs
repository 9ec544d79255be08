/*
 * Shows a borderless, topmost popup that grows open, waits, shrinks and then closes itself. Notify
 * places the window (through Manager when one is set) and starts growingTimer. That timer adds 3
 * pixels per tick, then holdingTimer fires once and hands over to shrinkingTimer, which takes 3
 * pixels off per tick and closes the form at zero. Each timer disables itself before the next one
 * starts. Painting draws a gradient, the text and a border at the current size.
 */
namespace SolleVia.Notify
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	
	public partial class NotifyWindow : Form
	{
		public GrowingStyle Style = GrowingStyle.FromBottomToTop;
		/// <summary>
		/// Optional; when it is null, Notify opens the window at a fixed 100 from the top and 150
		/// from the left, with Style left as set.
		/// </summary>
		public NotifyWindowManager Manager;
		public enum GrowingStyle { FromBottomToTop, FromTopToBottom, FromLeftToRight, FromRightToLeft }
		/// <summary>
		/// Target size of the animated axis; it also bounds the text rectangle in
		/// OnPaintBackground.
		/// </summary>
		public int FinalHeight = 100;
		public int FinalWidth = 150;

		public NotifyWindow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The size is set to zero again after Show, and only the axis that doesn't animate gets
		/// its final size, so a vertical style starts as a strip FinalWidth wide and zero high.
		/// </summary>
		public void Notify()
		{
			this.Height = 0;
			this.Width = 0;

			if (Manager != null)
			{
				this.Top = Manager.GetTop(this);
				this.Left = Manager.GetLeft(this);
				this.Style = Manager.Style;
			}
			else
			{
				this.Top = 100;
				this.Left = 150;
			}

			this.Show();

			this.Height = 0;
			this.Width = 0;

			if (Style == GrowingStyle.FromBottomToTop || Style == GrowingStyle.FromTopToBottom)
				this.Width = FinalWidth;
			else if (Style == GrowingStyle.FromLeftToRight || Style == GrowingStyle.FromRightToLeft)
				this.Height = FinalHeight;

			this.growingTimer.Enabled = true;
		}

		/// <summary>
		/// The timer is stopped first and only restarted while the final size isn't reached, so it
		/// stops by itself once the hold has begun.
		/// </summary>
		private void growingTimer_Tick(object sender, EventArgs e)
		{
			growingTimer.Enabled = false;

			int value = 0;
			int final = 0;

			if (Style == GrowingStyle.FromBottomToTop || Style == GrowingStyle.FromTopToBottom)
			{
				value = this.Height + 3;
				final = FinalHeight;
			}
			else if (Style == GrowingStyle.FromLeftToRight || Style == GrowingStyle.FromRightToLeft)
			{
				value = this.Width + 3;
				final = FinalWidth;
			}
			
			// The last step is clamped to the final size, and growing ends here by starting the
			// hold. With FinalHeight 100 the sizes run 3, 6 ... 99, then 102 is clamped to 100; a
			// final size of 150 is reached exactly and holds too.
			if (value >= final)
			{
				value = final;
				holdingTimer.Enabled = true;
			}

			if (Style == GrowingStyle.FromBottomToTop || Style == GrowingStyle.FromTopToBottom)
			{
				// The top edge moves up by the growth so the bottom edge stays put; Top 500 with
				// Height 6 growing to 9 gives Top 497.
				if (Style == GrowingStyle.FromBottomToTop)
					this.Top -= value - this.Height;
				this.Height = value;
			}
			else if (Style == GrowingStyle.FromLeftToRight || Style == GrowingStyle.FromRightToLeft)
			{
				if (Style == GrowingStyle.FromRightToLeft)
					this.Left -= value - this.Width;
				this.Width = value;
			}
			
			this.Invalidate();

			if (value < final)
				growingTimer.Enabled = true;
		}

		/// <summary>
		/// Runs once, so the hold lasts one interval of this timer.
		/// </summary>
		private void holdingTimer_Tick(object sender, EventArgs e)
		{
			holdingTimer.Enabled = false;
			shrinkingTimer.Enabled = true;
		}

		/// <summary>
		/// From a height of 100 the sizes run 97, 94 ... 1; then -2 closes the form.
		/// </summary>
		private void shrinkingTimer_Tick(object sender, EventArgs e)
		{
			shrinkingTimer.Enabled = false;

			int value = 0;

			if (Style == GrowingStyle.FromBottomToTop || Style == GrowingStyle.FromTopToBottom)
				value = this.Height - 3;
			else if (Style == GrowingStyle.FromLeftToRight || Style == GrowingStyle.FromRightToLeft)
				value = this.Width - 3;

			if (value <= 0)
			{
				value = 0;
				this.Close();
				return;
			}
			else
			{
				if (Style == GrowingStyle.FromBottomToTop || Style == GrowingStyle.FromTopToBottom)
				{
					// Here value is below Height, so Top increases and the bottom edge again stays
					// fixed.
					if (Style == GrowingStyle.FromBottomToTop)
						this.Top -= value - this.Height;
					this.Height = value;
				}
				else if (Style == GrowingStyle.FromLeftToRight || Style == GrowingStyle.FromRightToLeft)
				{
					if (Style == GrowingStyle.FromRightToLeft)
						this.Left -= value - this.Width;
					this.Width = value;
				}
			}

			this.Invalidate();
			shrinkingTimer.Enabled = true;
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			Rectangle rectAll = new Rectangle(new Point(0, 0), new Size(this.Width, this.Height));
			LinearGradientMode mode = LinearGradientMode.Vertical;

			LinearGradientBrush brush = new LinearGradientBrush(rectAll, Color.White, this.BackColor, mode);
			g.FillRectangle(brush, rectAll);
			brush.Dispose();

			Font font = new Font("Verdana", 8);
			SolidBrush fontbrush = new SolidBrush(Color.Black);
			StringFormat format = new StringFormat();
			format.Alignment = StringAlignment.Center;
			format.LineAlignment = StringAlignment.Center;

			PointF point = new PointF(3,3);
			// The text is centred in the final size minus a 3-pixel margin on each side, not in
			// the current size, so its place in the window doesn't shift while the window resizes.
			SizeF size = new SizeF(FinalWidth - 6, FinalHeight - 6);
			RectangleF rect = new RectangleF(point, size);
			g.DrawString(this.Text, font, fontbrush, rect, format);
			font.Dispose();
			fontbrush.Dispose();
			format.Dispose();

			this.drawBorder(g);
		}

		/// <summary>
		/// The border uses the current size, so it follows the animation. Outer lines are light at
		/// top and left and dark at bottom and right, and inner lines are the other way round.
		/// </summary>
		protected virtual void drawBorder(Graphics graphics)
		{
			int height = this.Height;
			int width = this.Width;

			graphics.DrawRectangle(Pens.Silver, 2, 2, width - 4, height - 4);

			graphics.DrawLine(Pens.Silver, 0, 0, width, 0);
			graphics.DrawLine(Pens.White, 0, 1, width, 1);
			graphics.DrawLine(Pens.DarkGray, 3, 3, width - 4, 3);
			graphics.DrawLine(Pens.DimGray, 4, 4, width - 5, 4);

			graphics.DrawLine(Pens.Silver, 0, 0, 0, height);
			graphics.DrawLine(Pens.White, 1, 1, 1, height);
			graphics.DrawLine(Pens.DarkGray, 3, 3, 3, height - 4);
			graphics.DrawLine(Pens.DimGray, 4, 4, 4, height - 5);

			graphics.DrawLine(Pens.DarkGray, 1, height - 1, width - 1, height - 1);
			graphics.DrawLine(Pens.White, 3, height - 3, width - 3, height - 3);
			graphics.DrawLine(Pens.Silver, 4, height - 4, width - 4, height - 4);

			graphics.DrawLine(Pens.DarkGray, width - 1, 1, width - 1, height - 1);
			graphics.DrawLine(Pens.White, width - 3, 3, width - 3, height - 3);
			graphics.DrawLine(Pens.Silver, width - 4, 4, width - 4, height - 4);
		}
	}
}
