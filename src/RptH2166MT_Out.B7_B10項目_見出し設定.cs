/*
 * Part of a section report. It copies one data row's B7 to B10 values into the report's Fields
 * collection as display strings, and puts heading texts and figures into label controls. B7, B8
 * and B9 each have five REG/DATA/TANTO slots, filled up to the row's count column and blanked past
 * it. Slot 5 is marked as a combined entry when the count equals a fixed value, and B10 is four
 * fixed amounts. Header labels read entries 3 and 4 of the shared ModH2166MT_Main.gudt帳票ヘッダー項目Data
 * array. Search conditions pass through a five-column table that is filled, reordered by POSY and
 * handed on with the final position counter.
 */
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using Microsoft.VisualBasic;

namespace H2166MT
{
	public partial class RptH2166MT_Out : SectionReport
	{
		#region Report members
		/// <summary>
		/// Heading labels for ten columns. subヘッダー項目設定処理 sets their text from header entry 3 and
		/// leaves the current text in place when an entry is empty.
		/// </summary>
		private Label lblA4_01_Name1 { get; set; }
		private Label lblA4_02_Name1 { get; set; }
		private Label lblA4_03_Name1 { get; set; }
		private Label lblA4_04_Name1 { get; set; }
		private Label lblA4_05_Name1 { get; set; }
		private Label lblA4_06_Name1 { get; set; }
		private Label lblA4_07_Name1 { get; set; }
		private Label lblA4_08_Name1 { get; set; }
		private Label lblA4_09_Name1 { get; set; }
		private Label lblA4_10_Name1 { get; set; }

