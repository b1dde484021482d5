// Stand-in for the GrapeCity ActiveReports viewer control (not served by any registry):
// shows the run report's pages one under another, drawn with System.Drawing.
using System.Drawing;
using System.Windows.Forms;

namespace GrapeCity.ActiveReports.Viewer.Win
{
    public class Viewer : Panel
    {
        public const int Dpi = 96;

        public Viewer()
        {
            AutoScroll = true;
            BackColor = Color.Gray;
        }

        public SectionReport Report { get; private set; }

        public void LoadDocument(SectionReport report)
        {
            Report = report;
            Controls.Clear();
            int intY = 8;
            foreach (var objPage in report.Document.Pages)
            {
                var objBmp = new Bitmap((int)(objPage.Width * Dpi), (int)(objPage.Height * Dpi));
                objBmp.SetResolution(Dpi, Dpi);
                using (var g = Graphics.FromImage(objBmp))
                    objPage.Draw(g);
                Controls.Add(new PictureBox { Image = objBmp, Size = objBmp.Size, Location = new Point(8, intY) });
                intY += objBmp.Height + 8;
            }
        }
    }
}
