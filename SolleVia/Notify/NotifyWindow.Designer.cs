namespace SolleVia.Notify
{
	partial class NotifyWindow
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Timer growingTimer;
		private System.Windows.Forms.Timer holdingTimer;
		private System.Windows.Forms.Timer shrinkingTimer;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.growingTimer = new System.Windows.Forms.Timer(this.components);
			this.holdingTimer = new System.Windows.Forms.Timer(this.components);
			this.shrinkingTimer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			//
			// growingTimer
			//
			this.growingTimer.Interval = 25;
			this.growingTimer.Tick += new System.EventHandler(this.growingTimer_Tick);
			//
			// holdingTimer
			//
			this.holdingTimer.Interval = 2000;
			this.holdingTimer.Tick += new System.EventHandler(this.holdingTimer_Tick);
			//
			// shrinkingTimer
			//
			this.shrinkingTimer.Interval = 25;
			this.shrinkingTimer.Tick += new System.EventHandler(this.shrinkingTimer_Tick);
			//
			// NotifyWindow
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(0, 0);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NotifyWindow";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "NotifyWindow";
			this.TopMost = true;
			this.ResumeLayout(false);
		}

		#endregion
	}
}
