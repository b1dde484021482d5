/*
 * Builds the rows of a store daily count report by feeding ActiveReports one data row per store
 * and date from ModH2166MT_Main.gdtbMain. The constructor wires the DataInitialize and FetchData
 * events and records the row count. DataInitialize registers every bound field name and fills the
 * per-run header values. Each FetchData call then reads the row at mintI, fills the field groups
 * through a fixed sequence of helper methods, and advances the cursor and progress display.
 * mintKaisyu_Total is shared state that FetchData resets and SubA1_KAISYU_SET adds into, so the
 * helpers must run between that reset and the final KAISYU_TOTAL output.
 */
using System;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace H2166MT
{
    /// <summary>
    /// ◇◇◇　店舗日報件数表　印刷部　◇◇◇
    /// </summary>
    public partial class RptH2166MT_Out : SectionReport
    {
        /// <summary>
        /// Runs once before the first FetchData. The two setup calls run before the field list is
        /// built, and every field must be registered here before FetchData assigns to it by name.
        /// </summary>
        private void RptH2166MT_Out_DataInitialize(object sender, EventArgs e)
        {
            this.sub検索条件設定処理();

            this.subヘッダー項目設定処理();

            // Fields追加
            this.Fields.Add("PGMID");
            this.Fields.Add("VER");
            this.Fields.Add("SEQ");
            this.Fields.Add("DATE");
            this.Fields.Add("TITLE");
            this.Fields.Add("TENPOCD");
            this.Fields.Add("TENPONM");
            this.Fields.Add("SDATE");
            this.Fields.Add("YOUBI");
            this.Fields.Add("TENKI");
            this.Fields.Add("KEY_KEY");
            // The R1_ and R2_ groups declare the same names. SubA1_* fills the R1_ group and
            // SubA2_* fills the R2_ group, each from the matching column prefix of the data row.
            this.Fields.Add("R1_DKUBN01");
            this.Fields.Add("R1_DKUBN02");
            this.Fields.Add("R1_DKUBN03");
            this.Fields.Add("R1_DKUBN04");
            this.Fields.Add("R1_DKUBN57");
            this.Fields.Add("R1_DKUBN06");
            this.Fields.Add("R1_DKUBN08");
            this.Fields.Add("R1_DKUBN11");
            this.Fields.Add("R1_TOTAL_1");
            this.Fields.Add("R1_KYAKU");
            this.Fields.Add("R1_KAISYU01");
            this.Fields.Add("R1_KAISYU02");
            this.Fields.Add("R1_KAISYU03");
            this.Fields.Add("R1_KAISYU04");
            this.Fields.Add("R1_KAISYU05");
            this.Fields.Add("R1_KAISYU_T");
            this.Fields.Add("R1_KAISYU_A");
            this.Fields.Add("R1_KAISYU_B");
            this.Fields.Add("R1_KAISYU_C");
            this.Fields.Add("R1_KAISYU_D");
            this.Fields.Add("R1_9764");
            this.Fields.Add("R1_9750");
            this.Fields.Add("R1_TOTAL_2");
            this.Fields.Add("R2_DKUBN01");
            this.Fields.Add("R2_DKUBN02");
            this.Fields.Add("R2_DKUBN03");
            this.Fields.Add("R2_DKUBN04");
            this.Fields.Add("R2_DKUBN57");
            this.Fields.Add("R2_DKUBN06");
            this.Fields.Add("R2_DKUBN08");
            this.Fields.Add("R2_DKUBN11");
            this.Fields.Add("R2_TOTAL_1");
            this.Fields.Add("R2_KYAKU");
            this.Fields.Add("R2_KAISYU01");
            this.Fields.Add("R2_KAISYU02");
            this.Fields.Add("R2_KAISYU03");
            this.Fields.Add("R2_KAISYU04");
            this.Fields.Add("R2_KAISYU05");
            this.Fields.Add("R2_KAISYU_T");
            this.Fields.Add("R2_KAISYU_A");
            this.Fields.Add("R2_KAISYU_B");
            this.Fields.Add("R2_KAISYU_C");
            this.Fields.Add("R2_KAISYU_D");
            this.Fields.Add("R2_9764");
            this.Fields.Add("R2_9750");
            this.Fields.Add("R2_TOTAL_2");
            // Written at the end of each FetchData from the total that the collection helpers add
            // into mintKaisyu_Total for that row.
            this.Fields.Add("KAISYU_TOTAL");
            this.Fields.Add("A4_KOSU01");
            this.Fields.Add("A4_KOSU02");
            this.Fields.Add("A4_KOSU03");
            this.Fields.Add("A4_KOSU04");
            this.Fields.Add("A4_KOSU05");
            this.Fields.Add("A4_KOSU06");
            this.Fields.Add("A4_KOSU07");
            this.Fields.Add("A4_KOSU08");
            this.Fields.Add("A4_KOSU09");
            this.Fields.Add("A4_KOSU10");
            this.Fields.Add("A4_DATA01");
            this.Fields.Add("A4_DATA02");
            this.Fields.Add("A4_DATA03");
            this.Fields.Add("A4_DATA04");
            this.Fields.Add("A4_DATA05");
            this.Fields.Add("A4_DATA06");
            this.Fields.Add("A4_DATA07");
            this.Fields.Add("A4_DATA08");
            this.Fields.Add("A4_DATA09");
            this.Fields.Add("A4_DATA10");
            this.Fields.Add("A4_KOSUT");
            this.Fields.Add("A4_TOTAL");
            this.Fields.Add("A5_REG1");
            this.Fields.Add("A5_REG2");
            this.Fields.Add("A5_TOTAL");
            this.Fields.Add("B1_REG01");
            this.Fields.Add("B1_REG02");
            this.Fields.Add("B1_REG03");
            this.Fields.Add("B1_REG04");
            this.Fields.Add("B1_REG05");
            this.Fields.Add("B1_REG06");
            this.Fields.Add("B1_REG07");
            this.Fields.Add("B1_DATA01");
            this.Fields.Add("B1_DATA02");
            this.Fields.Add("B1_DATA03");
            this.Fields.Add("B1_DATA04");
            this.Fields.Add("B1_DATA05");
            this.Fields.Add("B1_DATA06");
            this.Fields.Add("B1_DATA07");
            this.Fields.Add("B1_TANTO01");
            this.Fields.Add("B1_TANTO02");
            this.Fields.Add("B1_TANTO03");
            this.Fields.Add("B1_TANTO04");
            this.Fields.Add("B1_TANTO05");
            this.Fields.Add("B1_TANTO06");
            this.Fields.Add("B1_TANTO07");
            this.Fields.Add("B1_TOTAL");
            this.Fields.Add("B2_R1_DKUBN5");
            this.Fields.Add("B2_R1_DKUBN7");
            this.Fields.Add("B2_R2_DKUBN5");
            this.Fields.Add("B2_R2_DKUBN7");
            this.Fields.Add("B2_T_DKUBN5");
            this.Fields.Add("B2_T_DKUBN7");
            this.Fields.Add("B3_R1_DATA");
            this.Fields.Add("B3_R2_DATA");
            this.Fields.Add("B3_T_DATA");
            this.Fields.Add("B4_REG01");
            this.Fields.Add("B4_REG02");
            this.Fields.Add("B4_REG03");
            this.Fields.Add("B4_REG04");
            this.Fields.Add("B4_REG05");
            this.Fields.Add("B4_REG06");
            this.Fields.Add("B4_REG07");
            this.Fields.Add("B4_DKUBN01");
            this.Fields.Add("B4_DKUBN02");
            this.Fields.Add("B4_DKUBN03");
            this.Fields.Add("B4_DKUBN04");
            this.Fields.Add("B4_DKUBN05");
            this.Fields.Add("B4_DKUBN06");
            this.Fields.Add("B4_DKUBN07");
            this.Fields.Add("B4_DATA01");
            this.Fields.Add("B4_DATA02");
            this.Fields.Add("B4_DATA03");
            this.Fields.Add("B4_DATA04");
            this.Fields.Add("B4_DATA05");
            this.Fields.Add("B4_DATA06");
            this.Fields.Add("B4_DATA07");
            this.Fields.Add("B4_TANTO01");
            this.Fields.Add("B4_TANTO02");
            this.Fields.Add("B4_TANTO03");
            this.Fields.Add("B4_TANTO04");
            this.Fields.Add("B4_TANTO05");
            this.Fields.Add("B4_TANTO06");
            this.Fields.Add("B4_TANTO07");
            this.Fields.Add("B4_TOTAL");
            this.Fields.Add("B5_REG01");
            this.Fields.Add("B5_REG02");
            this.Fields.Add("B5_REG03");
            this.Fields.Add("B5_REG04");
            this.Fields.Add("B5_REG05");
            this.Fields.Add("B5_REG06");
            this.Fields.Add("B5_DKUBN01");
            this.Fields.Add("B5_DKUBN02");
            this.Fields.Add("B5_DKUBN03");
            this.Fields.Add("B5_DKUBN04");
            this.Fields.Add("B5_DKUBN05");
            this.Fields.Add("B5_DKUBN06");
            this.Fields.Add("B5_KOSU01");
            this.Fields.Add("B5_KOSU02");
            this.Fields.Add("B5_KOSU03");
            this.Fields.Add("B5_KOSU04");
            this.Fields.Add("B5_KOSU05");
            this.Fields.Add("B5_KOSU06");
            this.Fields.Add("B5_DATA01");
            this.Fields.Add("B5_DATA02");
            this.Fields.Add("B5_DATA03");
            this.Fields.Add("B5_DATA04");
            this.Fields.Add("B5_DATA05");
            this.Fields.Add("B5_DATA06");
            this.Fields.Add("B5_DATA07");
            this.Fields.Add("B5_TOTAL");
            this.Fields.Add("B6_DATA");
            this.Fields.Add("B6_TANTO");
            this.Fields.Add("B7_REG01");
            this.Fields.Add("B7_REG02");
            this.Fields.Add("B7_REG03");
            this.Fields.Add("B7_REG04");
            this.Fields.Add("B7_REG05");
            this.Fields.Add("B7_REG06");
            this.Fields.Add("B7_REG07");
            this.Fields.Add("B7_REG08");
            this.Fields.Add("B7_DATA01");
            this.Fields.Add("B7_DATA02");
            this.Fields.Add("B7_DATA03");
            this.Fields.Add("B7_DATA04");
            this.Fields.Add("B7_DATA05");
            this.Fields.Add("B7_DATA06");
            this.Fields.Add("B7_DATA07");
            this.Fields.Add("B7_DATA08");
            this.Fields.Add("B7_TANTO01");
            this.Fields.Add("B7_TANTO02");
            this.Fields.Add("B7_TANTO03");
            this.Fields.Add("B7_TANTO04");
            this.Fields.Add("B7_TANTO05");
            this.Fields.Add("B7_TANTO06");
            this.Fields.Add("B7_TANTO07");
            this.Fields.Add("B7_TANTO08");
            this.Fields.Add("B8_REG01");
            this.Fields.Add("B8_REG02");
            this.Fields.Add("B8_REG03");
            this.Fields.Add("B8_REG04");
            this.Fields.Add("B8_REG05");
            this.Fields.Add("B8_REG06");
            this.Fields.Add("B8_REG07");
            this.Fields.Add("B8_REG08");
            this.Fields.Add("B8_DATA01");
            this.Fields.Add("B8_DATA02");
            this.Fields.Add("B8_DATA03");
            this.Fields.Add("B8_DATA04");
            this.Fields.Add("B8_DATA05");
            this.Fields.Add("B8_DATA06");
            this.Fields.Add("B8_DATA07");
            this.Fields.Add("B8_DATA08");
            this.Fields.Add("B8_TANTO01");
            this.Fields.Add("B8_TANTO02");
            this.Fields.Add("B8_TANTO03");
            this.Fields.Add("B8_TANTO04");
            this.Fields.Add("B8_TANTO05");
            this.Fields.Add("B8_TANTO06");
            this.Fields.Add("B8_TANTO07");
            this.Fields.Add("B8_TANTO08");
            this.Fields.Add("B9_REG01");
            this.Fields.Add("B9_REG02");
            this.Fields.Add("B9_REG03");
            this.Fields.Add("B9_REG04");
            this.Fields.Add("B9_REG05");
            this.Fields.Add("B9_DATA01");
            this.Fields.Add("B9_DATA02");
            this.Fields.Add("B9_DATA03");
            this.Fields.Add("B9_DATA04");
            this.Fields.Add("B9_DATA05");
            this.Fields.Add("B9_TANTO01");
            this.Fields.Add("B9_TANTO02");
            this.Fields.Add("B9_TANTO03");
            this.Fields.Add("B9_TANTO04");
            this.Fields.Add("B9_TANTO05");
            this.Fields.Add("B10_DATA01");
            this.Fields.Add("B10_DATA02");
            this.Fields.Add("B10_DATA03");
            this.Fields.Add("B10_DATATO");

            // The constructor sets i to 1, and it is set back to 0 each time data initialization
            // runs.
            this.i = 0;

            this.Fields["PGMID"].Value = ModH2166MT_Main.gstrPGMID;
            this.Fields["VER"].Value = ModH2166MT_Main.gstrVER;
            // "#######0" prints the sequence number with at least one digit and no grouping
            // separators.
            this.Fields["SEQ"].Value = Strings.Format(ModH2166MT_Main.gobjCommDB.mintPrintSEQ_999, "#######0");
            // The print timestamp is taken once here, so every row and page of a run shows the
            // same time.
            this.Fields["DATE"].Value = Strings.Format(DateTime.Now, "印字日時 : yyyy年MM月dd日 HH:mm:ss");
            this.Fields["TITLE"].Value = ModH2166MT_Main.gHeaderTitle;

            // The progress maximum is the row count captured in the constructor, and FetchData
            // reports progress against it.
            ModH2166MT_Main.gcntFP.mcntFPintPbar[0] = this.mintDitailMax;
        }

        #region データ行を作成

        private void RptH2166MT_Out_FetchData(object sender, FetchEventArgs eArgs)
        {
            // mintI runs from 0 to mintDitailMax - 1. When the table is empty, the first call
            // already ends the report.
            if (this.mintI > (this.mintDitailMax - 1))
            {
                eArgs.EOF = true;
                return;
            }

            // Reset per row, because SubA1_KAISYU_SET adds into this total rather than assigning
            // it. Without the reset, the previous store's amounts would carry into KAISYU_TOTAL.
            this.mintKaisyu_Total = 0;

            //******************************
            //gwhereWhere
            //******************************
            //  SDATE  INTEGER,
            //  TENPO  INTEGER,
            //******************************
            System.Data.DataRow Rowm = ModH2166MT_Main.gdtbMain.Rows[this.mintI];

            // データ項目設定
            Fields["KEY_KEY"].Value = Strings.Format((Conversions.ToDecimal(Rowm["SDATE"]) * 100000) + Conversions.ToInteger(Rowm["TENPO"]), "0");
            // KEY_KEY above places TENPO in the low five digits under SDATE: an SDATE of N and a
            // TENPO of 12 give N followed by 00012, as long as TENPO stays below 100000.
            Fields["TENPOCD"].Value = Strings.Format(Conversions.ToInteger(Rowm["TENPO"]), "0");
            Fields["TENPONM"].Value = ModH2166MT_Main.gFnc店舗名称取得(Conversions.ToInteger(Rowm["TENPO"]));

            // SubA1_DATA_SET also fills the SDATE, YOUBI and TENKI fields for the row. The helpers
            // all take the same row and write separate field groups.
            this.SubA1_DATA_SET(Rowm);          // 504 単品集計
            this.SubA1_KAISYU_SET(Rowm);        // 504 単品集計
            this.SubA2_DATA_SET(Rowm);          // 504 単品集計
            this.SubA2_KAISYU_SET(Rowm);        // 504 単品集計
            this.subA1A2_Bumon_SET(Rowm);       // 504 単品集計

            this.SubA4_DATA_SET(Rowm);          // 左側

            subA5_DATA_SET(Rowm);               // 左側

            this.SubB1_DATA_SET(Rowm);          // 単品モニター集計
            this.SubB2_DATA_SET(Rowm);          // 単品モニター集計
            this.SubB3_DATA_SET(Rowm);          // 単品モニター集計
            this.SubB4_DATA_SET(Rowm);          // 単品モニター集計
            this.SubB5_DATA_SET(Rowm);          // 単品モニター集計
            this.SubB6_DATA_SET(Rowm);          // 単品モニター集計
            this.SubB7_DATA_SET(Rowm);          // 単品モニター集計
            this.SubB8_DATA_SET(Rowm);          // 単品モニター集計
            this.SubB9_DATA_SET(Rowm);          // 単品モニター集計
            this.SubB10_DATA_SET(Rowm);         // 単品モニター集計

            // Cleared first so a row with no collected money prints blank instead of keeping the
            // previous row's text.
            this.Fields["KAISYU_TOTAL"].Value = "";
            if (this.mintKaisyu_Total > 0)
            {
                // For example, collections of 3000 and 1500 for this row give "4,500円".
                this.Fields["KAISYU_TOTAL"].Value = Strings.Format(this.mintKaisyu_Total, "#,##0") + "円";
            }

            // Advanced only after all fields are filled, so the next call reads the following row.
            this.mintI++;

            // Progress is reported as the count of rows done so far, out of the maximum set in
            // DataInitialize.
            ModH2166MT_Main.gcntFP.mcntFPintPbar[1] = this.mintI;
            ModH2166MT_Main.gcntFP.cntsubFP_Disp(6);

            // Tells ActiveReports that the fields now hold a row to print.
            eArgs.EOF = false;
        }

        #endregion

        /// <summary>
        /// 店舗の指定日の天気を取得
        /// </summary>
        /// <param name="intSDATE"></param>
        /// <param name="intTENPO"></param>
        /// <returns></returns>
        private string FncTenki_Get(int intSDATE, int intTENPO)
        {
            // Stays empty when the lookup below reports failure, so the TENKI field prints blank.
            string strTENKI = "";
            // This is the shared instance from ModH2166MT_Main, so the company, store and date
            // written below persist on it after the call.
            clsEIGYO.mclsEIGYO objEIGYO = ModH2166MT_Main.gobjEigyo;
            objEIGYO.mintKAISYA = ModH2166MT_Main.gintIni会社;
            objEIGYO.mintTENPO = intTENPO;
            objEIGYO.mintYMD = intSDATE;
            // Only on a true result is mstrTENKINM1 read. Any other result leaves the empty
            // string.
            if (objEIGYO.Fnc日付_３天気名称() == true)
            {
                strTENKI = objEIGYO.mstrTENKINM1;
            }
            // This only clears the local reference. The shared object stays referenced from
            // ModH2166MT_Main.
            objEIGYO = null;
            return strTENKI;
        }

        public RptH2166MT_Out()
        {
            // FetchData depends on DataInitialize having registered the fields, and ActiveReports
            // raises the two events in that order.
            this.DataInitialize += RptH2166MT_Out_DataInitialize;
            this.FetchData += RptH2166MT_Out_FetchData;

            this.mintI = 0;
            this.i = 1;
            // The row count is fixed when the report is built, so gdtbMain must already be filled
            // by then. Rows added later are never fetched.
            this.mintDitailMax = ModH2166MT_Main.gdtbMain.Rows.Count;
            this.mintKaisyu_Total = 0;

            this.Detail = null;

            // Runs after the counters and handlers are set.
            InitializeComponent();
        }

        /// <summary>
        /// 明細データ作成
        /// </summary>
        /// <param name="RowM"></param>
        private void SubA1_DATA_SET(System.Data.DataRow RowM)
        {
            // SDATE is an eight-digit integer split by the custom format. For example, 12345678
            // prints as "1234年 56月 78日".
            this.Fields["SDATE"].Value = Strings.Format(Conversions.ToInteger(RowM["SDATE"]), "0000年 00月 00日");
            // The integer is reformatted with slashes and parsed back into a date. "dddd" gives
            // the full weekday name in the current culture. An SDATE that is not a valid calendar
            // date makes the conversion throw.
            this.Fields["YOUBI"].Value = Conversions.ToDate(Strings.Format(Conversions.ToInteger(RowM["SDATE"]), "0000/00/00")).ToString("dddd");
            // Looks up the weather name for this store and date through FncTenki_Get.
            this.Fields["TENKI"].Value = FncTenki_Get(Conversions.ToInteger(RowM["SDATE"]), Conversions.ToInteger(RowM["TENPO"]));

            // Two amounts are taken out of category 01 for display. For example, DKUBN01 1000,
            // R1_9764 100 and R1_9750 50 print as "850円".
            this.Fields["R1_DKUBN01"].Value = Strings.Format(Conversions.ToInteger(RowM["R1_DKUBN01"]) - Conversions.ToInteger(RowM["R1_9764"]) - Conversions.ToInteger(RowM["R1_9750"]), "#,##0円");
            this.Fields["R1_DKUBN02"].Value = Strings.Format(Conversions.ToInteger(RowM["R1_DKUBN02"]), "#,##0円");
            this.Fields["R1_DKUBN03"].Value = Strings.Format(Conversions.ToInteger(RowM["R1_DKUBN03"]), "#,##0円");
            this.Fields["R1_DKUBN04"].Value = Strings.Format(Conversions.ToInteger(RowM["R1_DKUBN04"]), "#,##0円");
            this.Fields["R1_DKUBN06"].Value = Strings.Format(Conversions.ToInteger(RowM["R1_DKUBN06"]), "#,##0円");
            // Categories 05 and 07 share one field. For example, 200 and 300 print as "500円".
            this.Fields["R1_DKUBN57"].Value = Strings.Format(Conversions.ToInteger(RowM["R1_DKUBN05"]) + Conversions.ToInteger(RowM["R1_DKUBN07"]), "#,##0円");
            this.Fields["R1_DKUBN08"].Value = Strings.Format(Conversions.ToInteger(RowM["R1_DKUBN08"]), "#,##0円");
            this.Fields["R1_DKUBN11"].Value = Strings.Format(Conversions.ToInteger(RowM["R1_DKUBN11"]), "#,##0円");

            // Adds all nine source categories, including 05 and 07 separately, then subtracts the
            // same two amounts as R1_DKUBN01. The total therefore equals the sum of the eight
            // displayed R1 amounts.
            this.Fields["R1_TOTAL_1"].Value = Strings.Format(Conversions.ToInteger(RowM["R1_DKUBN01"]) + Conversions.ToInteger(RowM["R1_DKUBN02"]) + Conversions.ToInteger(RowM["R1_DKUBN03"]) + Conversions.ToInteger(RowM["R1_DKUBN04"]) + Conversions.ToInteger(RowM["R1_DKUBN05"]) + Conversions.ToInteger(RowM["R1_DKUBN06"]) + Conversions.ToInteger(RowM["R1_DKUBN07"]) + Conversions.ToInteger(RowM["R1_DKUBN08"]) + Conversions.ToInteger(RowM["R1_DKUBN11"]) - Conversions.ToInteger(RowM["R1_9764"]) - Conversions.ToInteger(RowM["R1_9750"]), "#,##0円");
            // Visitor count formatted with grouping and a trailing 人.
            this.Fields["R1_KYAKU"].Value = Strings.Format(Conversions.ToInteger(RowM["R1_KYAKU"]), "#,##0人");
        }

        /// <summary>
        /// 回収金データ作成
        /// </summary>
        /// <param name="RowM"></param>
        private void SubA1_KAISYU_SET(System.Data.DataRow RowM)
        {
            int i;
            int intREC;
            int intSDATE;
            int intTENPO;
            // Counts matching collection rows in table order. The count decides which field each
            // amount goes into and which label text is used.
            int intKaisu = 0;
            // Running sum of the fourth and later matching amounts, all shown together in
            // R1_KAISYU04.
            int intDATA;
            // Sum of every matching amount, shown as R1_KAISYU_T.
            int intDATA1;

            //******************************
            //gwhereWhere
            //******************************
            // SDATE        INTEGER
            // TENPO        INTEGER
            // KAISYU       INTEGER
            // KAISYU_TI    DATE
            // KAISYU_DA    CHAR(4)
            // LoginName    CHAR(35)
            // UPD_TS       timestamp
            // C_TANTO      INTEGER
            // C_DATE       timestamp
            // C_PCNAME     CHAR(64)
            // U_TANTO      INTEGER
            // U_DATE       timestamp
            // U_PCNAME     CHAR(64)
            //******************************

            intSDATE = Conversions.ToInteger(RowM["SDATE"]);
            // SDATE and TENPO are converted once here and compared against every row of the
            // collection table.
            intTENPO = Conversions.ToInteger(RowM["TENPO"]);

            // All R1 collection fields are cleared first, so slots with no matching row print
            // blank. R1_KAISYU05 is cleared but not filled in this method.
            this.Fields["R1_KAISYU01"].Value = "";
            this.Fields["R1_KAISYU02"].Value = "";
            this.Fields["R1_KAISYU03"].Value = "";
            this.Fields["R1_KAISYU04"].Value = "";
            this.Fields["R1_KAISYU05"].Value = "";
            this.Fields["R1_KAISYU_T"].Value = "";
            this.Fields["R1_KAISYU_A"].Value = "";
            this.Fields["R1_KAISYU_B"].Value = "";
            this.Fields["R1_KAISYU_C"].Value = "";
            this.Fields["R1_KAISYU_D"].Value = "";

            intDATA1 = 0;

            {
                // The whole collection table is scanned for every report row, with no sorting or
                // early exit.
                var withBlock = ModH2166MT_Main.gdtbSub_KAISYU;
                intREC = 0;
                intDATA = 0;

                int loopTo = withBlock.Rows.Count - 1;
                // intREC is 0, so the scan always starts from the first row of the table.
                for (i = intREC; i <= loopTo; i++)
                {
                    System.Data.DataRow RowK = withBlock.Rows[i];

                    // The non-short-circuit & evaluates all three conversions for every row, so a
                    // null or non-numeric SDATE, TENPO or REGNO in any row throws even when an
                    // earlier test already fails. Only rows for register number 1 are counted
                    // here.
                    if (intSDATE == Conversions.ToInteger(RowK["SDATE"]) & intTENPO == Conversions.ToInteger(RowK["TENPO"]) & 1 == Conversions.ToInteger(RowK["REGNO"]))
                    {
                        // The first three matches each get their own field in table order, and
                        // every later match falls into the default branch.
                        intKaisu = intKaisu + 1;
                        switch (intKaisu)
                        {
                            case 1:
                                {
                                    // "0円" prints without thousands separators, unlike the
                                    // "#,##0円" used for R1_KAISYU_T.
                                    this.Fields["R1_KAISYU01"].Value = Strings.Format(Conversions.ToInteger(RowK["DATA"]), "0円");
                                    intDATA1 = intDATA1 + Conversions.ToInteger(RowK["DATA"]);
                                    this.mintKaisyu_Total = this.mintKaisyu_Total + Conversions.ToInteger(RowK["DATA"]);
                                    break;
                                }

                            case 2:
                                {
                                    this.Fields["R1_KAISYU02"].Value = Strings.Format(Conversions.ToInteger(RowK["DATA"]), "0円");
                                    intDATA1 = intDATA1 + Conversions.ToInteger(RowK["DATA"]);
                                    this.mintKaisyu_Total = this.mintKaisyu_Total + Conversions.ToInteger(RowK["DATA"]);
                                    break;
                                }

                            case 3:
                                {
                                    this.Fields["R1_KAISYU03"].Value = Strings.Format(Conversions.ToInteger(RowK["DATA"]), "0円");
                                    intDATA1 = intDATA1 + Conversions.ToInteger(RowK["DATA"]);
                                    this.mintKaisyu_Total = this.mintKaisyu_Total + Conversions.ToInteger(RowK["DATA"]);
                                    break;
                                }

                            default:
                                {
                                    // The field is overwritten with the running sum, so after the
                                    // loop it holds the total of the fourth and later amounts. For
                                    // example, matches of 3000, 2000, 1000, 500 and 700 give 01
                                    // "3000円", 02 "2000円", 03 "1000円", 04 "1200円" and T "7,200円".
                                    intDATA = intDATA + Conversions.ToInteger(RowK["DATA"]);
                                    this.Fields["R1_KAISYU04"].Value = Strings.Format(intDATA, "0円");
                                    intDATA1 = intDATA1 + Conversions.ToInteger(RowK["DATA"]);
                                    this.mintKaisyu_Total = this.mintKaisyu_Total + Conversions.ToInteger(RowK["DATA"]);
                                    break;
                                }
                        }
                    }
                }

                // With no matching rows the total stays blank instead of showing "0円".
                if (intKaisu > 0)
                {
                    this.Fields["R1_KAISYU_T"].Value = Strings.Format(intDATA1, "#,##0円");
                }
            }

            // These three amounts are passed to Strings.Format as raw column objects, without the
            // integer conversion used elsewhere in this file.
            this.Fields["R1_KAISYU_A"].Value = Strings.Format(RowM["R1_KAISYU_A"], "#,##0円");
            this.Fields["R1_KAISYU_B"].Value = Strings.Format(RowM["R1_KAISYU_B"], "#,##0円");
            this.Fields["R1_KAISYU_C"].Value = Strings.Format(RowM["R1_KAISYU_C"], "#,##0円");
            // R1_KAISYU_D holds a code that is converted to long and printed as the matching staff
            // name.
            this.Fields["R1_KAISYU_D"].Value = ModH2166MT_Main.gFnc担当名称取得(Conversions.ToLong(RowM["R1_KAISYU_D"]));

            // With five or more matches, slot 04 holds a combined sum and gets the label 以後合算回収金.
            // With four or fewer it is labeled ４回目回収金. The label is a control on the report, so
            // each row resets it.
            if (intKaisu >= 5)
            {
                this.lblR1_KAISY04.Text = "以後合算回収金";
            }
            else
            {
                this.lblR1_KAISY04.Text = "４回目回収金";
            }
        }

        /// <summary>
        /// 明細データ作成
        /// </summary>
        /// <param name="RowM"></param>
        private void SubA2_DATA_SET(System.Data.DataRow RowM)
        {
            // Same deduction as in SubA1_DATA_SET, using the R2_ columns: R2_9764 and R2_9750 are
            // subtracted from category 01.
            this.Fields["R2_DKUBN01"].Value = Strings.Format(Conversions.ToInteger(RowM["R2_DKUBN01"]) - Conversions.ToInteger(RowM["R2_9764"]) - Conversions.ToInteger(RowM["R2_9750"]), "#,##0円");
            this.Fields["R2_DKUBN02"].Value = Strings.Format(Conversions.ToInteger(RowM["R2_DKUBN02"]), "#,##0円");
            this.Fields["R2_DKUBN03"].Value = Strings.Format(Conversions.ToInteger(RowM["R2_DKUBN03"]), "#,##0円");
            this.Fields["R2_DKUBN04"].Value = Strings.Format(Conversions.ToInteger(RowM["R2_DKUBN04"]), "#,##0円");
            this.Fields["R2_DKUBN06"].Value = Strings.Format(Conversions.ToInteger(RowM["R2_DKUBN06"]), "#,##0円");
            // Categories 05 and 07 are shown combined, matching the R1 layout.
            this.Fields["R2_DKUBN57"].Value = Strings.Format(Conversions.ToInteger(RowM["R2_DKUBN05"]) + Conversions.ToInteger(RowM["R2_DKUBN07"]), "#,##0円");
            this.Fields["R2_DKUBN08"].Value = Strings.Format(Conversions.ToInteger(RowM["R2_DKUBN08"]), "#,##0円");
            this.Fields["R2_DKUBN11"].Value = Strings.Format(Conversions.ToInteger(RowM["R2_DKUBN11"]), "#,##0円");
            // Nine categories minus the two deducted amounts, so the total matches the sum of the
            // eight displayed R2 amounts.
            this.Fields["R2_TOTAL_1"].Value = Strings.Format(Conversions.ToInteger(RowM["R2_DKUBN01"]) + Conversions.ToInteger(RowM["R2_DKUBN02"]) + Conversions.ToInteger(RowM["R2_DKUBN03"]) + Conversions.ToInteger(RowM["R2_DKUBN04"]) + Conversions.ToInteger(RowM["R2_DKUBN05"]) + Conversions.ToInteger(RowM["R2_DKUBN06"]) + Conversions.ToInteger(RowM["R2_DKUBN07"]) + Conversions.ToInteger(RowM["R2_DKUBN08"]) + Conversions.ToInteger(RowM["R2_DKUBN11"]) - Conversions.ToInteger(RowM["R2_9764"]) - Conversions.ToInteger(RowM["R2_9750"]), "#,##0円");

            // Unlike SubA1_DATA_SET, this method sets no date, weekday or weather fields. Only the
            // R2 amounts and visitor count are written.
            this.Fields["R2_KYAKU"].Value = Strings.Format(Conversions.ToInteger(RowM["R2_KYAKU"]), "#,##0人");
        }
    }
}
