// Stand-in for the AddFlow diagram control (namespace Lassalle.Flow), which no package registry
// serves: a small working replacement written from this project's callers, with only the members
// they use. It draws nodes and links, scrolls and zooms, selects a node on a click and moves it on
// a drag.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Lassalle.Flow
{
    /// <summary>
    /// Supplies a small diagram control under the Lassalle.Flow names. Nodes and links live in one
    /// ItemCollection owned by an AddFlow panel, which sets each item's Flow, so that changing a
    /// node's location, size, fill or text repaints the panel. LinkCollection.Add records a link on
    /// its origin node and adds it to the diagram, and clearing the items detaches every item and
    /// removes links from their origins. OnPaint sizes the scroll area to the nodes' extent, then
    /// draws arrows before nodes, all shifted by the scroll position and scaled by Zoom. A press
    /// selects the node under the pointer (the last one drawn there) and raises SelectionChange
    /// when the selection changes; a left press also drags that node, kept at non-negative
    /// coordinates, until the button is released.
    /// </summary>
    public enum ShapeStyle { Rectangle, Hexagon }
    public enum AutoSize { None, TextWidthAndHeight }
    public enum AttachmentStyle { Item, Group }
    public enum CursorSetting { Default }
    public enum JumpSize { Override }

    /// <summary>
    /// Scale factors of the drawing; 1 draws at full size.
    /// </summary>
    public class Zoom
    {
        public float X { get; set; } = 1;
        public float Y { get; set; } = 1;
    }

    public class Shape
    {
        public ShapeStyle Style { get; set; }
    }

    /// <summary>
    /// A node or a link of the diagram.
    /// </summary>
    public class Item
    {
        public object Tag { get; set; }
        internal AddFlow Flow;

        protected void Changed()
        {
            if (Flow != null)
            {
                Flow.Invalidate();
            }
        }
    }

    public class Link : Item
    {
        public bool Selectable { get; set; } = true;
        public Node Org { get; internal set; }
        public Node Dst { get; internal set; }
    }

    public class Node : Item
    {
        private PointF location;
        private SizeF size;
        private string text = "";
        private Color fillColor = Color.White;
        private AutoSize autoSize;

        public Node(float x, float y, float width, float height)
        {
            location = new PointF(x, y);
            size = new SizeF(width, height);
            OutLinks = new LinkCollection(this);
        }

        public Shape Shape { get; } = new Shape();
        public Color TextColor { get; set; } = Color.Black;
        public AttachmentStyle AttachmentStyle { get; set; }
        public LinkCollection OutLinks { get; }

        public PointF Location
        {
            get { return location; }
            set { location = value; Changed(); }
        }

        public SizeF Size
        {
            get { return size; }
            set { size = value; Changed(); }
        }

        public Color FillColor
        {
            get { return fillColor; }
            set { fillColor = value; Changed(); }
        }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; FitText(); Changed(); }
        }

        public AutoSize AutoSize
        {
            get { return autoSize; }
            set { autoSize = value; FitText(); }
        }

        /// <summary>
        /// With TextWidthAndHeight the node takes the size of its text, plus room for the
        /// hexagon's points.
        /// </summary>
        private void FitText()
        {
            if (autoSize == AutoSize.TextWidthAndHeight)
            {
                Size measured = TextRenderer.MeasureText(text, Control.DefaultFont);
                size = new SizeF(measured.Width + measured.Height / 2 + 8, measured.Height + 4);
            }
        }

        internal PointF Center
        {
            get { return new PointF(location.X + size.Width / 2, location.Y + size.Height / 2); }
        }

        internal PointF[] Outline()
        {
            float x = location.X, y = location.Y, w = size.Width, h = size.Height;
            if (Shape.Style != ShapeStyle.Hexagon)
            {
                return new PointF[] { new PointF(x, y), new PointF(x + w, y), new PointF(x + w, y + h), new PointF(x, y + h) };
            }
            float d = Math.Min(w, h) / 4;
            return new PointF[] {
                new PointF(x + d, y), new PointF(x + w - d, y), new PointF(x + w, y + h / 2),
                new PointF(x + w - d, y + h), new PointF(x + d, y + h), new PointF(x, y + h / 2) };
        }
    }

    public class LinkCollection : IEnumerable<Link>
    {
        private readonly Node owner;
        internal readonly List<Link> Links = new List<Link>();

        internal LinkCollection(Node owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Links the owner node to the destination; the link joins the owner's diagram.
        /// </summary>
        public void Add(Link link, Node dst)
        {
            link.Org = owner;
            link.Dst = dst;
            Links.Add(link);
            if (owner.Flow != null)
            {
                owner.Flow.Items.Add(link);
            }
        }

        public IEnumerator<Link> GetEnumerator()
        {
            return Links.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// Every node and link of a diagram. A link that leaves the diagram leaves its nodes too.
    /// </summary>
    public class ItemCollection : Collection<Item>
    {
        private readonly AddFlow flow;

        internal ItemCollection(AddFlow flow)
        {
            this.flow = flow;
        }

        protected override void InsertItem(int index, Item item)
        {
            item.Flow = flow;
            base.InsertItem(index, item);
            flow.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (Item item in this)
            {
                Detach(item);
            }
            base.ClearItems();
            flow.SelectedItem = null;
            flow.Invalidate();
        }

        private static void Detach(Item item)
        {
            item.Flow = null;
            Link link = item as Link;
            if (link != null)
            {
                link.Org.OutLinks.Links.Remove(link);
            }
        }
    }

    public class NodeCollection : IEnumerable<Node>
    {
        private readonly AddFlow flow;

        internal NodeCollection(AddFlow flow)
        {
            this.flow = flow;
        }

        public void Add(Node node)
        {
            flow.Items.Add(node);
        }

        public IEnumerator<Node> GetEnumerator()
        {
            return flow.Items.OfType<Node>().GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class SelectionChangeArgs : EventArgs
    {
        public SelectionChangeArgs(Item item)
        {
            Item = item;
        }

        public Item Item { get; }
    }

    /// <summary>
    /// The diagram control: draws the links as arrows, then the nodes, scaled by Zoom.
    /// </summary>
    public class AddFlow : Panel
    {
        public delegate void SelectionChangeEventHandler(object sender, SelectionChangeArgs e);
        public event SelectionChangeEventHandler SelectionChange;

        private Item selectedItem;
        private Node dragged;
        private PointF dragOffset;

        public AddFlow()
        {
            Items = new ItemCollection(this);
            Nodes = new NodeCollection(this);
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ItemCollection Items { get; }
        public NodeCollection Nodes { get; }
        public Zoom Zoom { get; } = new Zoom();
        public bool CanChangeDst { get; set; }
        public bool CanChangeOrg { get; set; }
        public bool CanDragScroll { get; set; }
        public bool CanDrawLink { get; set; }
        public bool CanDrawNode { get; set; }
        public bool CanLabelEdit { get; set; }
        public bool CanMultiLink { get; set; }
        public bool CanReflexLink { get; set; }
        public bool CanUndoRedo { get; set; }
        public bool DisplayHandles { get; set; }
        public CursorSetting CursorSetting { get; set; }
        public JumpSize JumpSize { get; set; }

        public Item SelectedItem
        {
            get { return selectedItem; }
            set { selectedItem = value; Invalidate(); }
        }

        private PointF ToGraph(Point point)
        {
            return new PointF((point.X - AutoScrollPosition.X) / Zoom.X, (point.Y - AutoScrollPosition.Y) / Zoom.Y);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            PointF point = ToGraph(e.Location);
            Node hit = Nodes.LastOrDefault(node => new RectangleF(node.Location, node.Size).Contains(point));
            dragged = e.Button == MouseButtons.Left ? hit : null;
            if (hit != null)
            {
                dragOffset = new PointF(point.X - hit.Location.X, point.Y - hit.Location.Y);
            }
            if (hit != selectedItem)
            {
                SelectedItem = hit;
                if (SelectionChange != null)
                {
                    SelectionChange(this, new SelectionChangeArgs(hit));
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragged != null)
            {
                PointF point = ToGraph(e.Location);
                dragged.Location = new PointF(Math.Max(0, point.X - dragOffset.X), Math.Max(0, point.Y - dragOffset.Y));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragged = null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Node[] nodes = Nodes.ToArray();
            float right = 0, bottom = 0;
            foreach (Node node in nodes)
            {
                right = Math.Max(right, node.Location.X + node.Size.Width);
                bottom = Math.Max(bottom, node.Location.Y + node.Size.Height);
            }
            Size extent = new Size((int)(right * Zoom.X), (int)(bottom * Zoom.Y));
            if (AutoScrollMinSize != extent)
            {
                AutoScrollMinSize = extent;
            }

            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            g.ScaleTransform(Zoom.X, Zoom.Y);

            foreach (Link link in Items.OfType<Link>())
            {
                DrawArrow(g, link.Org.Center, link.Dst);
            }

            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            foreach (Node node in nodes)
            {
                PointF[] outline = node.Outline();
                using (Brush fill = new SolidBrush(node.FillColor))
                using (Brush text = new SolidBrush(node.TextColor))
                using (Pen border = new Pen(node == selectedItem ? Color.Blue : Color.Black, node == selectedItem ? 3 : 1))
                {
                    g.FillPolygon(fill, outline);
                    g.DrawPolygon(border, outline);
                    g.DrawString(node.Text, Font, text, new RectangleF(node.Location, node.Size), format);
                }
            }
        }

        /// <summary>
        /// A line from the origin's centre to the edge of the destination's box, with a filled head.
        /// </summary>
        private static void DrawArrow(Graphics g, PointF from, Node dst)
        {
            PointF to = dst.Center;
            float dx = from.X - to.X, dy = from.Y - to.Y;
            float length = (float)Math.Sqrt(dx * dx + dy * dy);
            if (length < 1)
            {
                return;
            }
            float scale = Math.Min(dx == 0 ? 1 : dst.Size.Width / 2 / Math.Abs(dx), dy == 0 ? 1 : dst.Size.Height / 2 / Math.Abs(dy));
            PointF tip = new PointF(to.X + dx * Math.Min(scale, 1), to.Y + dy * Math.Min(scale, 1));
            float ux = dx / length, uy = dy / length;
            PointF[] head = {
                tip,
                new PointF(tip.X + ux * 10 - uy * 4, tip.Y + uy * 10 + ux * 4),
                new PointF(tip.X + ux * 10 + uy * 4, tip.Y + uy * 10 - ux * 4) };
            g.DrawLine(Pens.Black, from, tip);
            g.FillPolygon(Brushes.Black, head);
        }
    }
}
