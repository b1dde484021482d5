using System.Collections.Generic;
using System.Data;
using GrapeCity.ActiveReports.SectionReportModel;
using Microsoft.VisualBasic;

namespace H2166MT
{
	public partial class RptH2166MT_Out
	{
		private Detail Detail
		{
			get { return _Detail; }
			set { _Detail = value; }
		}

		// 明細の並び（1 行 6 項目まで、# は見出し行）。見出しは項目名そのまま。
		private static readonly string[] mstrLayout =
		{
			"#A1 レジ1",
			"R1_DKUBN01 R1_DKUBN02 R1_DKUBN03 R1_DKUBN04 R1_DKUBN57 R1_DKUBN06",
			"R1_DKUBN08 R1_DKUBN11 R1_TOTAL_1 R1_KYAKU R1_9764 R1_9750",
			"R1_TOTAL_2 R1_KAISYU01 R1_KAISYU02 R1_KAISYU03 R1_KAISYU04 R1_KAISYU05",
			"R1_KAISYU_T R1_KAISYU_A R1_KAISYU_B R1_KAISYU_C R1_KAISYU_D",
			"#A2 レジ2",
			"R2_DKUBN01 R2_DKUBN02 R2_DKUBN03 R2_DKUBN04 R2_DKUBN57 R2_DKUBN06",
			"R2_DKUBN08 R2_DKUBN11 R2_TOTAL_1 R2_KYAKU R2_9764 R2_9750",
			"R2_TOTAL_2 R2_KAISYU01 R2_KAISYU02 R2_KAISYU03 R2_KAISYU04 R2_KAISYU05",
			"R2_KAISYU_T R2_KAISYU_A R2_KAISYU_B R2_KAISYU_C R2_KAISYU_D",
			"KAISYU_TOTAL A5_REG1 A5_REG2 A5_TOTAL",
			"#A4",
			"A4_KOSU01 A4_DATA01 A4_KOSU02 A4_DATA02", "A4_KOSU03 A4_DATA03 A4_KOSU04 A4_DATA04",
			"A4_KOSU05 A4_DATA05 A4_KOSU06 A4_DATA06", "A4_KOSU07 A4_DATA07 A4_KOSU08 A4_DATA08",
			"A4_KOSU09 A4_DATA09 A4_KOSU10 A4_DATA10", "A4_KOSUT A4_TOTAL",
			"#B1",
			"B1_REG01 B1_DATA01 B1_TANTO01 B1_REG02 B1_DATA02 B1_TANTO02", "B1_REG03 B1_DATA03 B1_TANTO03 B1_REG04 B1_DATA04 B1_TANTO04",
			"B1_REG05 B1_DATA05 B1_TANTO05 B1_REG06 B1_DATA06 B1_TANTO06", "B1_REG07 B1_DATA07 B1_TANTO07 B1_TOTAL",
			"#B2 B3",
			"B2_R1_DKUBN5 B2_R1_DKUBN7 B2_R2_DKUBN5 B2_R2_DKUBN7 B2_T_DKUBN5 B2_T_DKUBN7", "B3_R1_DATA B3_R2_DATA B3_T_DATA",
			"#B4",
			"B4_REG01 B4_DKUBN01 B4_DATA01 B4_TANTO01", "B4_REG02 B4_DKUBN02 B4_DATA02 B4_TANTO02", "B4_REG03 B4_DKUBN03 B4_DATA03 B4_TANTO03",
			"B4_REG04 B4_DKUBN04 B4_DATA04 B4_TANTO04", "B4_REG05 B4_DKUBN05 B4_DATA05 B4_TANTO05", "B4_REG06 B4_DKUBN06 B4_DATA06 B4_TANTO06",
			"B4_REG07 B4_DKUBN07 B4_DATA07 B4_TANTO07 B4_TOTAL",
			"#B5 B6",
			"B5_REG01 B5_DKUBN01 B5_KOSU01 B5_DATA01", "B5_REG02 B5_DKUBN02 B5_KOSU02 B5_DATA02", "B5_REG03 B5_DKUBN03 B5_KOSU03 B5_DATA03",
			"B5_REG04 B5_DKUBN04 B5_KOSU04 B5_DATA04", "B5_REG05 B5_DKUBN05 B5_KOSU05 B5_DATA05", "B5_REG06 B5_DKUBN06 B5_KOSU06 B5_DATA06",
			"B5_DATA07 B5_TOTAL B6_DATA B6_TANTO",
			"#B7",
			"B7_REG01 B7_DATA01 B7_TANTO01 B7_REG02 B7_DATA02 B7_TANTO02", "B7_REG03 B7_DATA03 B7_TANTO03 B7_REG04 B7_DATA04 B7_TANTO04",
			"B7_REG05 B7_DATA05 B7_TANTO05 B7_REG06 B7_DATA06 B7_TANTO06", "B7_REG07 B7_DATA07 B7_TANTO07 B7_REG08 B7_DATA08 B7_TANTO08",
			"#B8",
			"B8_REG01 B8_DATA01 B8_TANTO01 B8_REG02 B8_DATA02 B8_TANTO02", "B8_REG03 B8_DATA03 B8_TANTO03 B8_REG04 B8_DATA04 B8_TANTO04",
			"B8_REG05 B8_DATA05 B8_TANTO05 B8_REG06 B8_DATA06 B8_TANTO06", "B8_REG07 B8_DATA07 B8_TANTO07 B8_REG08 B8_DATA08 B8_TANTO08",
			"#B9",
			"B9_REG01 B9_DATA01 B9_TANTO01 B9_REG02 B9_DATA02 B9_TANTO02", "B9_REG03 B9_DATA03 B9_TANTO03 B9_REG04 B9_DATA04 B9_TANTO04",
			"B9_REG05 B9_DATA05 B9_TANTO05",
			"#B10 免税額の課非明細",
			"B10_DATA01 B10_DATA02 B10_DATA03 B10_DATATO",
		};