		/// <summary>
		/// Fills B7 slots 1 to 5 from RowM, where B7_Count gives how many leading slots hold data:
		/// slot j is filled only when the count is at least j. With count 3, slots 01 to 03 get
		/// values and 04 to 05 stay blank; any count above 4 fills all five, and a count of 0 or
		/// less leaves every slot blank.
		/// </summary>
		private void SubB7_DATA_SET(System.Data.DataRow RowM)
		{
			int intI = 0;
			int intJ = 0;

			// Convert.ToInt32 throws on DBNull or non-numeric text, so RowM must carry a numeric
			// B7_Count.
			intI = Convert.ToInt32(RowM["B7_Count"]);

			string strDataFiled = "";
			string strRegFiled = "";
			string strTanitoFiled = "";

			strDataFiled = "";
			strRegFiled = "";
			strTanitoFiled = "";

			intJ = 1;
			do
			{
				// Names get a two-digit suffix, so intJ 5 gives B7_REG05. The same names index
				// both the report Fields and the RowM columns, so both must exist for every slot,
				// even one that stays blank.
				strRegFiled = "B7_REG" + Strings.Format(intJ, "00");
				strDataFiled = "B7_DATA" + Strings.Format(intJ, "00");
				strTanitoFiled = "B7_TANTO" + Strings.Format(intJ, "00");

				// Each slot is blanked first, so a slot beyond the count shows nothing instead of
				// the value left from the previous row.
				Fields[strRegFiled].Value = "";
				Fields[strDataFiled].Value = "";
				Fields[strTanitoFiled].Value = "";

				switch (intJ)
				{
					case 1:
						if (intI > 0)
						{
							// REG prints as a plain integer. DATA prints with thousands separators
							// and a yen suffix, so 1234567 becomes "1,234,567円". TANTO gets
							// whatever gFnc担当名称取得 returns for the 64-bit code.
							Fields[strRegFiled].Value = Strings.Format(Convert.ToInt32(RowM[strRegFiled]), "0");
							Fields[strDataFiled].Value = Strings.Format(Convert.ToInt32(RowM[strDataFiled]), "#,##0円");
							Fields[strTanitoFiled].Value = ModH2166MT_Main.gFnc担当名称取得(Convert.ToInt64(RowM[strTanitoFiled]));
						}
						else
						{
						}
						break;
					case 2:
						if (intI > 1)
						{
							Fields[strRegFiled].Value = Strings.Format(Convert.ToInt32(RowM[strRegFiled]), "0");
							Fields[strDataFiled].Value = Strings.Format(Convert.ToInt32(RowM[strDataFiled]), "#,##0円");
							Fields[strTanitoFiled].Value = ModH2166MT_Main.gFnc担当名称取得(Convert.ToInt64(RowM[strTanitoFiled]));
						}
						else
						{
						}
						break;
					case 3:
						if (intI > 2)
						{
							Fields[strRegFiled].Value = Strings.Format(Convert.ToInt32(RowM[strRegFiled]), "0");
							Fields[strDataFiled].Value = Strings.Format(Convert.ToInt32(RowM[strDataFiled]), "#,##0円");
							Fields[strTanitoFiled].Value = ModH2166MT_Main.gFnc担当名称取得(Convert.ToInt64(RowM[strTanitoFiled]));
						}
						else
						{
						}
						break;
					case 4:
						if (intI > 3)
						{
							Fields[strRegFiled].Value = Strings.Format(Convert.ToInt32(RowM[strRegFiled]), "0");
							Fields[strDataFiled].Value = Strings.Format(Convert.ToInt32(RowM[strDataFiled]), "#,##0円");
							Fields[strTanitoFiled].Value = ModH2166MT_Main.gFnc担当名称取得(Convert.ToInt64(RowM[strTanitoFiled]));
						}
						else
						{
						}
						break;
					case 5:
						if (intI > 4)
						{
							Fields[strRegFiled].Value = Strings.Format(Convert.ToInt32(RowM[strRegFiled]), "0");
							Fields[strDataFiled].Value = Strings.Format(Convert.ToInt32(RowM[strDataFiled]), "#,##0円");
							Fields[strTanitoFiled].Value = ModH2166MT_Main.gFnc担当名称取得(Convert.ToInt64(RowM[strTanitoFiled]));
						}
						else
						{
						}
						break;
				}
				intJ = intJ + 1;
			} while (!(intJ > 5));

			// A count of exactly 9 marks slot 5 as combined: REG becomes "*" and TANTO "※合算※".
			// DATA05 keeps the amount set in the loop, because 9 exceeds 4.
			if ((intI == 9))
			{
				Fields["B7_REG05"].Value = "*";
				Fields["B7_TANTO05"].Value = "※合算※";
			}
		}



