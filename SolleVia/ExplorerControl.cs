/*
 * Shows the client's hosts as children of one "All hosts" root in a tree and, beside it, the
 * services of the selected host as rows of a details list. UpdateComputers rebuilds the tree from
 * Client.Instance.Computers, empties the list, and reselects the earlier host by its Host name,
 * because rebuilding replaces every node. Any selection, whether by the user or through
 * SelectComputerInAllHost, ends in ShowServices, which clears the list and refills it.
 */
using System.Windows.Forms;
using BrabeTra;

namespace SolleVia
{
    /// <summary>
    /// The Explorer tab: every host under "All hosts", and the services of the selected host.
    /// </summary>
    public partial class ExplorerControl : UserControl
    {
        private TreeNode allHostsNode;

        public ExplorerControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lists the client's hosts again; the host that was selected stays selected.
        /// </summary>
        public void UpdateComputers()
        {
            // Read before the nodes are cleared; the root's Tag is null, so when the root was
            // selected nothing is reselected.
            Computer selected = hostsTreeView.SelectedNode == null ? null : hostsTreeView.SelectedNode.Tag as Computer;

            hostsTreeView.BeginUpdate();
            hostsTreeView.Nodes.Clear();
            allHostsNode = hostsTreeView.Nodes.Add("All hosts");
            foreach (Computer computer in Client.Instance.Computers)
            {
                TreeNode node = allHostsNode.Nodes.Add(computer.Host);
                node.Tag = computer;
            }
            allHostsNode.Expand();
            hostsTreeView.EndUpdate();

            ShowServices(null);
            if (selected != null)
            {
                SelectComputerInAllHost(selected);
            }
        }

        /// <summary>
        /// Selects the host of that name under "All hosts", which lists its services.
        /// </summary>
        public void SelectComputerInAllHost(Computer computer)
        {
            // Until UpdateComputers has built the root, there is nothing to search.
            if (allHostsNode == null)
            {
                return;
            }
            foreach (TreeNode node in allHostsNode.Nodes)
            {
                // Hosts are compared by name rather than by reference, so a Computer from an older
                // list still finds its new node; if two nodes share a name, the later one ends up
                // selected.
                if (((Computer)node.Tag).Host == computer.Host)
                {
                    hostsTreeView.SelectedNode = node;
                    ShowServices((Computer)node.Tag);
                }
            }
        }

        private void hostsTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ShowServices(e.Node.Tag as Computer);
        }

        private void ShowServices(Computer computer)
        {
            servicesListView.BeginUpdate();
            servicesListView.Items.Clear();
            // The root node gives a null computer, and a host whose Services is null leaves the
            // list empty.
            if (computer != null && computer.Services != null)
            {
                foreach (Service service in computer.Services)
                {
                    servicesListView.Items.Add(new ListViewItem(new string[] {
                        service.Name, service.Status, service.LastCheck.ToString(), service.Attempt, service.Information }));
                }
            }
            servicesListView.EndUpdate();
        }
    }
}