		private const float C_行高 = 0.15f;
		private const float C_見出し幅 = 0.62f;
		private const float C_値幅 = 0.66f;

		//================================================================================
		//   関　数　名：InitializeComponent
		//
		//   機　　　能：帳票のレイアウト（日付・店舗ごとに改ページするグループヘッダーと明細）
		//================================================================================
		private void InitializeComponent()
		{
			_GrpHKEY = new GroupHeader { Name = "GrpHKEY", DataField = "KEY_KEY", NewPage = NewPage.Before, Height = 0.95f };
			_Detail = new Detail { Name = "Detail" };
			_GroupFooter1 = new GroupFooter { Name = "GroupFooter1", Height = 0f };
			GrpHKEY = _GrpHKEY;
			GroupFooter1 = _GroupFooter1;

			// ヘッダー
			var colHead = _GrpHKEY.Controls;
			colHead.Add(new TextBox { Name = "txtTITLE", DataField = "TITLE", Left = 0f, Top = 0f, Width = 7.6f, Height = 0.3f, FontSize = 14f, Alignment = 1 });
			// 幅は入る文字に合わせる（印字日時は 8pt で約 1.9 インチ、店舗名・天気名称は残りを分ける）
			subHead_Add(colHead, 0.32f, new[] { "PGMID", "VER", "SEQ", "DATE", "KEY_KEY" }, new[] { 0.7f, 1.6f, 0.7f, 2.3f, 2.3f });
			subHead_Add(colHead, 0.5f, new[] { "TENPOCD", "TENPONM", "SDATE", "YOUBI", "TENKI" }, new[] { 0.45f, 3.0f, 1.05f, 0.65f, 2.45f });
			txtHead = new TextBox { Name = "txtHead", Left = 0f, Top = 0.7f, Width = 7.6f, Height = 0.18f, FontSize = 7f };
			colHead.Add(txtHead);
			colHead.Add(new Line { Name = "Line1", X1 = 0f, Y1 = 0.9f, X2 = 7.6f, Y2 = 0.9f });

			// 見出しを書き換えるラベル
			var dicCaption = new Dictionary<string, Label>();
			_lblR1_KAISY04 = new Label { Name = "lblR1_KAISY04", Text = "４回目回収金" };
			_lblR2_KAISY04 = new Label { Name = "lblR2_KAISY04", Text = "４回目回収金" };
			lblR1_KAISY04 = _lblR1_KAISY04;
			lblR2_KAISY04 = _lblR2_KAISY04;
			dicCaption["R1_KAISYU04"] = lblR1_KAISY04;
			dicCaption["R2_KAISYU04"] = lblR2_KAISY04;
			Label[] lblName1 = new Label[11];
			Label[] lblName2 = new Label[11];
			for (int n = 1; n <= 10; n++)
			{
				lblName1[n] = new Label { Name = "lblA4_" + n.ToString("00") + "_Name1", Text = "券種" + n.ToString("00") };
				lblName2[n] = new Label { Name = "lblA4_" + n.ToString("00") + "_Name2", Text = "" };
				dicCaption["A4_KOSU" + n.ToString("00")] = lblName1[n];
				dicCaption["A4_DATA" + n.ToString("00")] = lblName2[n];
			}
			lblA4_01_Name1 = lblName1[1]; lblA4_02_Name1 = lblName1[2]; lblA4_03_Name1 = lblName1[3]; lblA4_04_Name1 = lblName1[4]; lblA4_05_Name1 = lblName1[5];
			lblA4_06_Name1 = lblName1[6]; lblA4_07_Name1 = lblName1[7]; lblA4_08_Name1 = lblName1[8]; lblA4_09_Name1 = lblName1[9]; lblA4_10_Name1 = lblName1[10];
			lblA4_01_Name2 = lblName2[1]; lblA4_02_Name2 = lblName2[2]; lblA4_03_Name2 = lblName2[3]; lblA4_04_Name2 = lblName2[4]; lblA4_05_Name2 = lblName2[5];
			lblA4_06_Name2 = lblName2[6]; lblA4_07_Name2 = lblName2[7]; lblA4_08_Name2 = lblName2[8]; lblA4_09_Name2 = lblName2[9]; lblA4_10_Name2 = lblName2[10];

			// 明細
			float sngY = 0f;
			foreach (string strRow in mstrLayout)
			{
				if (strRow.StartsWith("#"))
				{
					_Detail.Controls.Add(new Label { Text = strRow.Substring(1), Left = 0f, Top = sngY + 0.03f, Width = 3f, Height = C_行高, FontSize = 7f });
					_Detail.Controls.Add(new Line { X1 = 0f, Y1 = sngY + C_行高 + 0.02f, X2 = 7.6f, Y2 = sngY + C_行高 + 0.02f });
					sngY += C_行高 + 0.05f;
					continue;
				}
				string[] strField = strRow.Split(' ');
				for (int i = 0; i < strField.Length; i++)
				{
					float sngX = i * (C_見出し幅 + C_値幅);
					Label lblCaption;
					if (dicCaption.TryGetValue(strField[i], out lblCaption) == false)
						lblCaption = new Label { Text = strField[i] };
					lblCaption.Left = sngX;
					lblCaption.Top = sngY;
					lblCaption.Width = C_見出し幅;
					lblCaption.Height = C_行高;
					lblCaption.FontSize = 5.5f;
					_Detail.Controls.Add(lblCaption);
					_Detail.Controls.Add(new TextBox { Name = "txt" + strField[i], DataField = strField[i], Left = sngX + C_見出し幅, Top = sngY, Width = C_値幅 - 0.04f, Height = C_行高, FontSize = 6.5f, Alignment = 2 });
				}
				sngY += C_行高;
			}
			_Detail.Height = sngY;

			Sections.Add(_GrpHKEY);
			Sections.Add(_Detail);
			Sections.Add(_GroupFooter1);
		}

