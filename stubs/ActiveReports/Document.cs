// Stand-in for the GrapeCity ActiveReports report engine (not served by any registry):
// the document of laid-out pages, drawn with System.Drawing for the screen. A printer is a
// device: Print writes each job as a PDF into the folder named by ACTIVEREPORTS_PRINT_DIR
// (else the temp folder) and records the printer name in the file name and the PDF's subject.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.Document.Section
{
    public class PageItem
    {
        public string Name = "";
        public float X;
        public float Y;
        public float Width;
        public float Height;
        public bool IsLine;
        public string Text = "";
        public float FontSize = 8f;
        public int Alignment;
    }

    public class Page
    {
        public float Width;
        public float Height;
        public List<PageItem> Items { get; } = new List<PageItem>();

        /// <summary>Every text on the page, in layout order.</summary>
        public IEnumerable<string> Texts => Items.Where(i => !i.IsLine && i.Text != "").Select(i => i.Text);

        /// <summary>Draws the page at the Graphics' resolution.</summary>
        public void Draw(Graphics g)
        {
            float d = g.DpiX;
            g.PageUnit = GraphicsUnit.Pixel;
            g.FillRectangle(Brushes.White, 0, 0, Width * d, Height * d);
            foreach (var objItem in Items)
            {
                if (objItem.IsLine)
                {
                    g.DrawLine(Pens.Black, objItem.X * d, objItem.Y * d, (objItem.X + objItem.Width) * d, (objItem.Y + objItem.Height) * d);
                    continue;
                }
                using (var objFont = new Font(SectionDocument.FontFamilyName, objItem.FontSize, GraphicsUnit.Point))
                using (var objFmt = new StringFormat { Alignment = (StringAlignment)objItem.Alignment })
                {
                    g.DrawString(objItem.Text, objFont, Brushes.Black, new RectangleF(objItem.X * d, objItem.Y * d, objItem.Width * d, objItem.Height * d + 2), objFmt);
                }
            }
        }
    }
}

namespace GrapeCity.ActiveReports.Document
{
    public class PrinterSettings
    {
        public string PrinterName = "";
    }

    public class SectionDocument
    {
        public const string FontFamilyName = "IPAGothic";
        public const string PrintDirVariable = "ACTIVEREPORTS_PRINT_DIR";

        public List<Page> Pages { get; } = new List<Page>();
        public PrinterSettings Printer { get; } = new PrinterSettings();

        /// <summary>The printer stand-in: writes the job as a PDF and returns its path.</summary>
        public string Print()
        {
            string strDir = Environment.GetEnvironmentVariable(PrintDirVariable);
            if (string.IsNullOrEmpty(strDir))
                strDir = Path.GetTempPath();
            Directory.CreateDirectory(strDir);
            string strPrinter = Printer.PrinterName == "" ? "default" : Printer.PrinterName;
            foreach (char c in Path.GetInvalidFileNameChars())
                strPrinter = strPrinter.Replace(c, '_');
            string strPath = Path.Combine(strDir, strPrinter + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".pdf");
            PdfWriter.Write(this, strPath, "printer: " + Printer.PrinterName);
            return strPath;
        }
    }
}
