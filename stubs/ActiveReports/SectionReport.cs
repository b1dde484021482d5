// Stand-in for the GrapeCity ActiveReports report engine (not served by any registry).
// Only the members H2166MT calls: fields, the DataInitialize and FetchData events, sections,
// and a run that lays each fetched record out on A4 pages.
using System;
using System.Collections.Generic;
using System.Linq;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

namespace GrapeCity.ActiveReports
{
    public class FetchEventArgs : EventArgs
    {
        public bool EOF;
    }

    public delegate void FetchEventHandler(object sender, FetchEventArgs eArgs);

    public class Field
    {
        public string Name;
        public object Value;
    }

    public class FieldCollection
    {
        private readonly Dictionary<string, Field> mdicField = new Dictionary<string, Field>();

        public Field Add(string name)
        {
            var objField = new Field { Name = name };
            mdicField[name] = objField;
            return objField;
        }

        public bool Contains(string name) => mdicField.ContainsKey(name);

        public Field this[string name] => mdicField[name];
    }

    public class SectionCollection : List<SectionReportModel.Section>
    {
    }

    public class SectionReport : IDisposable
    {
        // A4 in inches.
        public float PaperWidth = 8.27f;
        public float PaperHeight = 11.69f;
        public float Margin = 0.3f;

        public FieldCollection Fields { get; } = new FieldCollection();
        public SectionCollection Sections { get; } = new SectionCollection();
        public SectionDocument Document { get; } = new SectionDocument();

        public event EventHandler DataInitialize;
        public event FetchEventHandler FetchData;

        private Page mPage;
        private float msngY;

        /// <summary>DataInitialize once, then FetchData until EOF; each record is laid out.</summary>
        public void Run()
        {
            Document.Pages.Clear();
            mPage = null;
            DataInitialize?.Invoke(this, EventArgs.Empty);
            // Only group headers, group footers and details are ever laid out. Page and report
            // headers and footers in Sections print nothing in this stub, unlike ActiveReports,
            // which prints them on every page or once per report.
            var lstHeader = Sections.OfType<GroupHeader>().ToList();
            var lstFooter = Sections.OfType<GroupFooter>().Reverse().ToList();
            string[] strKeys = null;
            while (true)
            {
                var eArgs = new FetchEventArgs();
                FetchData?.Invoke(this, eArgs);
                if (eArgs.EOF)
                    break;
                string[] strNew = lstHeader.Select(h => FieldText(h.DataField)).ToArray();
                int intChg = strKeys == null ? 0 : FirstChange(strKeys, strNew);
                if (intChg >= 0)
                {
                    if (strKeys != null)
                        foreach (var objF in lstFooter.Take(lstFooter.Count - intChg))
                            Render(objF);
                    for (int i = intChg; i < lstHeader.Count; i++)
                    {
                        if (strKeys != null && lstHeader[i].NewPage == NewPage.Before)
                            mPage = null;
                        Render(lstHeader[i]);
                    }
                }
                foreach (var objD in Sections.OfType<Detail>())
                    Render(objD);
                strKeys = strNew;
            }
            if (strKeys != null)
                foreach (var objF in lstFooter)
                    Render(objF);
        }

        private static int FirstChange(string[] strOld, string[] strNew)
        {
            for (int i = 0; i < strNew.Length; i++)
                if (strOld[i] != strNew[i])
                    return i;
            return -1;
        }

        private string FieldText(string strField)
        {
            if (string.IsNullOrEmpty(strField) || !Fields.Contains(strField))
                return "";
            return Convert.ToString(Fields[strField].Value);
        }

        private void Render(SectionReportModel.Section objSection)
        {
            if (!objSection.Visible)
                return;
            // Sections have a fixed height here: a section that does not fit below the current one
            // starts a new page, and a section never grows or shrinks to fit its text as
            // ActiveReports can.
            if (mPage == null || msngY + objSection.Height > PaperHeight - Margin)
            {
                mPage = new Page { Width = PaperWidth, Height = PaperHeight };
                Document.Pages.Add(mPage);
                msngY = Margin;
            }
            foreach (var objCtl in objSection.Controls)
            {
                var objItem = new PageItem
                {
                    Name = objCtl.Name ?? "",
                    X = Margin + objCtl.Left,
                    Y = msngY + objCtl.Top,
                    Width = objCtl.Width,
                    Height = objCtl.Height,
                };
                if (objCtl is Line objLine)
                {
                    objItem.IsLine = true;
                    objItem.X = Margin + objLine.X1;
                    objItem.Y = msngY + objLine.Y1;
                    objItem.Width = objLine.X2 - objLine.X1;
                    objItem.Height = objLine.Y2 - objLine.Y1;
                }
                else if (objCtl is SectionReportModel.TextBox objTxt)
                {
                    objItem.Text = string.IsNullOrEmpty(objTxt.DataField) ? objTxt.Text : FieldText(objTxt.DataField);
                }
                else if (objCtl is Label objLbl)
                {
                    objItem.Text = objLbl.Text;
                }
                if (objCtl is TextControl objTc)
                {
                    objItem.FontSize = objTc.FontSize;
                    objItem.Alignment = objTc.Alignment;
                }
                mPage.Items.Add(objItem);
            }
            msngY += objSection.Height;
        }

        public void Dispose()
        {
            Document.Pages.Clear();
        }
    }
}
