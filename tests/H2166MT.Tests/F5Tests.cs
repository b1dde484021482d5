/*
 * End-to-end tests of the F5 fetch. Each test loads the test data, starts the program through
 * Program起動 and runs steps on the range form: set the dates, press function keys, and press F1 to
 * end. The tables ModH2166MT_Main builds are read or copied inside a step while the program is
 * running. The preview pages are gathered through ClosePreview and checked after Run returns.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GrapeCity.ActiveReports.Document.Section;
using Xunit;
using static H2166MT.Tests.Program起動;

namespace H2166MT.Tests
{
	public class F5Tests
	{
		/// <summary>
		/// DataRowCollection.Find needs a primary key on the table and gives null when no row
		/// matches, so the key values must match a row that exists.
		/// </summary>
		private static object[] Row(DataTable dtb, params object[] objKey) => dtb.Rows.Find(objKey).ItemArray;

		[Fact]
		public void F5で集計しプレビューに日付店舗ごとのページが出る()
		{
			LoadData();
			var lstPages = new List<List<Page>>();
			DataRow rowMain = null;
			DataTable dtbB5 = null, dtbKaisyu = null;
			int intMainRows = 0;
			new Program起動()
				.ClosePreview(lstPages)
				.Step(() => { Dates("2026/12/01", "2026/12/02"); Key(5); })
				.Step(() =>
				{
					intMainRows = ModH2166MT_Main.gdtbMain.Rows.Count;
					// The key is the integer date 20261201 and store 1, in that order.
					rowMain = ModH2166MT_Main.gdtbMain.Copy().Rows.Find(new object[] { 20261201, 1 });
					dtbB5 = ModH2166MT_Main.gdtbSub_B5.Copy();
					dtbKaisyu = ModH2166MT_Main.gdtbSub_KAISYU.Copy();
					// A second F5 in the same run fetches and previews again. That is why two
					// lists of pages are collected and the second shows txtSEQ "2".
					Key(5);
				})
				.Step(() => Key(1))
				.Run();

			// no row for store 3, which has only another department's sales
			Assert.Equal(4, intMainRows);
			// monitor records: registers 1 and 2 only, each KUBN/DKUBN to its column
			Assert.Equal(new[] { 10000, 2000, 1500, 36000, 300, 600, 15 }, new[] { "R1_DKUBN01", "R1_DKUBN02", "R1_DKUBN03", "R1_DKUBN04", "R1_DKUBN05", "R1_DKUBN08", "R1_KYAKU" }.Select(c => (int)rowMain[c]));
			Assert.Equal(new[] { 5000, 400, 9000, 600, 8 }, new[] { "R2_DKUBN01", "R2_DKUBN07", "R2_DKUBN04", "R2_DKUBN03", "R2_KYAKU" }.Select(c => (int)rowMain[c]));
			// sales totals: departments 9903/9914/9915 only, seasons to A4 slots, cash sales to slot 10 and 9764
			Assert.Equal(new[] { 4000, 2000, 4, 2, 6000, 5000, 2700 }, new[] { "R1_9750", "R2_9750", "A5_REG1", "A5_REG2", "A5_TOTAL", "R1_9764", "R2_9764" }.Select(c => (int)rowMain[c]));
			Assert.Equal(new[] { 2, 2000, 1, 1500, 4, 2400, 1, 700, 3, 1100 }, new[] { "A4_KOSU01", "A4_DATA01", "A4_KOSU04", "A4_DATA04", "A4_KOSU06", "A4_DATA06", "A4_KOSU09", "A4_DATA09", "A4_KOSU10", "A4_DATA10" }.Select(c => (int)rowMain[c]));
			// B1 slot 7 and B9 slot 5 gather the rest with the last record's register and staff
			Assert.Equal(new[] { 8, 2, 24000, 7, 6, 2, 1100 }, new[] { "B1_Count", "B1_REG07", "B1_DATA07", "B1_TANTO07", "B9_Count", "B9_REG05", "B9_DATA05" }.Select(c => (int)rowMain[c]));
			// B10 only for the slip with a DKUBN 82 record
			Assert.Equal(new[] { 10000, 0, 10000 }, new[] { "B10_DATA01", "B10_DATA02", "B10_DATATO" }.Select(c => (int)rowMain[c]));
			Assert.Equal(new[] { 1, 700, 1, 800, 900, 1, 1100 }, new[] { "B4_DKUBN01", "B4_DATA01", "B8_Count", "B8_DATA01", "B6_DATA", "B6_TANTO", "B7_DATA01" }.Select(c => (int)rowMain[c]));
			Assert.Equal(new object[] { 20261201, 1, 2, 3, 1, 1300 }, Row(dtbB5, 20261201, 1, 2, 3));
			// collections: each date/store/register run loses its last row, which sets A to D
			Assert.Equal(new[] { "1,1,50000", "1,1,30000", "1,2,7000" }, dtbKaisyu.Rows.Cast<DataRow>().Where(r => (int)r["SDATE"] == 20261201).Select(r => r["TENPO"] + "," + r["REGNO"] + "," + r["DATA"]));
			Assert.Equal(new[] { 19500, 20000, 500, 2, 8000 }, new[] { "R1_KAISYU_A", "R1_KAISYU_B", "R1_KAISYU_C", "R1_KAISYU_D", "R2_KAISYU_A" }.Select(c => (int)rowMain[c]));

			// the preview: one page per date and store, twice with the same totals
			Assert.Equal(2, lstPages.Count);
			// Four pages: two dates times stores 1 and 2. Store 3 has no row at all.
			Assert.Equal(4, lstPages[0].Count);
			var p1 = lstPages[0][0];
			Assert.Equal(new[] { "経理日報", "H2166MT", "1", "本店", "2026年 12月 01日", "火曜日", "晴れ" }, Texts(p1, "txtTITLE", "txtPGMID", "txtTENPOCD", "txtTENPONM", "txtSDATE", "txtYOUBI", "txtTENKI"));
			Assert.Equal("店舗 : 0 ～ 99999　　日付 : 2026/12/01 ～ 2026/12/02", Text(p1, "txtHead"));
			Assert.Equal(new[] { "1,000円", "41,400円", "50000円", "30000円", "80,000円", "鈴木", "87,000円", "24枚", "※合算※", "45,000円", "1,300円", "10,000円" },
				Texts(p1, "txtR1_DKUBN01", "txtR1_TOTAL_1", "txtR1_KAISYU01", "txtR1_KAISYU02", "txtR1_KAISYU_T", "txtR1_KAISYU_D", "txtKAISYU_TOTAL", "txtB1_DATA07", "txtB1_TANTO07", "txtB1_TOTAL", "txtB5_DATA02", "txtB10_DATATO"));
			Assert.Equal(new[] { "駅前店", "曇り" }, Texts(lstPages[0][1], "txtTENPONM", "txtTENKI"));
			Assert.Equal(new[] { "2026年 12月 02日", "水曜日", "雨" }, Texts(lstPages[0][2], "txtSDATE", "txtYOUBI", "txtTENKI"));
			// The last page, store 2 on the second date, has no weather, so its weather box is
			// blank.
			Assert.Equal("", Text(lstPages[0][3], "txtTENKI"));
			// Both previews must give the same totals page by page, so a repeated F5 must not add
			// onto the first fetch.
			Assert.Equal(lstPages[0].Select(p => Text(p, "txtR1_TOTAL_1") + Text(p, "txtKAISYU_TOTAL")), lstPages[1].Select(p => Text(p, "txtR1_TOTAL_1") + Text(p, "txtKAISYU_TOTAL")));
			Assert.Equal("2", Text(lstPages[1][0], "txtSEQ"));
		}

		[Fact]
		public void プリント店舗の個別店舗と店舗合計を両方選ぶと両方の印刷フラグが立つ()
		{
			LoadData();
			// Switches the プリント店舗 entry of the screen definition from 0 to 1, and blnKeep画面定義
			// keeps that edited file for the run.
			画面定義変更("Dummy   ,0,プリント店舗", "Dummy   ,1,プリント店舗");
			string strFlag = null;
			new Program起動()
				.ClosePreview(new List<List<Page>>())
				.Step(() =>
				{
					Dates("2026/12/01", "2026/12/02");
					Key(5);
					// Read right after F5, inside the same step, while the program still holds the
					// flags.
					strFlag = ModH2166MT_Main.gblnChk1_Flag1 + ":" + ModH2166MT_Main.gblnChk1_Flag2;
				})
				.Step(() => Key(1))
				.Run(blnKeep画面定義: true);
			Assert.Equal("True:True", strFlag);
		}

		[Fact]
		public void 店舗範囲でモニターと売上集計の両方が絞られる()
		{
			LoadData();
			List<string> lstRows = null;
			new Program起動()
				.ClosePreview(new List<List<Page>>())
				.Step(() =>
				{
					Dates("2026/12/01", "2026/12/01");
					// A store range of 2 to 2 typed straight into the boxes. The single row checks
					// both the monitor value (R1_DKUBN01) and the sales sum (R1_9750) for store 2.
					ModH2166MT_Main.gFrmプリント範囲.txt店舗From.Text = "2";
					ModH2166MT_Main.gFrmプリント範囲.txt店舗To.Text = "2";
					Key(5);
					lstRows = ModH2166MT_Main.gdtbMain.Rows.Cast<DataRow>().Select(r => r["TENPO"] + ":" + r["R1_DKUBN01"] + ":" + r["R1_9750"]).ToList();
				})
				.Step(() => Key(1))
				.Run();
			Assert.Equal(new[] { "2:4000:500" }, lstRows);
		}

		[Fact]
		public void データの無い日付はメッセージ15で帳票を出さない()
		{
			LoadData();
			var lstMsg = new List<string>();
			var lstPages = new List<List<Page>>();
			new Program起動()
				.CloseMessages(lstMsg)
				.ClosePreview(lstPages)
				.Step(() => { Dates("2020/01/01", "2020/01/31"); Key(5); })
				.Step(() => Key(1))
				.Run();
			Assert.Equal(new[] { "該当するデータがありません。" }, lstMsg);
			Assert.Empty(lstPages);
		}

		[Fact]
		public void 取得に失敗するとgblnCancelで帳票を出さない()
		{
			LoadData();
			var lstMsg = new List<string>();
			var lstPages = new List<List<Page>>();
			bool blnCancel = false;
			// Renaming MONITOR34 makes the monitor SELECT fail. The finally block renames it back
			// even when Run throws, so later tests on the same database still find the table.
			Sql("ALTER TABLE MONITOR34 RENAME TO MONITOR34_X");
			try
			{
				new Program起動()
					.CloseMessages(lstMsg)
					.ClosePreview(lstPages)
					.Step(() => { Dates("2026/12/01", "2026/12/02"); Key(5); blnCancel = ModH2166MT_Main.gFrmモニター明細.gblnCancel; })
					.Step(() => Key(1))
					.Run();
			}
			finally
			{
				Sql("ALTER TABLE MONITOR34_X RENAME TO MONITOR34");
			}
			Assert.True(blnCancel);
			Assert.Single(lstMsg);
			// The error text names the table in lower case, because PostgreSQL folds the unquoted
			// MONITOR34 in the query.
			Assert.Contains("monitor34", lstMsg[0]);
			Assert.Empty(lstPages);
		}
	}
}
