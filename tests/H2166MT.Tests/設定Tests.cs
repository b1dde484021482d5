/*
 * Tests the Shift+F5 settings form (key 17). A value that is not numeric is refused with a
 * message. A valid heading and value are stored in the report header data, printed on the report,
 * written to the screen-definition file in Shift_JIS, and still used after a restart.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document.Section;
using Xunit;
using static H2166MT.Tests.Program起動;

namespace H2166MT.Tests
{
	public class 設定Tests
	{
		/// <summary>
		/// Set while a 登録 click is posted but has not run yet, so the watcher does not feed the
		/// next input in the meantime.
		/// </summary>
		private bool mblnBusy;

		// Types into the form and clicks 登録 from the message loop (its message box is modal).
		private void 設定画面(Form frm, string strName, string strData)
		{
			mblnBusy = true;
			Find<TextBox>(frm, "txtName1").Text = strName;
			Find<TextBox>(frm, "txtData1").Text = strData;
			frm.BeginInvoke((System.Action)(() => { Find<Button>(frm, "btn登録").PerformClick(); mblnBusy = false; }));
		}

		[Fact]
		public void ShiftF5で券種の見出しと数値を登録し帳票と画面定義に残る_数字でない数値は断る()
		{
			LoadData();
			var lstMsg = new List<string>();
			var lstPages = new List<List<Page>>();
			// The first pair has a value that is not numeric and is refused. The second is
			// accepted.
			var quInput = new Queue<string[]>(new[] { new[] { "大人券", "12a" }, new[] { "大人券", "1200" } });
			string strArray = null;
			new Program起動()
				.CloseMessages(lstMsg)
				.ClosePreview(lstPages)
				.Watch(frm =>
				{
					if ((frm is FrmH2166MT_設定) == false || quInput.Count == 0 || mblnBusy)
						return false;
					var strIn = quInput.Dequeue();
					設定画面(frm, strIn[0], strIn[1]);
					return true;
				})
				.Step(() =>
				{
					Key(17);
					strArray = ModH2166MT_Main.gudt帳票ヘッダー項目Data[3].mstrHeaderNm1 + ":" + ModH2166MT_Main.gudt帳票ヘッダー項目Data[4].mstrHeaderNm1;
					Dates("2026/12/01", "2026/12/01");
					Key(5);
				})
				.Step(() => Key(1))
				.Run();
			Assert.Equal(new[] { "01 の見出しに「,」は使えません。数値は数字で入力してください。" }, lstMsg);
			Assert.Equal("大人券:1200", strArray);
			var p1 = lstPages[0][0];
			Assert.Contains("大人券", p1.Texts);
			Assert.Contains("1,200", p1.Texts);
			string strXml = File.ReadAllText(画面定義File, Encoding.GetEncoding("Shift_JIS"));
			// Line C holds the headings and line D the values, each list starting with a Dummy
			// slot.
			Assert.Contains("<Xml帳票ヘッダーC>Dummy,大人券,,,,,,,,,,", strXml);
			Assert.Contains("<Xml帳票ヘッダーD>Dummy,1200,,,,,,,,,,", strXml);
			// Saving the headings must leave the store code entry as it was.
			Assert.Contains("店舗コード*:    ,0001,", strXml);

			// after a restart the report still uses them
			lstPages.Clear();
			new Program起動()
				.ClosePreview(lstPages)
				.Step(() => { Dates("2026/12/01", "2026/12/01"); Key(5); })
				.Step(() => Key(1))
				.Run(blnKeep画面定義: true);
			Assert.Contains("大人券", lstPages[0][0].Texts);
		}
	}
}
