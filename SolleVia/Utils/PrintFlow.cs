using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Lassalle.Flow;

namespace SolleVia.Utils
{
    /// <summary>
    /// Prints the map as it is shown, inside the page margins.
    /// </summary>
    public class PrintFlow
    {
        /// <summary>
        /// Scales the map up or down so that it fills the page within its margins.
        /// </summary>
        public bool FitToPage;

        public void Print(AddFlow flow)
        {
            PrintDocument document = new PrintDocument();
            document.DocumentName = "Nagios map";
            PrintDialog dialog = new PrintDialog();
            dialog.Document = document;
            dialog.UseEXDialog = true;
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            using (Bitmap map = new Bitmap(flow.ClientSize.Width, flow.ClientSize.Height))
            {
                flow.DrawToBitmap(map, new Rectangle(Point.Empty, map.Size));
                document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    Rectangle margins = e.MarginBounds;
                    float scale = FitToPage ? Math.Min((float)margins.Width / map.Width, (float)margins.Height / map.Height) : 1;
                    e.Graphics.SetClip(margins);
                    e.Graphics.DrawImage(map, margins.Left, margins.Top, map.Width * scale, map.Height * scale);
                };
                document.Print();
            }
        }
    }
}
