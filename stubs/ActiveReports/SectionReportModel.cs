// Stand-in for the GrapeCity ActiveReports report engine (not served by any registry):
// the sections and controls H2166MT's layout uses. Positions and sizes are in inches.
using System.Collections.Generic;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    public enum NewPage
    {
        None,
        Before,
    }

    public abstract class ARControl
    {
        public string Name;
        public float Left;
        public float Top;
        public float Width;
        public float Height;
    }

    public abstract class TextControl : ARControl
    {
        public float FontSize = 8f;
        // 0 left, 1 centre, 2 right
        public int Alignment;
    }

    public class Label : TextControl
    {
        public string Text = "";
    }

    public class TextBox : TextControl
    {
        public string DataField = "";
        public string Text = "";
    }

    public class Line : ARControl
    {
        public float X1;
        public float Y1;
        public float X2;
        public float Y2;
    }

    public abstract class Section
    {
        public string Name;
        public float Height;
        public bool Visible = true;
        public List<ARControl> Controls { get; } = new List<ARControl>();
    }

    public class Detail : Section
    {
    }

    public class GroupHeader : Section
    {
        public string DataField = "";
        public NewPage NewPage;
    }

    public class GroupFooter : Section
    {
    }
}