		/// <summary>
		/// Fills the five B8 slots the same way SubB7_DATA_SET fills B7, except that each amount's
		/// sign is flipped before formatting and the combined marker applies at count 6 rather than
		/// 9.
		/// </summary>
		private void SubB8_DATA_SET(System.Data.DataRow RowM)
		{
			int intI = 0;
			int intJ = 0;

			intI = Convert.ToInt32(RowM["B8_Count"]);

			string strDataFiled = "";
			string strRegFiled = "";
			string strTanitoFiled = "";

			strDataFiled = "";
			strRegFiled = "";
			strTanitoFiled = "";

			intJ = 1;
			do
			{
				strRegFiled = "B8_REG" + Strings.Format(intJ, "00");
				strDataFiled = "B8_DATA" + Strings.Format(intJ, "00");
				strTanitoFiled = "B8_TANTO" + Strings.Format(intJ, "00");

				Fields[strRegFiled].Value = "";
				Fields[strDataFiled].Value = "";
				Fields[strTanitoFiled].Value = "";

				switch (intJ)
				{
					case 1:
						if (intI > 0)
						{
							Fields[strRegFiled].Value = Strings.Format(Convert.ToInt32(RowM[strRegFiled]), "0");
							// Multiplying by -1 turns a stored -2500 into "2,500円", while a stored
							// positive value prints with a leading minus sign.
							Fields[strDataFiled].Value = Strings.Format(-1 * Convert.ToInt32(RowM[strDataFiled]), "#,##0円");
							Fields[strTanitoFiled].Value = ModH2166MT_Main.gFnc担当名称取得(Convert.ToInt64(RowM[strTanitoFiled]));
						}
						else
						{
						}
						break;
					case 2:
						if (intI > 1)
						{
							Fields[strRegFiled].Value = Strings.Format(Convert.ToInt32(RowM[strRegFiled]), "0");
							Fields[strDataFiled].Value = Strings.Format(-1 * Convert.ToInt32(RowM[strDataFiled]), "#,##0円");
							Fields[strTanitoFiled].Value = ModH2166MT_Main.gFnc担当名称取得(Convert.ToInt64(RowM[strTanitoFiled]));
						}
						else
						{
						}
						break;
					case 3:
						if (intI > 2)
						{
							Fields[strRegFiled].Value = Strings.Format(Convert.ToInt32(RowM[strRegFiled]), "0");
							Fields[strDataFiled].Value = Strings.Format(-1 * Convert.ToInt32(RowM[strDataFiled]), "#,##0円");
							Fields[strTanitoFiled].Value = ModH2166MT_Main.gFnc担当名称取得(Convert.ToInt64(RowM[strTanitoFiled]));
						}
						else
						{
						}
						break;
					case 4:
						if (intI > 3)
						{
							Fields[strRegFiled].Value = Strings.Format(Convert.ToInt32(RowM[strRegFiled]), "0");
							Fields[strDataFiled].Value = Strings.Format(-1 * Convert.ToInt32(RowM[strDataFiled]), "#,##0円");
							Fields[strTanitoFiled].Value = ModH2166MT_Main.gFnc担当名称取得(Convert.ToInt64(RowM[strTanitoFiled]));
						}
						else
						{
						}
						break;
					case 5:
						if (intI > 4)
						{
							Fields[strRegFiled].Value = Strings.Format(Convert.ToInt32(RowM[strRegFiled]), "0");
							Fields[strDataFiled].Value = Strings.Format(-1 * Convert.ToInt32(RowM[strDataFiled]), "#,##0円");
							Fields[strTanitoFiled].Value = ModH2166MT_Main.gFnc担当名称取得(Convert.ToInt64(RowM[strTanitoFiled]));
						}
						else
						{
						}
						break;
				}
				intJ = intJ + 1;
			} while (!(intJ > 5));

			// Only a count of exactly 6 overwrites slot 5's REG and TANTO with the combined
			// marker; DATA05 keeps the amount the loop set.
			if ((intI == 6))
			{
				Fields["B8_REG05"].Value = "*";
				Fields["B8_TANTO05"].Value = "※合算※";
			}
		}

