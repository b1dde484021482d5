/*
 * Fills the report's bound fields for one master row, that is, one date (SDATE) and store (TENPO),
 * per call. Each method reads columns from that DataRow, formats counts and amounts with sheet (枚)
 * or yen (円) suffixes, and writes them into the report's Fields collection. SubA2_KAISYU_SET and
 * SubB5_DATA_SET also scan module-level tables on ModH2166MT_Main for rows with the same SDATE and
 * TENPO. Staff and category codes are turned into names by helper functions on that module.
 * SubA2_KAISYU_SET adds into the class field mintKaisyu_Total, which therefore keeps growing
 * across calls.
 */
using System.Data;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace H2166MT
{
	public partial class RptH2166MT_Out : GrapeCity.ActiveReports.SectionReport
	{
		/// <summary>
		/// Fills the collection block from gdtbSub_KAISYU rows that match this date and store and
		/// have REGNO 2, taken in table order. The first three amounts go into slots 01 to 03, and
		/// the fourth and later ones are summed into slot 04. Example: amounts 100, 200, 300, 400
		/// and 500 give 01=100円, 02=200円, 03=300円, 04=900円 and R2_KAISYU_T=1,500円, and the label
		/// switches because the count is 5.
		/// </summary>
		private void SubA2_KAISYU_SET(DataRow RowM)
		{
			int kaisyuCount = default(int);
			int index = 0;
			int sdate;
			int tenpo;
			DataRow dataRow;
			sdate = Conversions.ToInteger(RowM["SDATE"]);
			tenpo = Conversions.ToInteger(RowM["TENPO"]);
			// Every slot is blanked first, so a slot with no matching row prints empty instead of
			// keeping the value from the previously processed master row.
			Fields["R2_KAISYU01"].Value = "";
			Fields["R2_KAISYU02"].Value = "";
			Fields["R2_KAISYU03"].Value = "";
			Fields["R2_KAISYU04"].Value = "";
			Fields["R2_KAISYU05"].Value = "";
			Fields["R2_KAISYU_T"].Value = "";
			Fields["R2_KAISYU_A"].Value = "";
			Fields["R2_KAISYU_B"].Value = "";
			Fields["R2_KAISYU_C"].Value = "";
			Fields["R2_KAISYU_D"].Value = "";
			int kaisyuTotal = 0;
			int gassanTotal = 0;
			int lastIndex = checked(ModH2166MT_Main.gdtbSub_KAISYU.Rows.Count - 1);
			for (index = 0; index <= lastIndex; index = checked(index + 1))
			{
				dataRow = ModH2166MT_Main.gdtbSub_KAISYU.Rows[index];
				// The non-short-circuit & converts all three columns of every table row, including
				// rows whose date or store already differs.
				if (sdate == Conversions.ToInteger(dataRow["SDATE"]) & tenpo == Conversions.ToInteger(dataRow["TENPO"]) & Conversions.ToInteger(dataRow["REGNO"]) == 2)
				{
					kaisyuCount = checked(kaisyuCount + 1);
					switch (kaisyuCount)
					{
						case 1:
							// The "0円" format has no thousands separator, while the total below
							// uses "#,##0円".
							Fields["R2_KAISYU01"].Value = Strings.Format(Conversions.ToInteger(dataRow["DATA"]), "0円");
							kaisyuTotal = checked(kaisyuTotal + Conversions.ToInteger(dataRow["DATA"]));
							break;
						case 2:
							Fields["R2_KAISYU02"].Value = Strings.Format(Conversions.ToInteger(dataRow["DATA"]), "0円");
							kaisyuTotal = checked(kaisyuTotal + Conversions.ToInteger(dataRow["DATA"]));
							break;
						case 3:
							Fields["R2_KAISYU03"].Value = Strings.Format(Conversions.ToInteger(dataRow["DATA"]), "0円");
							kaisyuTotal = checked(kaisyuTotal + Conversions.ToInteger(dataRow["DATA"]));
							break;
						// This branch runs for the fourth and every later match. gassanTotal is a
						// running sum and slot 04 is rewritten each time, so it ends up holding
						// the sum of the fourth match onward.
						default:
							gassanTotal = checked(gassanTotal + Conversions.ToInteger(dataRow["DATA"]));
							Fields["R2_KAISYU04"].Value = Strings.Format(gassanTotal, "0円");
							kaisyuTotal = checked(kaisyuTotal + Conversions.ToInteger(dataRow["DATA"]));
							break;
					}
				}
			}
			// With no matching rows the total stays blank rather than showing 0円.
			if (kaisyuCount > 0)
			{
				Fields["R2_KAISYU_T"].Value = Strings.Format(kaisyuTotal, "#,##0円");
			}
			// The class-level total grows by this row's sum on every call, so anything that reads
			// it sees the sum over all rows processed so far.
			mintKaisyu_Total = checked(mintKaisyu_Total + kaisyuTotal);
			// These three columns go straight to Format as objects, without an integer conversion.
			Fields["R2_KAISYU_A"].Value = Strings.Format(RowM["R2_KAISYU_A"], "#,##0円");
			Fields["R2_KAISYU_B"].Value = Strings.Format(RowM["R2_KAISYU_B"], "#,##0円");
			Fields["R2_KAISYU_C"].Value = Strings.Format(RowM["R2_KAISYU_C"], "#,##0円");
			// The D column holds a staff code, which is converted to long and resolved to a name.
			Fields["R2_KAISYU_D"].Value = ModH2166MT_Main.gFnc担当名称取得(Conversions.ToLong(RowM["R2_KAISYU_D"]));
			// With exactly four matches, slot 04 holds only the fourth amount and keeps the
			// 4th-collection label. From five matches on, the label changes to the combined
			// wording because the slot is then a sum.
			if (kaisyuCount >= 5)
			{
				lblR2_KAISY04.Text = "以降合算回収金";
			}
			else
			{
				lblR2_KAISY04.Text = "４回目回収金";
			}
		}

		/// <summary>
		/// Shows two department amounts for register 1 and register 2, plus a per-register sum.
		/// Example: R1_9764=1,000 and R1_9750=2,500 give R1_TOTAL_2=3,500円. The checked addition
		/// throws OverflowException past the int range.
		/// </summary>
		private void subA1A2_Bumon_SET(DataRow RowM)
		{
			Fields["R1_9764"].Value = Strings.Format(Conversions.ToInteger(RowM["R1_9764"]), "#,##0円");
			Fields["R1_9750"].Value = Strings.Format(Conversions.ToInteger(RowM["R1_9750"]), "#,##0円");
			Fields["R2_9764"].Value = Strings.Format(Conversions.ToInteger(RowM["R2_9764"]), "#,##0円");
			Fields["R2_9750"].Value = Strings.Format(Conversions.ToInteger(RowM["R2_9750"]), "#,##0円");
			Fields["R1_TOTAL_2"].Value = Strings.Format(checked(Conversions.ToInteger(RowM["R1_9764"]) + Conversions.ToInteger(RowM["R1_9750"])), "#,##0円");
			Fields["R2_TOTAL_2"].Value = Strings.Format(checked(Conversions.ToInteger(RowM["R2_9764"]) + Conversions.ToInteger(RowM["R2_9750"])), "#,##0円");
		}

		private void SubA4_DATA_SET(DataRow RowM)
		{
			int lineNo = 0;
			int kosuTotal;
			int dataTotal;
			string dataKey;
			string kosuKey = "";
			dataKey = "";
			dataTotal = 0;
			kosuTotal = 0;
			lineNo = 1;
			checked
			{
				do
				{
					// Format(lineNo, "00") yields "01" to "10", the zero-padded suffix used in
					// both the column names and the field names.
					kosuKey = "A4_KOSU" + Strings.Format(lineNo, "00");
					dataKey = "A4_DATA" + Strings.Format(lineNo, "00");
					Fields[kosuKey].Value = Strings.Format(Conversions.ToInteger(RowM[kosuKey]), "0枚");
					Fields[dataKey].Value = Strings.Format(Conversions.ToInteger(RowM[dataKey]), "#,##0円");
					kosuTotal = kosuTotal + Conversions.ToInteger(RowM[kosuKey]);
					dataTotal = dataTotal + Conversions.ToInteger(RowM[dataKey]);
					lineNo++;
				}
				while (lineNo <= 10);
			}
			Fields["A4_KOSUT"].Value = Strings.Format(kosuTotal, "#,##0枚");
			Fields["A4_TOTAL"].Value = Strings.Format(dataTotal, "#,##0円");
		}

		private void subA5_DATA_SET(DataRow RowM)
		{
			Fields["A5_REG1"].Value = Strings.Format(RowM["A5_REG1"], "#,##0枚");
			Fields["A5_REG2"].Value = Strings.Format(RowM["A5_REG2"], "#,##0枚");
			Fields["A5_TOTAL"].Value = Strings.Format(RowM["A5_TOTAL"], "#,##0円");
		}

		/// <summary>
		/// Shows up to seven lines. B1_Count decides how many are filled, and line N is filled only
		/// when the count exceeds N-1. Each displayed amount is divided by 1000 with a 枚 suffix,
		/// while the total adds the raw values with a 円 suffix. Example: B1_DATA01=5000 displays as
		/// 5枚 but adds 5000 to the total.
		/// </summary>
		private void SubB1_DATA_SET(DataRow RowM)
		{
			decimal total;
			int itemCount = Conversions.ToInteger(RowM["B1_Count"]);
			int lineNo = 0;
			string dataKey;
			string regKey = "";
			dataKey = "";
			string tantoKey = "";
			Fields["B1_TOTAL"].Value = "";
			total = default(decimal);
			lineNo = 1;
			checked
			{
				do
				{
					regKey = "B1_REG" + Strings.Format(lineNo, "00");
					dataKey = "B1_DATA" + Strings.Format(lineNo, "00");
					tantoKey = "B1_TANTO" + Strings.Format(lineNo, "00");
					// All three cells of the line are blanked before the switch, so lines beyond
					// B1_Count show empty.
					Fields[regKey].Value = "";
					Fields[dataKey].Value = "";
					Fields[tantoKey].Value = "";
					switch (lineNo)
					{
						case 1:
							if (itemCount > 0)
							{
								Fields[regKey].Value = Strings.Format(Conversions.ToInteger(RowM[regKey]), "0");
								Fields[dataKey].Value = Strings.Format(Conversions.ToInteger(RowM[dataKey]) / 1000.0, "0枚");
								Fields[tantoKey].Value = ModH2166MT_Main.gFnc担当名称取得(Conversions.ToLong(RowM[tantoKey]));
								total += Conversions.ToInteger(RowM[dataKey]);
							}
							break;
						case 2:
							if (itemCount > 1)
							{
								Fields[regKey].Value = Strings.Format(Conversions.ToInteger(RowM[regKey]), "0");
								Fields[dataKey].Value = Strings.Format(Conversions.ToInteger(RowM[dataKey]) / 1000.0, "0枚");
								Fields[tantoKey].Value = ModH2166MT_Main.gFnc担当名称取得(Conversions.ToLong(RowM[tantoKey]));
								total += Conversions.ToInteger(RowM[dataKey]);
							}
							break;
						case 3:
							if (itemCount > 2)
							{
								Fields[regKey].Value = Strings.Format(Conversions.ToInteger(RowM[regKey]), "0");
								Fields[dataKey].Value = Strings.Format(Conversions.ToInteger(RowM[dataKey]) / 1000.0, "0枚");
								Fields[tantoKey].Value = ModH2166MT_Main.gFnc担当名称取得(Conversions.ToLong(RowM[tantoKey]));
								total += Conversions.ToInteger(RowM[dataKey]);
							}
							break;
						case 4:
							if (itemCount > 3)
							{
								Fields[regKey].Value = Strings.Format(Conversions.ToInteger(RowM[regKey]), "0");
								Fields[dataKey].Value = Strings.Format(Conversions.ToInteger(RowM[dataKey]) / 1000.0, "0枚");
								Fields[tantoKey].Value = ModH2166MT_Main.gFnc担当名称取得(Conversions.ToLong(RowM[tantoKey]));
								total += Conversions.ToInteger(RowM[dataKey]);
							}
							break;
						case 5:
							if (itemCount > 4)
							{
								Fields[regKey].Value = Strings.Format(Conversions.ToInteger(RowM[regKey]), "0");
								Fields[dataKey].Value = Strings.Format(Conversions.ToInteger(RowM[dataKey]) / 1000.0, "0枚");
								Fields[tantoKey].Value = ModH2166MT_Main.gFnc担当名称取得(Conversions.ToLong(RowM[tantoKey]));
								total += Conversions.ToInteger(RowM[dataKey]);
							}
							break;
						case 6:
							if (itemCount > 5)
							{
								Fields[regKey].Value = Strings.Format(Conversions.ToInteger(RowM[regKey]), "0");
								Fields[dataKey].Value = Strings.Format(Conversions.ToInteger(RowM[dataKey]) / 1000.0, "0枚");
								Fields[tantoKey].Value = ModH2166MT_Main.gFnc担当名称取得(Conversions.ToLong(RowM[tantoKey]));
								total += Conversions.ToInteger(RowM[dataKey]);
							}
							break;
						default:
							if (itemCount > 6)
							{
								Fields[regKey].Value = Strings.Format(Conversions.ToInteger(RowM[regKey]), "0");
								Fields[dataKey].Value = Strings.Format(Conversions.ToInteger(RowM[dataKey]) / 1000.0, "0枚");
								Fields[tantoKey].Value = ModH2166MT_Main.gFnc担当名称取得(Conversions.ToLong(RowM[tantoKey]));
								total += Conversions.ToInteger(RowM[dataKey]);
							}
							break;
					}
					lineNo++;
				}
				while (lineNo <= 7);
				if (itemCount == 8)
				{
					Fields["B1_REG07"].Value = "*";
					Fields["B1_TANTO07"].Value = "※合算※";
				}
				// The total is printed only when at least one line exists.
				if (itemCount > 0)
				{
					Fields["B1_TOTAL"].Value = Strings.Format(total, "#,##0円");
				}
			}
		}

		/// <summary>
		/// Shows two category amounts for each of the two registers, plus the sum of both registers
		/// per category. Overflow in the checked sums throws.
		/// </summary>
		private void SubB2_DATA_SET(DataRow RowM)
		{
			Fields["B2_R1_DKUBN5"].Value = Strings.Format(Conversions.ToInteger(RowM["B2_R1_DKUBN5"]), "#,##0円");
			Fields["B2_R1_DKUBN7"].Value = Strings.Format(Conversions.ToInteger(RowM["B2_R1_DKUBN7"]), "#,##0円");
			Fields["B2_R2_DKUBN5"].Value = Strings.Format(Conversions.ToInteger(RowM["B2_R2_DKUBN5"]), "#,##0円");
			Fields["B2_R2_DKUBN7"].Value = Strings.Format(Conversions.ToInteger(RowM["B2_R2_DKUBN7"]), "#,##0円");
			Fields["B2_T_DKUBN5"].Value = Strings.Format(checked(Conversions.ToInteger(RowM["B2_R1_DKUBN5"]) + Conversions.ToInteger(RowM["B2_R2_DKUBN5"])), "#,##0円");
			Fields["B2_T_DKUBN7"].Value = Strings.Format(checked(Conversions.ToInteger(RowM["B2_R1_DKUBN7"]) + Conversions.ToInteger(RowM["B2_R2_DKUBN7"])), "#,##0円");
		}

		/// <summary>
		/// Shows one amount for each register and their checked sum.
		/// </summary>
		private void SubB3_DATA_SET(DataRow RowM)
		{
			Fields["B3_R1_DATA"].Value = Strings.Format(Conversions.ToInteger(RowM["B3_R1_DATA"]), "#,##0円");
			Fields["B3_R2_DATA"].Value = Strings.Format(Conversions.ToInteger(RowM["B3_R2_DATA"]), "#,##0円");
			Fields["B3_T_DATA"].Value = Strings.Format(checked(Conversions.ToInteger(RowM["B3_R1_DATA"]) + Conversions.ToInteger(RowM["B3_R2_DATA"])), "#,##0円");
		}

		/// <summary>
		/// Follows the same seven-line layout and count rule as SubB1_DATA_SET, adds a category
		/// name looked up with code group 24, and shows amounts with the sign flipped. Example:
		/// B4_DATA01=300 prints as -300円, the total accumulates +300, and the total prints -total,
		/// which is -300円, so lines and total agree in sign.
		/// </summary>
		private void SubB4_DATA_SET(DataRow RowM)
		{
			decimal total;
			int itemCount = Conversions.ToInteger(RowM["B4_Count"]);
			int lineNo = 0;
			string dataKey;
			string dkubnKey;
			string regKey = "";
			dkubnKey = "";
			dataKey = "";
			string tantoKey = "";
			Fields["B4_TOTAL"].Value = "";
			total = default(decimal);
			lineNo = 1;
			checked
			{
				do
				{
					regKey = "B4_REG" + Strings.Format(lineNo, "00");
					dkubnKey = "B4_DKUBN" + Strings.Format(lineNo, "00");
					dataKey = "B4_DATA" + Strings.Format(lineNo, "00");
					tantoKey = "B4_TANTO" + Strings.Format(lineNo, "00");
					Fields[regKey].Value = "";
					Fields[dkubnKey].Value = "";
					Fields[dataKey].Value = "";
					Fields[tantoKey].Value = "";
					switch (lineNo)
					{
						case 1:
							if (itemCount > 0)
							{
								Fields[regKey].Value = Strings.Format(Conversions.ToInteger(RowM[regKey]), "0");
								Fields[dkubnKey].Value = ModH2166MT_Main.gFncその他名称取得(24, Conversions.ToInteger(RowM[dkubnKey]));
								// The negation happens inside checked, so int.MinValue would throw
								// here.
								Fields[dataKey].Value = Strings.Format(-1 * Conversions.ToInteger(RowM[dataKey]), "#,##0円");
								Fields[tantoKey].Value = ModH2166MT_Main.gFnc担当名称取得(Conversions.ToLong(RowM[tantoKey]));
								total += Conversions.ToInteger(RowM[dataKey]);
							}
							break;
						case 2:
							if (itemCount > 1)
							{
								Fields[regKey].Value = Strings.Format(Conversions.ToInteger(RowM[regKey]), "0");
								Fields[dkubnKey].Value = ModH2166MT_Main.gFncその他名称取得(24, Conversions.ToInteger(RowM[dkubnKey]));
								Fields[dataKey].Value = Strings.Format(-1 * Conversions.ToInteger(RowM[dataKey]), "#,##0円");
								Fields[tantoKey].Value = ModH2166MT_Main.gFnc担当名称取得(Conversions.ToLong(RowM[tantoKey]));
								total += Conversions.ToInteger(RowM[dataKey]);
							}
							break;
						case 3:
							if (itemCount > 2)
							{
								Fields[regKey].Value = Strings.Format(Conversions.ToInteger(RowM[regKey]), "0");
								Fields[dkubnKey].Value = ModH2166MT_Main.gFncその他名称取得(24, Conversions.ToInteger(RowM[dkubnKey]));
								Fields[dataKey].Value = Strings.Format(-1 * Conversions.ToInteger(RowM[dataKey]), "#,##0円");
								Fields[tantoKey].Value = ModH2166MT_Main.gFnc担当名称取得(Conversions.ToLong(RowM[tantoKey]));
								total += Conversions.ToInteger(RowM[dataKey]);
							}
							break;
						case 4:
							if (itemCount > 3)
							{
								Fields[regKey].Value = Strings.Format(Conversions.ToInteger(RowM[regKey]), "0");
								Fields[dkubnKey].Value = ModH2166MT_Main.gFncその他名称取得(24, Conversions.ToInteger(RowM[dkubnKey]));
								Fields[dataKey].Value = Strings.Format(-1 * Conversions.ToInteger(RowM[dataKey]), "#,##0円");
								Fields[tantoKey].Value = ModH2166MT_Main.gFnc担当名称取得(Conversions.ToLong(RowM[tantoKey]));
								total += Conversions.ToInteger(RowM[dataKey]);
							}
							break;
						case 5:
							if (itemCount > 4)
							{
								Fields[regKey].Value = Strings.Format(Conversions.ToInteger(RowM[regKey]), "0");
								Fields[dkubnKey].Value = ModH2166MT_Main.gFncその他名称取得(24, Conversions.ToInteger(RowM[dkubnKey]));
								Fields[dataKey].Value = Strings.Format(-1 * Conversions.ToInteger(RowM[dataKey]), "#,##0円");
								Fields[tantoKey].Value = ModH2166MT_Main.gFnc担当名称取得(Conversions.ToLong(RowM[tantoKey]));
								total += Conversions.ToInteger(RowM[dataKey]);
							}
							break;
						case 6:
							if (itemCount > 5)
							{
								Fields[regKey].Value = Strings.Format(Conversions.ToInteger(RowM[regKey]), "0");
								Fields[dkubnKey].Value = ModH2166MT_Main.gFncその他名称取得(24, Conversions.ToInteger(RowM[dkubnKey]));
								Fields[dataKey].Value = Strings.Format(-1 * Conversions.ToInteger(RowM[dataKey]), "#,##0円");
								Fields[tantoKey].Value = ModH2166MT_Main.gFnc担当名称取得(Conversions.ToLong(RowM[tantoKey]));
								total += Conversions.ToInteger(RowM[dataKey]);
							}
							break;
						default:
							if (itemCount > 6)
							{
								Fields[regKey].Value = Strings.Format(Conversions.ToInteger(RowM[regKey]), "0");
								Fields[dkubnKey].Value = ModH2166MT_Main.gFncその他名称取得(24, Conversions.ToInteger(RowM[dkubnKey]));
								Fields[dataKey].Value = Strings.Format(-1 * Conversions.ToInteger(RowM[dataKey]), "#,##0円");
								Fields[tantoKey].Value = ModH2166MT_Main.gFnc担当名称取得(Conversions.ToLong(RowM[tantoKey]));
								total += Conversions.ToInteger(RowM[dataKey]);
							}
							break;
					}
					lineNo++;
				}
				while (lineNo <= 7);
				// On the combined line the category cell is also blanked, in addition to the
				// register and staff cells.
				if (itemCount == 8)
				{
					Fields["B4_REG07"].Value = "*";
					Fields["B4_DKUBN07"].Value = "";
					Fields["B4_TANTO07"].Value = "※合算※";
				}
				if (itemCount > 0)
				{
					Fields["B4_TOTAL"].Value = Strings.Format(-total, "#,##0円");
				}
			}
		}

		private void SubB5_DATA_SET(DataRow RowM)
		{
			decimal total;
			int lineNo;
			int index = 0;
			string dataKey;
			string dkubnKey;
			string kosuKey;
			string regKey = "";
			dkubnKey = "";
			dataKey = "";
			kosuKey = "";
			int sdate = Conversions.ToInteger(RowM["SDATE"]);
			int tenpo = Conversions.ToInteger(RowM["TENPO"]);
			Fields["B5_TOTAL"].Value = "";
			total = default(decimal);
			index = 1;
			checked
			{
				do
				{
					regKey = "B5_REG" + Strings.Format(index, "00");
					dkubnKey = "B5_DKUBN" + Strings.Format(index, "00");
					kosuKey = "B5_KOSU" + Strings.Format(index, "00");
					dataKey = "B5_DATA" + Strings.Format(index, "00");
					Fields[regKey].Value = "";
					Fields[dkubnKey].Value = "";
					Fields[kosuKey].Value = "";
					Fields[dataKey].Value = "";
					index++;
				}
				while (index <= 6);
				lineNo = 1;
				// For an empty table lastIndex is -1, so the loop body never runs and the total
				// prints as 0円. In SubA2_KAISYU_SET, by contrast, the total stays blank in that
				// case.
				int lastIndex = ModH2166MT_Main.gdtbSub_B5.Rows.Count - 1;
				for (index = 0; index <= lastIndex; index++)
				{
					DataRow dataRow = ModH2166MT_Main.gdtbSub_B5.Rows[index];
					if (sdate == Conversions.ToInteger(dataRow["SDATE"]) & tenpo == Conversions.ToInteger(dataRow["TENPO"]))
					{
						total += Conversions.ToInteger(dataRow["DATA"]);
						// lineNo advances only when a line is written, so once it reaches 7
						// further matches only add to the total.
						if (lineNo < 7)
						{
							regKey = "B5_REG" + Strings.Format(lineNo, "00");
							dkubnKey = "B5_DKUBN" + Strings.Format(lineNo, "00");
							kosuKey = "B5_KOSU" + Strings.Format(lineNo, "00");
							dataKey = "B5_DATA" + Strings.Format(lineNo, "00");
							Fields[regKey].Value = Strings.Format(Conversions.ToInteger(dataRow["REGNO"]), "0");
							// Category names here use code group 23, while the lines in
							// SubB4_DATA_SET use group 24.
							Fields[dkubnKey].Value = ModH2166MT_Main.gFncその他名称取得(23, Conversions.ToInteger(dataRow["DKUBN"]));
							Fields[kosuKey].Value = Strings.Format(Conversions.ToInteger(dataRow["KOSU"]), "#,##0");
							// This format has no 0 placeholder, unlike the other amount fields, so
							// a zero amount prints with no digits before 円.
							Fields[dataKey].Value = Strings.Format(Conversions.ToInteger(dataRow["DATA"]), "#,##円");
							lineNo++;
						}
					}
				}
				Fields["B5_TOTAL"].Value = Strings.Format(total, "#,##0円");
			}
		}

		/// <summary>
		/// Shows a single amount and resolves the B6_TANTO staff code to a name.
		/// </summary>
		private void SubB6_DATA_SET(DataRow RowM)
		{
			Fields["B6_DATA"].Value = Strings.Format(Conversions.ToInteger(RowM["B6_DATA"]), "#,##0円");
			Fields["B6_TANTO"].Value = ModH2166MT_Main.gFnc担当名称取得(Conversions.ToLong(RowM["B6_TANTO"]));
		}
	}
}
