namespace SolleVia
{
	partial class ExplorerControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.TreeView hostsTreeView;
		private System.Windows.Forms.ListView servicesListView;
		private System.Windows.Forms.ColumnHeader nameColumnHeader;
		private System.Windows.Forms.ColumnHeader statusColumnHeader;
		private System.Windows.Forms.ColumnHeader lastCheckColumnHeader;
		private System.Windows.Forms.ColumnHeader attemptColumnHeader;
		private System.Windows.Forms.ColumnHeader informationColumnHeader;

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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.hostsTreeView = new System.Windows.Forms.TreeView();
			this.servicesListView = new System.Windows.Forms.ListView();
			this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.statusColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.lastCheckColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.attemptColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.informationColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.SuspendLayout();
			//
			// splitContainer
			//
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Location = new System.Drawing.Point(0, 0);
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Panel1.Controls.Add(this.hostsTreeView);
			this.splitContainer.Panel2.Controls.Add(this.servicesListView);
			this.splitContainer.Size = new System.Drawing.Size(600, 400);
			this.splitContainer.SplitterDistance = 180;
			this.splitContainer.TabIndex = 0;
			//
			// hostsTreeView
			//
			this.hostsTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hostsTreeView.HideSelection = false;
			this.hostsTreeView.Location = new System.Drawing.Point(0, 0);
			this.hostsTreeView.Name = "hostsTreeView";
			this.hostsTreeView.Size = new System.Drawing.Size(180, 400);
			this.hostsTreeView.TabIndex = 0;
			this.hostsTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.hostsTreeView_AfterSelect);
			//
			// servicesListView
			//
			this.servicesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.nameColumnHeader,
			this.statusColumnHeader,
			this.lastCheckColumnHeader,
			this.attemptColumnHeader,
			this.informationColumnHeader});
			this.servicesListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.servicesListView.FullRowSelect = true;
			this.servicesListView.Location = new System.Drawing.Point(0, 0);
			this.servicesListView.Name = "servicesListView";
			this.servicesListView.Size = new System.Drawing.Size(416, 400);
			this.servicesListView.TabIndex = 0;
			this.servicesListView.View = System.Windows.Forms.View.Details;
			//
			// column headers
			//
			this.nameColumnHeader.Text = "Service";
			this.nameColumnHeader.Width = 100;
			this.statusColumnHeader.Text = "Status";
			this.statusColumnHeader.Width = 80;
			this.lastCheckColumnHeader.Text = "Last check";
			this.lastCheckColumnHeader.Width = 140;
			this.attemptColumnHeader.Text = "Attempt";
			this.attemptColumnHeader.Width = 60;
			this.informationColumnHeader.Text = "Information";
			this.informationColumnHeader.Width = 300;
			//
			// ExplorerControl
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer);
			this.Name = "ExplorerControl";
			this.Size = new System.Drawing.Size(600, 400);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
