/*
 * Declares, for one part of the partial ActiveReports section report class RptH2166MT_Out, the
 * private fields for its Label controls, plus one group header section and one group footer
 * section. None of the fields has an initializer, so each one is null until something assigns it.
 * Because the class is partial, every other part of RptH2166MT_Out can reach these private fields
 * by name. A rename or removal here must therefore be matched in each part that refers to the
 * field. The file holds declarations only and has no methods or logic.
 */
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.SectionReportModel;

using System.Windows.Forms;

namespace H2166MT
{
    /// <summary>
    /// RptH2166MT の概要の説明です。
    /// </summary>
    public partial class RptH2166MT_Out : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// Each field is only a typed reference to a SectionReportModel.Label control. The numeric
        /// suffixes do not run in order and do not run without breaks: 270 jumps to 285, and
        /// Label1, Label3 and Label95 sit among the three-digit names. The order of declaration
        /// therefore gives no index that code could loop over. A new field can take any name not
        /// already used in the class.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label Label270;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label285;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label286;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label287;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label288;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label289;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label290;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label291;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label292;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label293;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label294;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label295;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label296;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label297;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label298;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label299;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label300;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label301;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label302;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label303;
        /// <summary>
        /// Label1 breaks the three-digit numbering of the fields before it. Keep its name exactly
        /// as written wherever it is referenced.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label Label1;
        /// <summary>
        /// GrpHKEY is a GroupHeader section, not a control. In an ActiveReports section report, a
        /// group header is printed again each time the value of the data field it is bound to
        /// changes. Any controls placed in it repeat once per group, not once per record.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader GrpHKEY;
        /// <summary>
        /// GroupFooter1 is the footer section that closes a group. In a section report it prints
        /// after the detail rows of each group. Controls placed here appear once at the end of
        /// every group.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter GroupFooter1;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label95;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label94;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label100;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label101;
        /// <summary>
        /// lblTenki is one of the few fields here with a lbl prefix rather than a LabelNNN name.
        /// Refer to it under exactly this spelling.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTenki;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label127;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label126;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label305;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label306;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label307;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label308;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label309;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label310;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label311;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label312;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label313;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label314;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label315;
        /// <summary>
        /// lblR1_KAISY04 and lblR2_KAISY04 differ only in R1 versus R2. In the declarations, each
        /// is followed by an unrelated numbered Label. Code that picks one of the pair by building
        /// its name must use exactly these two forms.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label lblR1_KAISY04;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label31;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblR2_KAISY04;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label75;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label316;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label318;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label320;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label321;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label322;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label323;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label324;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label326;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label327;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label328;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label329;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label330;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label331;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label332;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label3;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label4;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label5;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label6;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label93;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label211;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label212;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label213;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label214;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label215;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label216;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label217;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label218;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label224;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label225;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label227;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label228;
        /// <summary>
        /// Label325 is declared here, after Label228, and not next to Label324 and Label326.
        /// Declaration order has no effect on these fields, so their position in this list may
        /// differ from their numbers.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label Label325;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label339;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label340;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label341;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label342;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label343;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label344;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label210;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label346;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label347;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label333;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label334;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label335;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label336;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label337;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label338;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label345;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label348;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label349;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label350;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label351;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label352;
        private GrapeCity.ActiveReports.SectionReportModel.Label Label221;
        /// <summary>
        /// lblA4_01_Name2 through lblA4_08_Name2 form a series of eight labels with a zero-padded
        /// two-digit index. A lookup by built name must keep the padding: index 3 gives
        /// lblA4_03_Name2, not lblA4_3_Name2. Index 9 would find no field, because the series ends
        /// at 08.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label lblA4_01_Name2;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblA4_02_Name2;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblA4_03_Name2;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblA4_04_Name2;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblA4_05_Name2;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblA4_06_Name2;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblA4_07_Name2;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblA4_08_Name2;
    }
}
