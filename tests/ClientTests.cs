/*
 * Drives the main Client window by reflection through its private menu, timer, tray and
 * double-click handlers, against a local PageServer whose status map page a test can rewrite
 * between refreshes. The constructor creates the window handle, points the private BaseUrl field
 * at the server and removes any layouts folder, so each test starts from the served pages. Dispose
 * closes the popups, restores the thread culture and disposes the window and the server. Refresh
 * pumps the message loop until the refresh timer is enabled again, and takes that as the end of a
 * redraw. The tests then read private fields such as flow, manager and NagiosNode to check the
 * graph, popups, layout, zoom, explorer, options and tray behaviour.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BrabeTra;
using Lassalle.Flow;
using SolleVia;
using SolleVia.Notify;
using Xunit;

namespace NagiosMap.Tests
{
    /// <summary>
    /// The program's jobs, driven through its main window as the menus and the timer drive it.
    /// </summary>
    public sealed class ClientTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance of this class for each test, so every test gets its own
        /// server on its own random port.
        /// </summary>
        private readonly PageServer server = new PageServer();
        private readonly Client client = new Client();
        /// <summary>
        /// Captured before any test runs, so Dispose can put it back; the layout and options tests
        /// both change the thread culture.
        /// </summary>
        private readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

        public ClientTests()
        {
            // Reading Handle creates the native window without showing the form; the value itself
            // is not used.
            IntPtr handle = client.Handle;
            // Points the client's refreshes at the local server; the field is looked up whether it
            // is public or not.
            Field("BaseUrl").SetValue(client, server.BaseUrl);
            // The layouts folder under the working directory is deleted with everything in it, so
            // nothing an earlier test saved there carries over.
            if (Directory.Exists("layouts"))
            {
                Directory.Delete("layouts", true);
            }
        }

        public void Dispose()
        {
            // A copy of the list is iterated, so disposing windows does not disturb the loop.
            foreach (NotifyWindow window in Manager.Windows.ToList())
            {
                window.Dispose();
            }
            Thread.CurrentThread.CurrentCulture = culture;
            client.Dispose();
            server.Dispose();
        }

        /// <summary>
        /// Type.GetField returns null for an unknown name, so a renamed field shows up in a caller
        /// as a NullReferenceException.
        /// </summary>
        private static FieldInfo Field(string name)
        {
            return typeof(Client).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
        }

        private T Get<T>(string name)
        {
            return (T)Field(name).GetValue(client);
        }

        /// <summary>
        /// Only non-public instance methods are found; an exception the handler throws reaches the
        /// test wrapped in a TargetInvocationException.
        /// </summary>
        private void Call(string name, params object[] arguments)
        {
            typeof(Client).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(client, arguments);
        }

        /// <summary>
        /// Starts a refresh through a click or timer handler and waits for it to finish. The
        /// handler must disable the refresh timer at once, so no tick can start a second refresh.
        /// The loop then pumps messages for up to 200 × 25 ms, about five seconds, until the timer
        /// is enabled again.
        /// </summary>
        private void Refresh(string handler = "refreshToolStripMenuItem_Click")
        {
            Call(handler, null, EventArgs.Empty);
            Assert.False(client.refreshTimer.Enabled, "no timer tick starts another refresh meanwhile");
            for (int i = 0; i < 200 && !client.refreshTimer.Enabled; i++)
            {
                Thread.Sleep(25);
                // DoEvents handles pending window messages between sleeps; a plain sleep would
                // leave the form's message queue unprocessed.
                Application.DoEvents();
            }
            Assert.True(client.refreshTimer.Enabled, "the refresh ended with a draw");
        }

        private AddFlow Flow
        {
            get { return Get<AddFlow>("flow"); }
        }

        private NotifyWindowManager Manager
        {
            get { return Get<NotifyWindowManager>("manager"); }
        }

        /// <summary>
        /// Single throws when no computer, or more than one, has that host name, so after a rename
        /// the node must be found under the new name only.
        /// </summary>
        private Node NodeOf(string host)
        {
            return client.Computers.Single(c => c.Host == host).Node;
        }

        [Fact]
        public void RefreshDrawsANodePerHostLinkedFromItsParent()
        {
            Refresh();

            Node nagios = Get<Node>("NagiosNode");
            Node router = NodeOf("router1"), web = NodeOf("web-1");
            // Node order is the root node first, then one node per host in the order the map page
            // lists them.
            Assert.Equal(new[] { nagios, router, web }, Flow.Nodes.ToArray());
            // Only router1, a host without parents, hangs from the root; web-1 is linked from its
            // parent router1.
            Assert.Equal(new[] { router }, nagios.OutLinks.Select(link => link.Dst));
            Assert.Equal(new[] { web }, router.OutLinks.Select(link => link.Dst));
            Assert.Contains("web-1", web.Text);
            Assert.Contains("10.0.0.5", web.Text);
            // Computers[1] is web-1, following the page order; its fill colour is the colour
            // computed from its service counts.
            Assert.Equal(client.Computers[1].StatusColor, web.FillColor);
            Assert.Equal(new[] { "HTTP", "PING" }, client.Computers[1].Services.Select(s => s.Name));

            // A second refresh, this time through the timer handler, must not add anything: still
            // three nodes and two links.
            Refresh("refreshTimer_Tick");
            Assert.Equal(3, Flow.Nodes.Count());
            Assert.Equal(2, Flow.Items.OfType<Link>().Count());

            // After the host is renamed in the served page, the same Node object must belong to
            // web-2 and show the new name.
            server.StatusMap = server.StatusMap.Replace("<b>web-1</b>", "<b>web-2</b>");
            Refresh();
            Assert.Same(web, NodeOf("web-2"));
            Assert.Contains("web-2", web.Text);
        }

        [Fact]
        public void ChangedCountsPopUpRedOrangeOrGreen()
        {
            Refresh();
            // The first replacement matches only router1's counts, turning its one ok service into
            // one warning. The second turns web-1's 1 critical into 3 critical, so this refresh
            // raises two popups. The next change takes web-1 back to 0 critical, which raises a
            // third popup.
            server.StatusMap = server.StatusMap
                .Replace("<font color=green>1 ok</font> - <font color=orange>0 warning</font> - <font color=red>0 critical</font>",
                         "<font color=green>0 ok</font> - <font color=orange>1 warning</font> - <font color=red>0 critical</font>")
                .Replace("<font color=red>1 critical</font>", "<font color=red>3 critical</font>");
            Refresh();
            server.StatusMap = server.StatusMap.Replace("<font color=red>3 critical</font>", "<font color=red>0 critical</font>");
            Refresh();

            // Popups are expected in the order they were raised: orange for more warnings, red for
            // more critical services, green when the critical count fell.
            Assert.Equal(new[] { Color.Orange, Color.Red, Color.Green }, Manager.Windows.Select(w => w.BackColor));
            // Carriage returns are dropped so the check does not depend on how line breaks are
            // written. The warning count went from 0 to 1, giving "1 more", and the critical count
            // from 1 to 3, giving "2 more".
            Assert.Equal("router1\n1 more service(s) in warning", Manager.Windows[0].Text.Replace("\r", ""));
            Assert.Equal("web-1\n2 more critical service(s)", Manager.Windows[1].Text.Replace("\r", ""));
            Assert.Equal("web-1\nOK services: 0", Manager.Windows[2].Text.Replace("\r", ""));
        }

        [Fact]
        public void NotifyWindowsStackUpFromTheBottomAndFreeTheirSlot()
        {
            // Each GetTop call hands out the next slot, going up from the bottom of the primary
            // screen's working area: the first window gets the bottom, the second 100 pixels
            // higher.
            NotifyWindowManager manager = new NotifyWindowManager(NotifyWindow.GrowingStyle.FromBottomToTop);
            NotifyWindow first = new NotifyWindow(), second = new NotifyWindow(), third = new NotifyWindow();
            int bottom = Screen.PrimaryScreen.WorkingArea.Bottom;

            Assert.Equal(bottom, manager.GetTop(first));
            Assert.Equal(bottom - 100, manager.GetTop(second));
            // Closing the first window takes it out of Windows, and the third window is then given
            // bottom - 100.
            first.Show();
            first.Close();
            Assert.Equal(bottom - 100, manager.GetTop(third));
            Assert.Equal(new[] { second, third }, manager.Windows);
            second.Dispose();
            third.Dispose();

            // A popup whose FinalHeight is exactly its current height plus 30 must still grow,
            // hold, shrink and dispose itself; the loop allows up to 400 × 25 ms, about ten
            // seconds.
            NotifyWindow exact = new NotifyWindow();
            exact.Notify();
            exact.FinalHeight = exact.Height + 30;
            for (int i = 0; i < 400 && !exact.IsDisposed; i++)
            {
                Thread.Sleep(25);
                Application.DoEvents();
            }
            Assert.True(exact.IsDisposed, "a popup that reaches its final size exactly holds, shrinks and closes");
        }

        [Fact]
        public void LayoutIsSymmetricThenSavedAndApplied()
        {
            // Saving before the first refresh, with no hosts drawn yet, must not throw.
            Call("saveLayoutToolStripMenuItem_Click", null, EventArgs.Empty);
            Refresh();
            Node nagios = Get<Node>("NagiosNode"), router = NodeOf("router1"), web = NodeOf("web-1");
            // Each level must sit strictly below the one above it. Because router1 is the only
            // host at its level, web-1 must be centred under the root; the precision argument
            // compares both centres after rounding to one decimal place.
            Assert.True(nagios.Location.Y + nagios.Size.Height < router.Location.Y);
            Assert.True(router.Location.Y + router.Size.Height < web.Location.Y);
            Assert.Equal(nagios.Location.X + nagios.Size.Width / 2, web.Location.X + web.Size.Width / 2, 1);

            // Saving under fr-FR, where the decimal separator is a comma, and reloading under the
            // invariant culture checks that 300.5 survives the round trip.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            web.Location = new PointF(300.5f, 40);
            Call("saveLayoutToolStripMenuItem_Click", null, EventArgs.Empty);
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // Reset must move the node away from its saved place, and reload must bring it back.
            Call("resetLayoutToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.NotEqual(new PointF(300.5f, 40), web.Location);
            Call("reloadLayoutToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(new PointF(300.5f, 40), web.Location);

            // With Computers cleared, reload has no nodes to place; the next refresh must still
            // put the newly drawn web-1 node at its saved position.
            client.Computers = null;
            Call("reloadLayoutToolStripMenuItem_Click", null, EventArgs.Empty);
            Refresh();
            Assert.Equal(new PointF(300.5f, 40), NodeOf("web-1").Location);
        }

        [Fact]
        public void ZoomBoxTakesTypedPercentagesAndFitsThePage()
        {
            Refresh();
            ComboBox zoom = Get<ComboBox>("zoomComboBox");

            // A bare number is read as a percentage, and the box rewrites it with a percent sign:
            // 150 gives a zoom of 1.5 and the text "150%".
            zoom.Text = "150";
            Assert.Equal(1.5f, Flow.Zoom.X);
            Assert.Equal("150%", zoom.Text);
            zoom.Text = "25%";
            Assert.Equal(0.25f, Flow.Zoom.Y);
            // Text that is not a number must be ignored without an exception, and the next valid
            // value still applies.
            zoom.Text = "x";
            zoom.Text = "50";
            Assert.Equal(0.5f, Flow.Zoom.X);

            // Entry 0 fits the page. The scaled extent of the nodes must fit inside the flow
            // control and fill more than 90% of its width or height, and the box then shows the
            // zoom rounded to a whole percent; for example, a zoom of 0.873 shows as "87%".
            zoom.SelectedIndex = 0;
            float right = Flow.Nodes.Max(n => n.Location.X + n.Size.Width) * Flow.Zoom.X;
            float bottom = Flow.Nodes.Max(n => n.Location.Y + n.Size.Height) * Flow.Zoom.Y;
            Assert.True(right <= Flow.Width && bottom <= Flow.Height);
            Assert.True(right > Flow.Width * 0.9 || bottom > Flow.Height * 0.9);
            Assert.Equal(Math.Round(Flow.Zoom.X * 100) + "%", zoom.Text);
        }

        [Fact]
        public void DoubleClickOnANodeShowsItsServicesInTheExplorer()
        {
            Refresh();
            // The node is selected before the event is raised, because the double-click handler is
            // given no node of its own.
            Flow.SelectedItem = NodeOf("web-1");

            Call("flow_DoubleClick", Flow, EventArgs.Empty);

            // The handler must switch to the explorer tab, list the hosts under the first tree
            // node, select web-1 and list its services. SubItems[4] is the fifth column and holds
            // the service's information text.
            Assert.Same(Get<TabPage>("explorerPage"), Get<TabControl>("tabControl").SelectedTab);
            ExplorerControl explorer = Get<ExplorerControl>("explorerControl");
            TreeView hosts = (TreeView)typeof(ExplorerControl).GetField("hostsTreeView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(explorer);
            ListView services = (ListView)typeof(ExplorerControl).GetField("servicesListView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(explorer);
            Assert.Equal(new[] { "router1", "web-1" }, hosts.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("web-1", hosts.SelectedNode.Text);
            Assert.Equal(new[] { "HTTP", "PING" }, services.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal("Connection refused", services.Items[0].SubItems[4].Text);
        }

        [Fact]
        public void OptionsAreSavedAndAppliedAtOnce()
        {
            SolleVia.Properties.Settings settings = new SolleVia.Properties.Settings();
            // With Language empty, the language follows the thread culture: the test expects en
            // for en-US and fr for de-DE.
            settings.Language = "";
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Assert.Equal(Configuration.Language.en, new Configuration(settings).CurrentLanguage);
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Assert.Equal(Configuration.Language.fr, new Configuration(settings).CurrentLanguage);

            SolleVia.Properties.Settings.Default.Url = server.BaseUrl;
            client.Show();
            // optionsToolStripMenuItem_Click is expected to block until the properties form
            // closes. This 50 ms timer still ticks during that wait; it finds the open form,
            // changes the language and refresh interval, and clicks the accept button.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                PropertiesForm form = Application.OpenForms.OfType<PropertiesForm>().FirstOrDefault();
                if (form != null)
                {
                    // The timer is stopped first, so later ticks cannot click again while the form
                    // is closing.
                    timer.Stop();
                    Configuration options = (Configuration)form.propertyGrid.SelectedObject;
                    options.CurrentLanguage = Configuration.Language.en;
                    options.RefreshInterval = 12;
                    form.AcceptButton.PerformClick();
                }
            };
            timer.Start();
            Call("optionsToolStripMenuItem_Click", null, EventArgs.Empty);
            timer.Dispose();

            // The interval is given in seconds, so 12 becomes 12000 ms on the refresh timer, and
            // the culture must already be en.
            Assert.Equal(12000, client.refreshTimer.Interval);
            Assert.Equal("en", Thread.CurrentThread.CurrentCulture.Name);
            // After OK is invoked on a fresh UrlDialog, a new Settings object must read back the
            // language and interval chosen in the form.
            typeof(UrlDialog).GetMethod("okButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new UrlDialog(), new object[] { null, EventArgs.Empty });
            SolleVia.Properties.Settings saved = new SolleVia.Properties.Settings();
            Assert.Equal("en", saved.Language);
            Assert.Equal(12, saved.RefreshInterval);
        }

        [Fact]
        public void UrlDialogKeepsTheConfirmedUrlAndItsHistory()
        {
            UrlDialog dialog = new UrlDialog();
            dialog.urlTextBox.Text = server.BaseUrl;
            dialog.loginTextBox.Text = "nagiosadmin";
            dialog.passwordTextBox.Text = "secret";
            // Confirming the dialog must store the URL, login and password; a new
            // UrlDialog.Information reads them back.
            typeof(UrlDialog).GetMethod("okButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
            // Adding the server URL again after another URL must move it to the front of the
            // history and keep only one copy.
            NagiosUrlUtil.AddRecentlyOpenUrl("http://other/nagios");
            NagiosUrlUtil.AddRecentlyOpenUrl(server.BaseUrl);

            UrlDialog.Information information = new UrlDialog.Information();
            Assert.Equal(server.BaseUrl, information.Url);
            Assert.Equal("nagiosadmin", information.Login);
            Assert.Equal("secret", information.Password);
            Assert.Equal(new[] { server.BaseUrl, "http://other/nagios" }, NagiosUrlUtil.GetRecentlyOpenUrls().Take(2));
            Assert.Equal(1, NagiosUrlUtil.GetRecentlyOpenUrls().Count(url => url == server.BaseUrl));
            // A new dialog must open on the last confirmed URL and offer it in its autocomplete
            // list.
            UrlDialog next = new UrlDialog();
            Assert.Equal(server.BaseUrl, next.urlTextBox.Text);
            Assert.Contains(server.BaseUrl, next.urlTextBox.AutoCompleteCustomSource.Cast<string>());
        }

        [Fact]
        public void ClosingHidesToTheTrayAndQuitEnds()
        {
            SolleVia.Properties.Settings.Default.Url = server.BaseUrl;
            client.Show();
            // Closing the window must hide it, not dispose it. Double-clicking the tray icon
            // toggles visibility, and the quit item disposes the form.
            client.Close();
            Assert.False(client.Visible);
            Assert.False(client.IsDisposed);

            Call("notifyIcon_DoubleClick", null, EventArgs.Empty);
            Assert.True(client.Visible);
            Call("notifyIcon_DoubleClick", null, EventArgs.Empty);
            Assert.False(client.Visible);

            Call("quitToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(client.IsDisposed);
        }
    }
}
