// Stand-in for the GrapeCity ActiveReports report engine (not served by any registry):
// the PDF export, done by PDFsharp with a Japanese font found on this machine at run time.
using System;
using System.IO;
using System.Linq;
using GrapeCity.ActiveReports.Document;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;

namespace GrapeCity.ActiveReports.Export.Pdf.Section
{
    public class PdfExport
    {
        public void Export(SectionDocument document, string filePath)
        {
            PdfWriter.Write(document, filePath, "");
        }
    }
}

namespace GrapeCity.ActiveReports.Document
{
    internal static class PdfWriter
    {
        private static readonly object mobjLock = new object();

        internal static void Write(SectionDocument objDoc, string strPath, string strSubject)
        {
            lock (mobjLock)
            {
                if (GlobalFontSettings.FontResolver == null)
                    GlobalFontSettings.FontResolver = new FontResolver();
            }
            using (var objPdf = new PdfDocument())
            {
                objPdf.Info.Subject = strSubject;
                foreach (var objPage in objDoc.Pages)
                {
                    var objPdfPage = objPdf.AddPage();
                    objPdfPage.Width = XUnit.FromInch(objPage.Width);
                    objPdfPage.Height = XUnit.FromInch(objPage.Height);
                    using (var gfx = XGraphics.FromPdfPage(objPdfPage))
                    {
                        foreach (var objItem in objPage.Items)
                        {
                            double x = objItem.X * 72, y = objItem.Y * 72, w = objItem.Width * 72, h = objItem.Height * 72;
                            if (objItem.IsLine)
                            {
                                gfx.DrawLine(new XPen(XColors.Black, 0.5), x, y, x + w, y + h);
                                continue;
                            }
                            // Every text is drawn in one regular font at its size only. Bold,
                            // italic or a control's own font family never show in this stub's PDF,
                            // unlike ActiveReports, which exports each control with its own font.
                            var objFont = new XFont(SectionDocument.FontFamilyName, objItem.FontSize, XFontStyleEx.Regular);
                            var objFmt = objItem.Alignment == 2 ? XStringFormats.TopRight : objItem.Alignment == 1 ? XStringFormats.TopCenter : XStringFormats.TopLeft;
                            gfx.DrawString(objItem.Text, objFont, XBrushes.Black, new XRect(x, y, w, h), objFmt);
                        }
                    }
                }
                objPdf.Save(strPath);
            }
        }

        /// <summary>Serves the Gothic font file from the machine's font folders.</summary>
        private class FontResolver : IFontResolver
        {
            private static readonly string[] mstrNames = { "ipag.ttf", "fonts-japanese-gothic.ttf", "msgothic.ttf" };

            public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
            {
                return new FontResolverInfo("Gothic");
            }

            public byte[] GetFont(string faceName)
            {
                string[] strDirs = { "/usr/share/fonts", "/usr/local/share/fonts", Environment.GetFolderPath(Environment.SpecialFolder.Fonts) };
                foreach (string strName in mstrNames)
                    foreach (string strDir in strDirs.Where(d => d != "" && Directory.Exists(d)))
                    {
                        string strFile = Directory.EnumerateFiles(strDir, strName, SearchOption.AllDirectories).FirstOrDefault();
                        if (strFile != null)
                            return File.ReadAllBytes(strFile);
                    }
                throw new FileNotFoundException("No Japanese Gothic font (e.g. fonts-ipafont-gothic) was found.");
            }
        }
    }
}
