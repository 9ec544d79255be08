/*
 * Polls a monitoring server over HTTP and draws its hosts as a graph, each host linked under its
 * parent hosts, with a root node above the hosts that have no parent. Client_Load reads the server
 * URL and credentials and runs RefreshComputers once. Later the refresh timer, the Refresh item
 * and a URL change each run it on a new thread. RefreshComputers downloads two pages, merges them
 * into Computers, raises popup notifications when a host's counts rise, then hands ShowComputers
 * to the UI thread with Invoke. ShowComputers rebuilds the graph and the explorer tab and restarts
 * the timer. Node positions are saved per server URL to an XML file and reapplied when the host
 * list is new or changes size, and closing the window only hides it to the tray.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Lassalle.Flow;
using BrabeTra;
using log4net;
using System.Reflection;
using SolleVia.Utils;
using SolleVia.Notify;

namespace SolleVia
{
    public partial class Client : Form
    {
        /// <summary>
        /// The constructor sets this to the form being built, so other code can reach the running
        /// form without holding a reference.
        /// </summary>
        public static Client Instance;

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Null until the first successful download. The refresh thread replaces this list or
        /// updates it in place, while the UI thread reads it to draw, save and reload the layout.
        /// Each Computer keeps its Node across in-place updates, so dragged positions survive a
        /// refresh.
        /// </summary>
        public IList<Computer> Computers;
        /// <summary>
        /// RefreshComputers sets this to null on every refresh, and ShowComputers then gives the
        /// root node the Group attachment style.
        /// </summary>
        public Computer FocalComputer;

        /// <summary>
        /// Server root: the CGI paths are appended to it, and it also names the layout file (see
        /// GetLayoutFilePath).
        /// </summary>
        private string BaseUrl;
        private string Login;
        private string Password;
        /// <summary>
        /// HideApp and OnClosing save the state here before minimizing, and ShowApp restores it, so
        /// a maximized window comes back maximized.
        /// </summary>
        private FormWindowState PreviousState;
        /// <summary>
        /// True when RefreshComputers replaced the list (first download or a different host count),
        /// so the nodes are new and ShowComputers must position them.
        /// </summary>
        public bool RedoLayout;

        /// <summary>
        /// Used with Invoke to run code on the UI thread from the refresh thread.
        /// </summary>
        private delegate void Callback();
        private delegate void NotifyCallback(string text, Color color);

        #region Danger Level notifications
        /// <summary>
        /// Stacks notification windows from the bottom up; reached only through Notify.
        /// </summary>
        private NotifyWindowManager manager = new NotifyWindowManager(NotifyWindow.GrowingStyle.FromBottomToTop);
        #endregion


        public Client()
        {
            InitializeComponent();
            Instance = this;
        }

        /// <summary>
        /// Set only by the Quit items; OnClosing cancels every close while it is false.
        /// </summary>
        private bool Quitting;

        private void quitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Must be set before Application.Exit, which closes the form and so goes through
            // OnClosing; without it the close would be cancelled.
            Quitting = true;
            notifyIcon.Visible = false;
            Application.Exit();
        }

       
        /// <summary>
        /// Built once and reused on every redraw, so its position survives refreshes like the host
        /// nodes do.
        /// </summary>
        private Node NagiosNode;
        /// <summary>
        /// Display a flow for a computer array
        /// </summary>
        private void ShowComputers()
        {
            // With no list or an empty one the current graph stays on screen untouched.
            if (Computers == null)
            {
                return;
            }

            if (Computers.Count == 0)
            {
                return;
            }

            //remove all items
            this.flow.Items.Clear();
            // Clears the selection, which would otherwise point at an item just removed.
            this.flow.SelectedItem = null;

            //Create the nagios node
            if (NagiosNode == null)
            {
                // Starts at 5,5 with a 50x50 size; AutoSize then grows it to fit the text.
                NagiosNode = new Node(5, 5, 50, 50);
                NagiosNode.Shape.Style = ShapeStyle.Hexagon;
                // The leading and trailing line breaks add blank lines, giving the hexagon room
                // above and below the label.
                NagiosNode.Text = "\n Nagios \n\n";
                NagiosNode.AutoSize = Lassalle.Flow.AutoSize.TextWidthAndHeight;
            }
            if (FocalComputer == null)
            {
                NagiosNode.AttachmentStyle = AttachmentStyle.Group;
            }
            flow.Nodes.Add(NagiosNode);

            //Create all nodes
            for (var i = 0; i < Computers.Count; i++)
            {
                var computer = Computers[i];
                // A node is created only the first time a Computer is drawn. Its Tag points back
                // to the Computer, which flow_DoubleClick uses to find the host.
                if (computer.Node == null)
                {
                    computer.Node = new Node(5, 5, 50, 50);
                    computer.Node.Shape.Style = ShapeStyle.Hexagon;
                    computer.Node.AutoSize = Lassalle.Flow.AutoSize.TextWidthAndHeight;
                    computer.Node.Tag = computer;
                }
                // Text is the host on one line, then each address on its own line. The encoded
                // comma separating addresses becomes a line break, so "a&#44;b" shows as "a" and
                // "b" on two lines.
                computer.Node.Text = "\n " + computer.Host + " \n " 
                    + computer.Ip.Replace("&#44;", " \n ") + " \n\n";
                computer.Node.TextColor = Color.Black;
                // Colour is refreshed on every redraw from the Computer's current status.
                computer.Node.FillColor = computer.StatusColor;
                flow.Nodes.Add(computer.Node);
            }

            //Create the Nodes Hierarchy
            for (var i = 0; i < Computers.Count; i++)
            {
                var computer = Computers[i];
                // A host with no parent hangs from the root node.
                if (computer.ParentHosts.Count == 0)
                {
                    Link link = new Link();
                    // Links are not selectable, so a click can only select a node.
                    link.Selectable = false;
                    NagiosNode.OutLinks.Add(link, computer.Node);
                }
                else
                {
                    // For each parent name every host is scanned. A name matching no host adds no
                    // link, and a name matching two hosts adds a link from each.
                    for (var j = 0; j < computer.ParentHosts.Count; j++)
                    {
                        String parentHostName = computer.ParentHosts[j];
                        for (var k = 0; k < Computers.Count; k++)
                        {
                            if (Computers[k].Host == parentHostName)
                            {
                                Link link = new Link();
                                link.Selectable = false;
                                Computers[k].Node.OutLinks.Add(link, computer.Node);
                            }
                        }
                    }
                }
            }

            
            // Only new nodes get placed: the saved file for this server is used when it exists,
            // otherwise a symmetric layout is computed. After an in-place update the nodes stay
            // where they are.
            if (RedoLayout)
            {
                String layoutFilePath = GetLayoutFilePath();
                if (File.Exists(layoutFilePath))
                {
                    LayoutUtil.ApplySavedLayout(layoutFilePath, Computers, NagiosNode);
                }
                else
                {
                    LayoutUtil.ApplySymmetricLayout(this.flow);
                }
            }

            // The explorer tab is updated from the same list as the graph.
            explorerControl.UpdateComputers();

            lastRefreshDateToolStripStatusLabel.Text = DateTime.Now.ToString();

            // Every refresh path turns the timer off first; turning it on here means the next
            // interval counts from the end of this redraw.
            refreshTimer.Enabled = true;
        }

        private void Client_Load(object sender, EventArgs e)
        {
            log.Info("Interface starting");
            try
            {
                // An unknown culture name in the settings is ignored and the current culture
                // stays.
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(Properties.Settings.Default.Language);
            }
            catch
            {
            }

            // The setting is in seconds: 30 gives 30000 ms, replacing the designer's value.
            refreshTimer.Interval = Properties.Settings.Default.RefreshInterval * 1000;

            //enable the scroll bar on the node flow
            flow.AutoScroll = true;

            //Get the nagios url
            var url = new UrlDialog.Information();
            BaseUrl = url.Url;
            Login = url.Login;
            Password = url.Password;

            // Runs on the UI thread here, so the Invoke inside calls ShowComputers directly.
            RefreshComputers();
            log.Info("Interface started");
        }

        /// <summary>
        /// Called on a background thread by the timer and the menus, and on the UI thread at load.
        /// The status map page gives the hosts, their parents and their status, and the status page
        /// gives their services.
        /// </summary>
        private void RefreshComputers()
        {
            string statusMapUrl = BaseUrl + "/cgi-bin/statusmap.cgi?host=all";
            string statusUrl = BaseUrl + "/cgi-bin/status.cgi?host=all";
            try
            {
                IList<Computer> gotComputers = StatusMapParser.GetComputers(statusMapUrl, Login, Password); 
                IList<Computer> gotComputersWithServices= StatusParser.GetComputers(statusUrl, Login, Password);
                // The list is replaced on the first download or when the host count differs, and
                // the nodes are then new.
                if (Computers == null)
                {
                    Computers = gotComputers;
                    RedoLayout = true;
                }
                else
                {
                    if (Computers.Count != gotComputers.Count)
                    {
                        Computers = gotComputers; 
                        RedoLayout = true;
                    }
                    else
                    {
                        // Same count: fields are copied by index, assuming both lists are in the
                        // same order, so existing Node objects and their positions are kept.
                        RedoLayout = false;
                        for (var i = 0; i < gotComputers.Count; i++)
                        {
                            Computers[i].Host = gotComputers[i].Host;
                            Computers[i].Services = gotComputers[i].Services;

                            Computers[i].State = gotComputers[i].State;
                            Computers[i].Status = gotComputers[i].Status;
                            Computers[i].Ip = gotComputers[i].Ip;
                            Computers[i].Alias = gotComputers[i].Alias;
                            Computers[i].ParentHosts = gotComputers[i].ParentHosts;

                            // At most one notification per host per refresh. A rise in critical
                            // count wins over a rise in warnings, and anything else gives the
                            // green message. Example: critical going from 1 to 3 gives a red
                            // message with 2.
                            if (Computers[i].HasStatusChanged)
                            {
                                if ((Computers[i].PreviousStatus[Computer.CRITICAL] < Computers[i].Status[Computer.CRITICAL]))//Danger level
                                {
                                    string text = String.Format(Properties.Resources.CriticalServices, Computers[i].Host, 
                                        Computers[i].Status[Computer.CRITICAL] - Computers[i].PreviousStatus[Computer.CRITICAL]);

                                    NotifyCallback notifyCallback = new NotifyCallback(Notify);
                                    // Invoke blocks this thread until the notification has been
                                    // shown on the UI thread.
                                    this.Invoke(notifyCallback, new object[] { text, Color.Red });
                                }
                                else if (Computers[i].PreviousStatus[Computer.WARNING] < Computers[i].Status[Computer.WARNING])//Medium level
                                {
                                    string text = String.Format(Properties.Resources.WarningServices, Computers[i].Host,
                                        Computers[i].Status[Computer.WARNING] - Computers[i].PreviousStatus[Computer.WARNING]);

                                    NotifyCallback notifyCallback = new NotifyCallback(Notify);
                                    this.Invoke(notifyCallback, new object[] { text, Color.Orange });
                                }
                                else //No problem
                                {
                                    // The number passed is the change in OK count; for example 5
                                    // to 7 passes 2.
                                    string text = String.Format(Properties.Resources.OkServices, Computers[i].Host,
                                        Computers[i].Status[Computer.OK] - Computers[i].PreviousStatus[Computer.OK]);

                                    NotifyCallback notifyCallback = new NotifyCallback(Notify);
                                    this.Invoke(notifyCallback, new object[] { text, Color.Green });
                                }
                            }         
                        }
                    }
                }
                // Services from the status page are merged in by host name. Hosts not found there
                // keep the services already held.
                foreach (Computer computer in Computers)
                {
                    foreach (Computer gotComputer in gotComputersWithServices)
                    {
                        if (gotComputer.Host == computer.Host)
                        {
                            computer.Services = gotComputer.Services;
                            gotComputer.Services = null;
                        }
                    }
                }
            }
            catch (Exception exc) //Failed to get data, ask for a new path
            {
                // Any failure in either download or the merge lands here. The timer is stopped and
                // a new URL is asked for. On OK a new refresh thread starts and this one returns
                // without drawing. On cancel it goes on to redraw whatever Computers holds.
                log.Error("Error during download : ", exc);
                UrlDialog urlDialog = new UrlDialog();
                refreshTimer.Enabled = false;
                if (urlDialog.ShowDialog() == DialogResult.OK)
                {
                    BaseUrl = urlDialog.urlTextBox.Text;
                    Login = urlDialog.loginTextBox.Text;
                    Password = urlDialog.passwordTextBox.Text;
                    Thread getInfo = new Thread(RefreshComputers);
                    getInfo.Start();
                    return;
                }
            }
            //end of download  - Show and Invoke
            this.FocalComputer = null;
            try
            {
                // Marshals the redraw to the UI thread. Exceptions from Invoke or ShowComputers
                // are dropped, such as when the form's handle is already gone at exit.
                Callback callback = new Callback(this.ShowComputers);
                this.Invoke(callback);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Always reached through Invoke, so the notification window is created on the UI thread.
        /// </summary>
        private void Notify(string text, Color backColor)
        {
            manager.Notify(text, backColor);
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The timer is stopped so it cannot start a second refresh meanwhile; ShowComputers
            // turns it back on.
            refreshTimer.Enabled = false;
            Thread getInfo = new Thread(RefreshComputers);
            getInfo.Start();
        }

        public void HideApp()
        {
            this.PreviousState = this.WindowState;
            this.WindowState = FormWindowState.Minimized;
            this.Hide();
        }

        public void ShowApp()
        {
            this.Show();
            this.WindowState = this.PreviousState;
        }

        /// <summary>
        /// Closing the window only hides it to the tray. Quitting is done through the menu, which
        /// also hides the tray icon so it does not stay behind, and lets the close through.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            if (Quitting)
            {
                return;
            }
            // Cancelling keeps the form and its timers alive, so polling goes on while the window
            // is hidden.
            e.Cancel = true;
            this.PreviousState = this.WindowState;
            this.WindowState = FormWindowState.Minimized;
            this.Hide();
        }

        private void showToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowApp();
        }

        /// <summary>
        /// Guards zoomComboBox_TextChanged against re-entry, since ChangeZoom writes the combo box
        /// text and raises TextChanged again.
        /// </summary>
        private bool IsZoomTextChangeEnabled = true;
        private void ChangeZoom(int zoom)
        {
            // Zero becomes 1 so the scale is never zero; fit to page can compute 0 when the graph
            // is far larger than the view.
            if (zoom == 0)
            {
                zoom = 1;
            }
            // Percent to scale factor: 150 gives 1.5 on both axes.
            flow.Zoom.X = (float)(zoom / 100.0);
            flow.Zoom.Y = (float)(zoom / 100.0);
            flow.Refresh();

            String zoomText = zoom + "%";
            // Text is written back only when it differs, to avoid raising TextChanged again. The
            // "%" is left selected, so typing on replaces it rather than adding digits after it.
            if (zoomComboBox.Text != zoomText)
            {
                zoomComboBox.Text = zoomText;
                zoomComboBox.Select(zoomText.Length - 1, 1);
            }
        }

        private void flow_SelectionChange(object sender, SelectionChangeArgs e)
        {
            if (e.Item is Node)
            {
                Node node = (Node)e.Item;
                if (node.Tag != null)
                {
                    Computer computer = node.Tag as Computer;
                }
            }
        }

        private void flow_DoubleClick(object sender, EventArgs e)
        {
            // Only a node carrying a Computer in its Tag reacts, so the root node, which has no
            // Tag, is ignored.
            var item = flow.SelectedItem;
            if (item is Node)
            {
                var node = (Node)item;
                if (node.Tag != null)
                {
                    if (node.Tag is Computer)
                    {
                        // Selects the host in the explorer's all-hosts list, then brings that tab
                        // forward.
                        explorerControl.SelectComputerInAllHost((Computer)node.Tag);
                        tabControl.SelectTab(explorerPage);
                    }
                }
            }
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SolleVia.Utils.PrintFlow printFlow = new SolleVia.Utils.PrintFlow();
            // Scales the whole graph onto one page.
            printFlow.FitToPage = true;
            printFlow.Print(this.flow);
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            // A window hidden to the tray may not report itself minimized, so hidden counts too.
            if (this.WindowState == FormWindowState.Minimized || !this.Visible)
            {
                ShowApp();
            }
            else
            {
                HideApp();
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutDialog about = new AboutDialog();
            about.ShowDialog();
        }

        /// <summary>
        /// Each fixed zoom item passes its percent to ChangeZoom, which also writes it into the
        /// combo box, for example "25%".
        /// </summary>
        private void zoom10ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeZoom(10);
        }

        private void zoom25ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeZoom(25);
        }

        private void zoom50ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeZoom(50);
        }

        private void zoom100ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeZoom(100);
        }

        private void zoom200ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeZoom(200);
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so ticks do not pile up refresh threads while a slow download runs;
            // ShowComputers restarts it.
            refreshTimer.Enabled = false;
            Thread readThread = new Thread(new ThreadStart(RefreshComputers));
            readThread.Start();
        }

        private void clockTimer_Tick(object sender, EventArgs e)
        {
            // Ticks every second from start-up, as set in the designer.
            currentDateToolStripStatusLabel.Text = DateTime.Now.ToString();
        }

        private void Client_ResizeEnd(object sender, EventArgs e)
        {
        }

        private void zoomComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void zoomComboBox_TextChanged(object sender, EventArgs e)
        {
            if (IsZoomTextChangeEnabled)
            {
                // Cleared for the whole body so the text and index changes made below do not run
                // this handler again.
                IsZoomTextChangeEnabled = false;

                // The first entry of the combo box means fit to page.
                if (zoomComboBox.SelectedIndex == 0)//Fit to page
                {
                    // Finds the box spanned by the nodes' top-left corners, then adds the largest
                    // node size. Example: nodes at x 10 and 410 with the widest 90 give a width of
                    // 490, and a 980-wide view then gives zoomX 200.
                    int minx = int.MaxValue;
                    int maxx = int.MinValue;
                    int miny = int.MaxValue;
                    int maxy = int.MinValue;
                    int maxWidth = int.MinValue;
                    int maxHeight = int.MinValue;
                    foreach (Node node in this.flow.Nodes)
                    {
                        if (minx > node.Location.X)
                        {
                            minx = (int)node.Location.X;
                        }
                        if (miny > node.Location.Y)
                        {
                            miny = (int)node.Location.Y;
                        }
                        if (maxx < node.Location.X)
                        {
                            maxx = (int)node.Location.X;
                        }
                        if (maxy < node.Location.Y)
                        {
                            maxy = (int)node.Location.Y;
                        }
                        if (maxWidth < node.Size.Width)
                        {
                            maxWidth = (int)node.Size.Width;
                        }
                        if (maxHeight < node.Size.Height)
                        {
                            maxHeight = (int)node.Size.Height;
                        }
                    }
                    int aimedTotalWidth = maxx - minx + maxWidth;
                    int aimedTotalHeight = maxy - miny + maxHeight;
                    // Avoids dividing by zero when the spanned extent is zero.
                    if (aimedTotalWidth == 0)
                    {
                        aimedTotalWidth = 1;
                    }
                    if (aimedTotalHeight == 0)
                    {
                        aimedTotalHeight = 1;
                    }
                    // Integer percent per axis. The smaller one is used so the whole graph fits
                    // both ways.
                    int zoomX = 100 * this.flow.Size.Width / aimedTotalWidth;
                    int zoomY = 100 * this.flow.Size.Height / aimedTotalHeight;
                    if (zoomX < zoomY)
                    {
                        // Clearing the index lets the combo box show the computed percent, and
                        // choosing fit to page again is then a new selection.
                        zoomComboBox.SelectedIndex = -1;
                        ChangeZoom(zoomX);
                    }
                    else
                    {
                        zoomComboBox.SelectedIndex = -1;
                        ChangeZoom(zoomY);
                    }
                }
                else
                {
                    // Accepts "150%" or "150". Empty text, a lone "%" or text that is not a number
                    // gives 0, which leaves the zoom as it is.
                    int zoom = 0;
                    if (zoomComboBox.Text.EndsWith("%"))
                    {
                        if (zoomComboBox.Text.Length > 1)
                        {
                            int.TryParse(zoomComboBox.Text.Substring(0, zoomComboBox.Text.Length - 1), out zoom);
                        }
                    }
                    else
                    {
                        if (zoomComboBox.Text.Length > 0)
                        {
                            int.TryParse(zoomComboBox.Text, out zoom);
                        }
                    }
                    if (zoom != 0)
                    {
                        ChangeZoom(zoom);
                    }
                }

                IsZoomTextChangeEnabled = true;
            }
        }

        private string GetLayoutFilePath()
        {
            String layout = BaseUrl.Replace("/", "").Replace(":", "").Replace(".", "") + ".xml";

            layout = Path.Combine("layouts", layout);
            return layout;
        }

        private void saveLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing is written while there are no hosts.
            if (Computers == null || Computers.Count == 0)
            {
                return;
            }

            Cursor currentCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            if (!Directory.Exists("layouts"))
            {
                Directory.CreateDirectory("layouts");
            }

            String layout = GetLayoutFilePath();

            if (File.Exists(layout))
            {
                // Deleted first because OpenWrite does not truncate; a shorter new layout would
                // otherwise keep old bytes at its end.
                File.Delete(layout);
            }

            Stream writeFileStream = File.OpenWrite(layout);
            StreamWriter sw = new StreamWriter(writeFileStream);

            // Writes a layout element holding one nagiosNode element with the root position, then
            // one node element per host with its host name and x, y.
            sw.WriteLine("<layout>");
            sw.Write("\t<nagiosNode");
            sw.Write(" x=\"");
            sw.Write(NagiosNode.Location.X);
            sw.Write("\"");
            sw.Write(" y=\"");
            sw.Write(NagiosNode.Location.Y);
            sw.Write("\"");
            sw.WriteLine(">");
            sw.WriteLine("\t</nagiosNode>");
            for (var i = 0; i < Computers.Count; i++)
            {
                sw.Write("\t<node");
                sw.Write(" host=\"");
                sw.Write(Computers[i].Host);
                sw.Write("\"");
                sw.Write(" x=\"");
                sw.Write(Computers[i].Node.Location.X);
                sw.Write("\"");
                sw.Write(" y=\"");
                sw.Write(Computers[i].Node.Location.Y);
                sw.Write("\"");
                sw.WriteLine(">");
                sw.WriteLine("\t</node>");
            }
            sw.WriteLine("</layout>");
            sw.Flush();
            sw.Close();

            this.Cursor = currentCursor;
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shows the settings in a property grid. In this form RefreshInterval and Language are
            // read only in Client_Load.
            PropertiesForm form = new PropertiesForm();
            Configuration config = new Configuration(SolleVia.Properties.Settings.Default);
            form.propertyGrid.SelectedObject = config;
            form.ShowDialog();
        }

        /// <summary>
        /// Applies the saved positions to the current nodes. If there are no hosts yet or this
        /// server has no file, nothing changes.
        /// </summary>
        private void reloadLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            String layoutFilePath = GetLayoutFilePath();
            if (Computers != null && Computers.Count > 0 && File.Exists(layoutFilePath))
            {
                LayoutUtil.ApplySavedLayout(layoutFilePath, Computers, NagiosNode);
            }
        }

        private void resetLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Recomputes a symmetric layout of the current graph and leaves any saved file as it
            // is.
            LayoutUtil.ApplySymmetricLayout(flow);
        }

        private void changeMonitoringUrlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var urlDialog = new UrlDialog();
            // On cancel the timer stays off, and polling resumes only once a later refresh reaches
            // ShowComputers.
            refreshTimer.Enabled = false;
            if (urlDialog.ShowDialog() == DialogResult.OK)
            {
                BaseUrl = urlDialog.urlTextBox.Text;
                Login = urlDialog.loginTextBox.Text;
                Password = urlDialog.passwordTextBox.Text;
                Thread getInfo = new Thread(RefreshComputers);
                getInfo.Start();                
            }
        }

    }
}