		/// <summary>
		/// Fills the five B9 slots with the same count rule as B7, printing amounts as stored, with
		/// the combined marker at count 6.
		/// </summary>
		private void SubB9_DATA_SET(System.Data.DataRow RowM)
		{
			int intI = 0;
			int intJ = 0;

			intI = Convert.ToInt32(RowM["B9_Count"]);

			string strDataFiled = "";
			string strRegFiled = "";
			string strTanitoFiled = "";

			strDataFiled = "";
			strRegFiled = "";
			strTanitoFiled = "";

			intJ = 1;
			do
			{
				strRegFiled = "B9_REG" + Strings.Format(intJ, "00");
				strDataFiled = "B9_DATA" + Strings.Format(intJ, "00");
				strTanitoFiled = "B9_TANTO" + Strings.Format(intJ, "00");

				Fields[strRegFiled].Value = "";
				Fields[strDataFiled].Value = "";
				Fields[strTanitoFiled].Value = "";

				switch (intJ)
				{
					case 1:
						if (intI > 0)
						{
							Fields[strRegFiled].Value = Strings.Format(Convert.ToInt32(RowM[strRegFiled]), "0");
							Fields[strDataFiled].Value = Strings.Format(Convert.ToInt32(RowM[strDataFiled]), "#,##0円");
							Fields[strTanitoFiled].Value = ModH2166MT_Main.gFnc担当名称取得(Convert.ToInt64(RowM[strTanitoFiled]));
						}
						else
						{
						}
						break;
					case 2:
						if (intI > 1)
						{
							Fields[strRegFiled].Value = Strings.Format(Convert.ToInt32(RowM[strRegFiled]), "0");
							Fields[strDataFiled].Value = Strings.Format(Convert.ToInt32(RowM[strDataFiled]), "#,##0円");
							Fields[strTanitoFiled].Value = ModH2166MT_Main.gFnc担当名称取得(Convert.ToInt64(RowM[strTanitoFiled]));
						}
						else
						{
						}
						break;
					case 3:
						if (intI > 2)
						{
							Fields[strRegFiled].Value = Strings.Format(Convert.ToInt32(RowM[strRegFiled]), "0");
							Fields[strDataFiled].Value = Strings.Format(Convert.ToInt32(RowM[strDataFiled]), "#,##0円");
							Fields[strTanitoFiled].Value = ModH2166MT_Main.gFnc担当名称取得(Convert.ToInt64(RowM[strTanitoFiled]));
						}
						else
						{
						}
						break;
					case 4:
						if (intI > 3)
						{
							Fields[strRegFiled].Value = Strings.Format(Convert.ToInt32(RowM[strRegFiled]), "0");
							Fields[strDataFiled].Value = Strings.Format(Convert.ToInt32(RowM[strDataFiled]), "#,##0円");
							Fields[strTanitoFiled].Value = ModH2166MT_Main.gFnc担当名称取得(Convert.ToInt64(RowM[strTanitoFiled]));
						}
						else
						{
						}
						break;
					case 5:
						if (intI > 4)
						{
							Fields[strRegFiled].Value = Strings.Format(Convert.ToInt32(RowM[strRegFiled]), "0");
							Fields[strDataFiled].Value = Strings.Format(Convert.ToInt32(RowM[strDataFiled]), "#,##0円");
							Fields[strTanitoFiled].Value = ModH2166MT_Main.gFnc担当名称取得(Convert.ToInt64(RowM[strTanitoFiled]));
						}
						else
						{
						}
						break;
				}
				intJ = intJ + 1;
			} while (!(intJ > 5));

			// The same exact-match rule as B8: counts 5 and 7 leave slot 5 showing the row's own
			// values.
			if ((intI == 6))
			{
				Fields["B9_REG05"].Value = "*";
				Fields["B9_TANTO05"].Value = "※合算※";
			}
		}

		/// <summary>
		/// B10 has no count column, so all four amounts, B10_DATATO included, are formatted every
		/// time and each must be present and convertible to Int32 in RowM.
		/// </summary>
		private void SubB10_DATA_SET(System.Data.DataRow RowM)
		{
			Fields["B10_DATA01"].Value = Strings.Format(Convert.ToInt32(RowM["B10_DATA01"]), "#,##0円");
			Fields["B10_DATA02"].Value = Strings.Format(Convert.ToInt32(RowM["B10_DATA02"]), "#,##0円");
			Fields["B10_DATA03"].Value = Strings.Format(Convert.ToInt32(RowM["B10_DATA03"]), "#,##0円");
			Fields["B10_DATATO"].Value = Strings.Format(Convert.ToInt32(RowM["B10_DATATO"]), "#,##0円");
		}

