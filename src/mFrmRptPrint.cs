/*
 * Runs the daily report RptH2166MT_Out when the form loads and sends the finished document on
 * according to ModH2166MT_Main.gintPrintType. Value 1 shows it in the docked viewer. Value 2
 * prints to the named printer, and value 3 writes a PDF to gobjCommDB.mstrCSV_Write_File_Name. In
 * cases 2 and 3 the form closes itself, so the caller's ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using GrapeCity.ActiveReports.Viewer.Win;

namespace H2166MT
{
	//================================================================================
	//   クラス名：mFrmRptPrint
	//
	//   機　　　能：経理日報を出力する（gintPrintType 1 プレビュー、2 即印字、3 ＰＤＦ）
	//================================================================================
	public class mFrmRptPrint : Form
	{
		private readonly Viewer mViewer = new Viewer { Name = "Viewer", Dock = DockStyle.Fill };

		public mFrmRptPrint()
		{
			Text = "経理日報";
			ClientSize = new Size(900, 700);
			StartPosition = FormStartPosition.CenterScreen;
			Controls.Add(mViewer);
			Load += mFrmRptPrint_Load;
		}

		private void mFrmRptPrint_Load(object sender, EventArgs e)
		{
			// 2・3 は出力が済んだら DialogResult で閉じる（ウィンドウマネージャーがまだ範囲画面を
			// アクティブにしている間は Close が無視される）
			var rpt = new RptH2166MT_Out();
			// Run must finish first because every branch uses the generated rpt.Document.
			rpt.Run();
			// Any other value leaves the viewer empty and the form open.
			switch (ModH2166MT_Main.gintPrintType)
			{
				case 1:
					mViewer.LoadDocument(rpt);
					break;
				case 2:
					// A null printer name becomes an empty string before it is assigned.
					rpt.Document.Printer.PrinterName = ModH2166MT_Main.gstrPrinterNm ?? "";
					rpt.Document.Print();
					BeginInvoke((Action)(() => DialogResult = DialogResult.OK));
					break;
				case 3:
					new PdfExport().Export(rpt.Document, ModH2166MT_Main.gobjCommDB.mstrCSV_Write_File_Name);
					BeginInvoke((Action)(() => DialogResult = DialogResult.OK));
					break;
			}
		}
	}
}