		private void subHead_Add(List<ARControl> colHead, float sngTop, string[] strField, float[] sngWidth)
		{
			float sngLeft = 0f;
			for (int i = 0; i < strField.Length; i++)
			{
				colHead.Add(new TextBox { Name = "txt" + strField[i], DataField = strField[i], Left = sngLeft, Top = sngTop, Width = sngWidth[i] - 0.05f, Height = 0.18f, FontSize = 8f });
				sngLeft += sngWidth[i];
			}
		}

		//================================================================================
		//   関　数　名：Sub検索条件格納
		//
		//   機　　　能：表示している範囲項目ごとに 1 行（名称、表示位置、From、To、To の有無）
		//================================================================================
		private void Sub検索条件格納(ref DataTable dtbTitle, ref int intPosy)
		{
			var gData = ModH2166MT_Main.gudt項目Data;
			for (int i = 1; i < gData.Length; i++)
			{
				if (gData[i].mintFlag == 0)
					continue;
				string[] strText = ModH2166MT_Main.gFrmプリント範囲.Fnc範囲Text(i);
				DataRow dRow = dtbTitle.NewRow();
				dRow["NAME"] = Strings.Trim(gData[i].mstrNoteContents);
				dRow["POSY"] = gData[i].mintPosY;
				dRow["FROM"] = strText[0];
				dRow["To"] = strText[1];
				dRow["TOFLAG"] = gData[i].mintToTxtFlag;
				dtbTitle.Rows.Add(dRow);
				if (gData[i].mintPosY > intPosy)
					intPosy = gData[i].mintPosY;
			}
		}

		//================================================================================
		//   関　数　名：Sub検索条件設定
		//
		//   機　　　能：検索条件をヘッダーに印字する（例 "店舗 : 0 ～ 99999"）
		//================================================================================
		private void Sub検索条件設定(DataTable dtbTitle, int intPosy)
		{
			var lstText = new List<string>();
			if (intPosy >= 0)
			{
				foreach (DataRow dRow in dtbTitle.Rows)
				{
					string strText = dRow["NAME"] + " : " + dRow["FROM"];
					if (System.Convert.ToInt32(dRow["TOFLAG"]) == 1 && (string)dRow["To"] != "")
						strText += " ～ " + dRow["To"];
					lstText.Add(strText);
				}
			}
			txtHead.Text = string.Join("　　", lstText);
		}
	}
}