		/// <summary>
		/// Copies header entry 3's ten names into the Name1 labels as text, and entry 4's ten
		/// values into the Name2 labels as rounded, comma-grouped numbers. A null or empty entry
		/// skips its label, so that label keeps whatever text it already had.
		/// </summary>
		private void subヘッダー項目設定処理()
		{
			//変数の定義============================================================================
			ModH2166MT_Main.帳票ヘッダー項目[] uBuf = ModH2166MT_Main.gudt帳票ヘッダー項目Data;
			// Index into the shared header array: 3 selects the heading names, and it is switched
			// to 4 below for the figures, so the array needs at least five entries.
			int inx帳票ヘッダー項目 = 3;

			//見出し
			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm1))
			{
			}
			else
			{
				lblA4_01_Name1.Text = uBuf[inx帳票ヘッダー項目].mstrHeaderNm1;
			}

			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm2))
			{
			}
			else
			{
				lblA4_02_Name1.Text = uBuf[inx帳票ヘッダー項目].mstrHeaderNm2;
			}

			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm3))
			{
			}
			else
			{
				lblA4_03_Name1.Text = uBuf[inx帳票ヘッダー項目].mstrHeaderNm3;
			}

			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm4))
			{
			}
			else
			{
				lblA4_04_Name1.Text = uBuf[inx帳票ヘッダー項目].mstrHeaderNm4;
			}

			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm5))
			{
			}
			else
			{
				lblA4_05_Name1.Text = uBuf[inx帳票ヘッダー項目].mstrHeaderNm5;
			}

			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm6))
			{
			}
			else
			{
				lblA4_06_Name1.Text = uBuf[inx帳票ヘッダー項目].mstrHeaderNm6;
			}

			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm7))
			{
			}
			else
			{
				lblA4_07_Name1.Text = uBuf[inx帳票ヘッダー項目].mstrHeaderNm7;
			}

			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm8))
			{
			}
			else
			{
				lblA4_08_Name1.Text = uBuf[inx帳票ヘッダー項目].mstrHeaderNm8;
			}

			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm9))
			{
			}
			else
			{
				lblA4_09_Name1.Text = uBuf[inx帳票ヘッダー項目].mstrHeaderNm9;
			}

			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm10))
			{
			}
			else
			{
				lblA4_10_Name1.Text = uBuf[inx帳票ヘッダー項目].mstrHeaderNm10;
			}

			inx帳票ヘッダー項目 = 4;

			//明細
			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm1))
			{
			}
			else
			{
				// Conversion.Val reads the leading numeric part of the text, giving 0 if there is
				// none. Math.Round rounds halves to even, and the result is comma-grouped:
				// "1234.5" rounds to 1234 and shows "1,234"; "2500" shows "2,500".
				lblA4_01_Name2.Text = Strings.Format(Convert.ToInt32(Math.Round(Conversion.Val(uBuf[inx帳票ヘッダー項目].mstrHeaderNm1))), "#,##0");
			}

			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm2))
			{
			}
			else
			{
				lblA4_02_Name2.Text = Strings.Format(Convert.ToInt32(Math.Round(Conversion.Val(uBuf[inx帳票ヘッダー項目].mstrHeaderNm2))), "#,##0");
			}

			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm3))
			{
			}
			else
			{
				lblA4_03_Name2.Text = Strings.Format(Convert.ToInt32(Math.Round(Conversion.Val(uBuf[inx帳票ヘッダー項目].mstrHeaderNm3))), "#,##0");
			}

			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm4))
			{
			}
			else
			{
				lblA4_04_Name2.Text = Strings.Format(Convert.ToInt32(Math.Round(Conversion.Val(uBuf[inx帳票ヘッダー項目].mstrHeaderNm4))), "#,##0");
			}

			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm5))
			{
			}
			else
			{
				lblA4_05_Name2.Text = Strings.Format(Convert.ToInt32(Math.Round(Conversion.Val(uBuf[inx帳票ヘッダー項目].mstrHeaderNm5))), "#,##0");
			}

			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm6))
			{
			}
			else
			{
				lblA4_06_Name2.Text = Strings.Format(Convert.ToInt32(Math.Round(Conversion.Val(uBuf[inx帳票ヘッダー項目].mstrHeaderNm6))), "#,##0");
			}

			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm7))
			{
			}
			else
			{
				lblA4_07_Name2.Text = Strings.Format(Convert.ToInt32(Math.Round(Conversion.Val(uBuf[inx帳票ヘッダー項目].mstrHeaderNm7))), "#,##0");
			}

			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm8))
			{
			}
			else
			{
				lblA4_08_Name2.Text = Strings.Format(Convert.ToInt32(Math.Round(Conversion.Val(uBuf[inx帳票ヘッダー項目].mstrHeaderNm8))), "#,##0");
			}

			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm9))
			{
			}
			else
			{
				lblA4_09_Name2.Text = Strings.Format(Convert.ToInt32(Math.Round(Conversion.Val(uBuf[inx帳票ヘッダー項目].mstrHeaderNm9))), "#,##0");
			}

			if (string.IsNullOrEmpty(uBuf[inx帳票ヘッダー項目].mstrHeaderNm10))
			{
			}
			else
			{
				lblA4_10_Name2.Text = Strings.Format(Convert.ToInt32(Math.Round(Conversion.Val(uBuf[inx帳票ヘッダー項目].mstrHeaderNm10))), "#,##0");
			}

		}

		/// <summary>
		/// Builds an empty condition table, lets Sub検索条件格納 fill it and move intPosy on from -1,
		/// reorders the rows by ascending POSY, then passes the sorted table and the final intPosy
		/// to Sub検索条件設定.
		/// </summary>
		private void sub検索条件設定処理()
		{
			//変数の定義============================================================================
			System.Data.DataTable dtbTitle;
			System.Data.DataTable dtbTitleNew = new System.Data.DataTable();
			int intPosy;

			string mySort = " POSY ";
			subdtbTilet_New_Set(ref dtbTitleNew);

			// intPosy goes by ref, so the value Sub検索条件格納 leaves in it is what Sub検索条件設定 receives.
			intPosy = -1;
			Sub検索条件格納(ref dtbTitleNew, ref intPosy);

			System.Data.DataView dataView1= dtbTitleNew.DefaultView;
            // Clone copies only the columns. ImportRow over the sorted view then adds the rows in
            // POSY order, which is needed because sorting a DataView does not change the table's
            // own row order.
            dtbTitle = dtbTitleNew.Clone();
            // The sort expression names only POSY, so the order is ascending. Rows left at the
            // default POSY of 0 come before those with a positive position.
            dataView1.Sort = mySort;
			foreach (System.Data.DataRowView dataView in dataView1)
                dtbTitle.ImportRow(dataView.Row);

            // The unsorted table is emptied and the local reference moved to the sorted copy,
            // which has the same columns.
            dtbTitleNew.Clear();
			dtbTitleNew = dtbTitle;

			Sub検索条件設定(dtbTitleNew, intPosy);
			dtbTitleNew = null;
		}

		///////////////////////////////////////////////////////////////////
		//  
		//	機能    ： 見出し用 Data Table 構造決定
		//	引数    ：　dtbTitle	    -     見出し用 Data Table
		//	戻り値  ：　無し
		//
		///////////////////////////////////////////////////////////////////
		private void subdtbTilet_New_Set(ref System.Data.DataTable dtbTitle)
		{
			//'見出し用 Data Table をクリア
			dtbTitle.Clear();
			//項目の型を決める
			dtbTitle.Columns.Add("NAME", typeof(string));
			// Columns.Add throws DuplicateNameException if a column of that name already exists,
			// and Clear above removes only rows, so this must run on a table that has none of
			// these columns yet.
			dtbTitle.Columns.Add("POSY", typeof(int));
			dtbTitle.Columns.Add("FROM", typeof(string));
			dtbTitle.Columns.Add("To", typeof(string));
			dtbTitle.Columns.Add("TOFLAG", typeof(int));

			//初期値設定
			dtbTitle.Columns["NAME"].DefaultValue = "";
			// Defaults apply to rows made with NewRow. A row given only NAME therefore gets POSY
			// 0, empty FROM and To, and TOFLAG 0.
			dtbTitle.Columns["POSY"].DefaultValue = 0;
			dtbTitle.Columns["FROM"].DefaultValue = "";
			dtbTitle.Columns["To"].DefaultValue = "";
			dtbTitle.Columns["TOFLAG"].DefaultValue = 0;
		}
		#endregion
	}
}
