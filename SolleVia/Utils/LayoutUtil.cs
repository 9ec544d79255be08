using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using BrabeTra;
using Lassalle.Flow;

namespace SolleVia.Utils
{
    /// <summary>
    /// Places the nodes of the map: from a layout file saved by the client, or in rows by depth.
    /// </summary>
    public class LayoutUtil
    {
        private const float Spacing = 20;
        private const float RowSpacing = 40;

        /// <summary>
        /// Moves the Nagios node and each host's node to the x, y saved for it; hosts that the file
        /// does not name keep their place. The client writes the numbers in the current culture, so
        /// a decimal comma is read as a point.
        /// </summary>
        public static void ApplySavedLayout(string path, IList<Computer> computers, Node nagiosNode)
        {
            XmlDocument document = new XmlDocument();
            using (Stream stream = File.OpenRead(path))
            {
                document.Load(stream);
            }
            foreach (XmlElement element in document.DocumentElement.ChildNodes.OfType<XmlElement>())
            {
                PointF location = new PointF(ReadNumber(element, "x"), ReadNumber(element, "y"));
                if (element.Name == "nagiosNode")
                {
                    nagiosNode.Location = location;
                    continue;
                }
                foreach (Computer computer in computers)
                {
                    if (computer.Host == element.GetAttribute("host") && computer.Node != null)
                    {
                        computer.Node.Location = location;
                    }
                }
            }
        }

        /// <summary>
        /// Puts the first node (the Nagios node) on top, then each row one link further from it,
        /// every row centred; nodes that no link reaches make the last row.
        /// </summary>
        public static void ApplySymmetricLayout(AddFlow flow)
        {
            List<Node> nodes = flow.Nodes.ToList();
            if (nodes.Count == 0)
            {
                return;
            }
            List<List<Node>> rows = new List<List<Node>>();
            HashSet<Node> placed = new HashSet<Node> { nodes[0] };
            List<Node> row = new List<Node> { nodes[0] };
            while (row.Count > 0)
            {
                rows.Add(row);
                row = row.SelectMany(node => node.OutLinks).Select(link => link.Dst).Where(placed.Add).ToList();
            }
            List<Node> unlinked = nodes.Where(node => !placed.Contains(node)).ToList();
            if (unlinked.Count > 0)
            {
                rows.Add(unlinked);
            }

            float width = rows.Max(RowWidth);
            float y = 0;
            foreach (List<Node> line in rows)
            {
                float x = (width - RowWidth(line)) / 2;
                foreach (Node node in line)
                {
                    node.Location = new PointF(x, y);
                    x += node.Size.Width + Spacing;
                }
                y += line.Max(node => node.Size.Height) + RowSpacing;
            }
        }

        private static float ReadNumber(XmlElement element, string name)
        {
            return float.Parse(element.GetAttribute(name).Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        private static float RowWidth(List<Node> row)
        {
            return row.Sum(node => node.Size.Width) + Spacing * (row.Count - 1);
        }
    }
}
