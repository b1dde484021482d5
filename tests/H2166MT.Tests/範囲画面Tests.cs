/*
 * Tests the range form mFrmプリント範囲: checks run as a field is left, F3 resets the form, Shift+F1
 * (key 13) changes the staff code, a fixed store setting locks the store boxes, and a store picker
 * can limit the fetch. 入力 types into a box, fires Leave, and reports "NG:" or "OK:" from
 * mblnERR_On followed by the message now shown.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document.Section;
using Xunit;
using static H2166MT.Tests.Program起動;

namespace H2166MT.Tests
{
	public class 範囲画面Tests
	{
		private static Frmプリント範囲.mFrmプリント範囲 範囲 => ModH2166MT_Main.gFrmプリント範囲;

		private static string 入力(TextBox txt, string strText)
		{
			txt.Text = strText;
			Leave(txt);
			return (範囲.mblnERR_On ? "NG:" : "OK:") + メッセージ;
		}

		/// <summary>
		/// The distinct TENPO values, in the order they first appear.
		/// </summary>
		private static List<int> 店舗(DataTable dtb) => dtb.Rows.Cast<DataRow>().Select(r => (int)r["TENPO"]).Distinct().ToList();

		[Fact]
		public void 入力チェック_数字_範囲_日付_FromTo_の誤りでF5はメッセージ17()
		{
			LoadData();
			var lstResult = new List<string>();
			string strF5 = null;
			new Program起動()
				.Step(() =>
				{
					lstResult.Add(入力(範囲.txt店舗From, "abc"));
					lstResult.Add(入力(範囲.txt店舗From, "100000"));
					// From 5 is accepted, but To 3 is then rejected because it is below From.
					lstResult.Add(入力(範囲.txt店舗From, "5") + "|" + 入力(範囲.txt店舗To, "3"));
					lstResult.Add(入力(範囲.txt店舗To, "99999"));
					// Month 13 fails the date check. The expected messages keep the trailing
					// spaces the form shows.
					lstResult.Add(入力(範囲.txt日付From, "2026/13/40"));
					// With an error still on the form, F5 must stop with message 17 instead of
					// fetching.
					Key(5);
					strF5 = メッセージ;
				})
				.Step(() => Key(1))
				.Run();
			string strStore = "店舗を設定してください。　０－９９９９９                   ";
			Assert.Equal(new[] { "NG:" + strStore, "NG:" + strStore, "OK:" + strStore + "|NG:" + strStore, "OK:" + strStore, "NG:日付を設定してください。                                   " }, lstResult);
			Assert.Equal("入力エラーがあるか、印字指定がありません。", strF5);
		}

		[Fact]
		public void F3で入力が初期値に戻りエラーとメッセージが消える()
		{
			LoadData();
			string strAfter = null;
			new Program起動()
				.Step(() =>
				{
					範囲.txt店舗To.Text = "20";
					範囲.txt日付To.Text = "2026/01/01";
					入力(範囲.txt店舗From, "x");
					Key(3);
					strAfter = string.Join("|", 範囲.txt店舗From.Text, 範囲.txt店舗To.Text, 範囲.txt日付To.Text, 範囲.mblnERR_On, 範囲.mblnChk_Cancel, メッセージ);
				})
				.Step(() => Key(1))
				.Run();
			// F3 brings back stores 0 to 99999 and today's date and clears both flags and the
			// message.
			Assert.Equal(string.Join("|", "0", "99999", System.DateTime.Now.ToString("yyyy/MM/dd"), false, false, ""), strAfter);
		}

		[Fact]
		public void ShiftF1で担当者が変わり終了後も残る_無い担当者は変えない()
		{
			LoadData();
			// Answers for the staff input dialog: 99, which is not registered, and then 7.
			var quAnswer = new Queue<string>(new[] { "99", "7" });
			var lstHeader = new List<string>();
			new Program起動()
				.Watch(frm =>
				{
					var txt = frm.Controls.Find("txtInput", true).OfType<TextBox>().FirstOrDefault();
					if (txt == null || quAnswer.Count == 0)
						return false;
					txt.Text = quAnswer.Dequeue();
					frm.DialogResult = DialogResult.OK;
					return true;
				})
				.Step(() => { Key(13); lstHeader.Add(範囲.CntHP.mcntHP_NAME[8] + ":" + 範囲.glngIni担当者 + ":" + メッセージ); })
				.Step(() => { Key(13); lstHeader.Add(範囲.CntHP.mcntHP_NAME[8] + ":" + 範囲.glngIni担当者); })
				.Step(() => Key(1))
				.Run();
			// After 99 the header keeps 00001 and the message names the code. After 7 it shows the
			// code zero-padded to five digits.
			Assert.Equal(new[] { "00001:1:担当者コード 99 は登録されていません。", "00007:7" }, lstHeader);
			// The new staff code is saved in the settings after the program ends.
			Assert.Equal("00007", ReadSettings().Xml担当者);
		}

		[Fact]
		public void 処理店舗を固定すると店舗は入力できずその店舗だけ集計する()
		{
			LoadData();
			string strStore = null;
			List<int> lstTenpo = null;
			new Program起動()
				.ClosePreview(new List<List<Page>>())
				.Step(() =>
				{
					strStore = 範囲.txt店舗From.Text + "-" + 範囲.txt店舗To.Text + ":" + 範囲.txt店舗From.Enabled + ":" + 範囲.chk1_2.Checked;
					Dates("2026/12/01", "2026/12/02");
					Key(5);
					lstTenpo = 店舗(ModH2166MT_Main.gdtbMain);
				})
				.Step(() => Key(1))
				.Run(udt => udt.Xml処理店舗 = "2");
			// With Xml処理店舗 "2", the store boxes are fixed to 2 and disabled, and chk1_2 is
			// unchecked.
			Assert.Equal("2-2:False:False", strStore);
			Assert.Equal(new[] { 2 }, lstTenpo);
		}

		[Fact]
		public void 店舗自由選択は起動時に店舗選択が開き選んだ店舗だけ集計する()
		{
			LoadData();
			// Changes the 店舗コード entry of the screen definition from 0001 to 0010 and keeps it for
			// the run. Per the asserts below, the store picker then opens once at start.
			画面定義変更("店舗コード*:    ,0001,", "店舗コード*:    ,0010,");

			var lstPages = new List<List<Page>>();
			List<int> lstTenpo = null;
			int intPicker = 0;
			new Program起動()
				.ClosePreview(lstPages)
				.Watch(frm =>
				{
					if ((frm is Frm店舗選択.mFrm店舗選択) == false)
						return false;
					intPicker++;
					// Checks the first store in the picker, which the asserts show is store 1.
					Find<CheckedListBox>(frm, "lstTenpo").SetItemChecked(0, true);
					frm.DialogResult = DialogResult.OK;
					return true;
				})
				.Step(() =>
				{
					Dates("2026/12/01", "2026/12/02");
					Key(5);
					lstTenpo = 店舗(ModH2166MT_Main.gdtbMain);
				})
				.Step(() => Key(1))
				.Run(blnKeep画面定義: true);
			Assert.Equal(1, intPicker);
			Assert.Equal(new[] { 1 }, lstTenpo);
			// The page header then lists the chosen store instead of a range.
			Assert.Equal("店舗 : 1　　日付 : 2026/12/01 ～ 2026/12/02", Text(lstPages[0][0], "txtHead"));
		}
	}
}
