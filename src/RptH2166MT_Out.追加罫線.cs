/*
 * Declares private auto-properties typed as ActiveReports Line and Label controls for the section
 * report class RptH2166MT_Out. The class is partial, so these members share one scope with every
 * other part of it: any part may read or assign them, and no other part may declare a member with
 * the same name. Nothing here creates, positions or attaches a control. A property only holds a
 * reference, and a control is drawn only once it is placed in a report section. These members have
 * no data flow or call order of their own here.
 */
namespace H2166MT
{
	/// <summary>
	/// RptH2166MT の概の説明です。
	/// </summary>
	public partial class RptH2166MT_Out : GrapeCity.ActiveReports.SectionReport
	{
    #region Activeで作成したﾌｨｰﾙﾄﾞ


        //2014/11 今回は使わないが、保険で追加しておこう!!
        private GrapeCity.ActiveReports.SectionReportModel.Line Line100 { get; set; }
        /// <summary>
        /// Line101 through Line114 continue the run begun by Line100; each has a public-shaped get
        /// and set inside a private scope, so any part of the class may swap the referenced
        /// control, and a reader gets whatever was assigned last.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Line Line101 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line102 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line103 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line104 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line105 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line106 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line107 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line108 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line109 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line110 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line111 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line112 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line113 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line114 { get; set; }
        /// <summary>
        /// Line115 is skipped at this point and declared after Line123; look members up by name,
        /// not by their position in this list.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Line Line116 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line117 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line118 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line119 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line120 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line121 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line122 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line123 { get; set; }
        /// <summary>
        /// Line115 sits out of numeric order; member order inside a class has no effect on which
        /// control a name refers to, so it can be moved without changing behavior.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Line Line115 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line124 { get; set; }
        /// <summary>
        /// The run jumps from Line124 to Line128 here; Line125 to Line127 are declared near the end
        /// of this region.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Line Line128 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line129 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line130 { get; set; }
        /// <summary>
        /// Line131 and Line132 are likewise declared further down, beside Line125 to Line127.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Line Line133 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line134 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line135 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line136 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line137 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line138 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line139 { get; set; }
        /// <summary>
        /// Label376 is interleaved with the lines; its type is Label, not Line, so code that walks
        /// this region expecting lines must check each member's declared type.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label Label376 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line140 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label378 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label379 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label380 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label381 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label382 { get; set; }
        /// <summary>
        /// Label261 through Label275 form a numeric run apart from Label376 to Label382 above;
        /// names in its gaps, such as Label262, are not members declared here.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label Label261 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label263 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label265 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label267 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label269 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label271 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label272 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label273 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label274 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label275 { get; set; }
        /// <summary>
        /// Label386 to Label390 follow; Label377, which falls inside the earlier Label376 run, is
        /// declared later beside Label41.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label Label386 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label387 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label388 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label389 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label390 { get; set; }
        /// <summary>
        /// Line141 and Line143 to Line145 are declared here, while Line142 and Line146 appear
        /// further down among the labels.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Line Line141 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line143 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line144 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line145 { get; set; }
        /// <summary>
        /// Label41 and Label85 carry numbers far below the rest of this region; before adding or
        /// renaming a member, check every part of the partial class, since a duplicate name does
        /// not build.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label Label41 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label377 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label394 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label395 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label396 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label397 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label398 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label399 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label400 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label85 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label319 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label317 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label401 { get; set; }
        /// <summary>
        /// Line142 and Line146 complete the Line141 to Line146 run begun above.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Line Line142 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line146 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label128 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label131 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label132 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label133 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label134 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label135 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label151 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label152 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Label Label153 { get; set; }
        /// <summary>
        /// Line125 to Line127 and Line131 to Line132 fill the gaps left in the Line100 to Line140
        /// run.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Line Line125 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line126 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line127 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line131 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line132 { get; set; }
        /// <summary>
        /// Line41 to Line43 and Line49 to Line51 are low-numbered lines grouped here; like every
        /// member in this region they are private, so only code inside RptH2166MT_Out can reach
        /// them.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Line Line41 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line42 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line43 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line49 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line50 { get; set; }
        private GrapeCity.ActiveReports.SectionReportModel.Line Line51 { get; set; }
        /// <summary>
        /// Label304 closes the region; renaming or removing any member here breaks each reference
        /// to it in the other parts of the class, and those references then fail to build.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label Label304 { get; set; }

        #endregion
    }
}
