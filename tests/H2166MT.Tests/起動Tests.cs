/*
 * Checks start-up. The range form must show the header, stores 0 to 99999 and today's date, and
 * the screen-definition file must exist; a staff code set on the form must be saved on F1. A
 * second test checks that pfc共通開始 fails without a settings folder and pfcDBOpen fails when the
 * database cannot be reached.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace H2166MT.Tests
{
	public class 起動Tests
	{
		[Fact]
		public void 起動で範囲画面が出てF1で担当者が残る()
		{
			Program起動.LoadData();
			string[] strHeader = null;
			string strStore = null, strDate = null;
			bool bln画面定義 = false;
			new Program起動()
				.Step(() =>
				{
					var frm = ModH2166MT_Main.gFrmプリント範囲;
					strHeader = frm.CntHP.mcntHP_NAME.Take(9).ToArray();
					strStore = frm.txt店舗From.Text + "-" + frm.txt店舗To.Text;
					strDate = frm.txt日付From.Text + "-" + frm.txt日付To.Text;
					bln画面定義 = File.Exists(Program起動.画面定義File);
					// Setting 7 here must come back as "00007" in the settings after F1.
					frm.glngIni担当者 = 7;
					Program起動.Key(1);
				})
				.Run();
			string strToday = DateTime.Now.ToString("yyyy/MM/dd");
			Assert.Equal(new[] { "経理日報", "H2166MT", "Ver 1.0.0.0", "店舗番号:", "1", "端末番号:", "1", "担当者:", "00001" }, strHeader);
			Assert.Equal("0-99999", strStore);
			Assert.Equal(strToday + "-" + strToday, strDate);
			Assert.True(bln画面定義);
			Assert.Equal("00007", Program起動.ReadSettings().Xml担当者);
		}

		[Fact]
		public void 設定ファイルが無い時とデータベースに届かない時は開始できない()
		{
			var objDB = new clsCommDB.mclsCommDB { mstrPATH = Path.Combine(Path.GetTempPath(), "h2166mt_none") };
			Assert.False(objDB.pfc共通開始());
			objDB.mstrPATH = AppDomain.CurrentDomain.BaseDirectory;
			Assert.True(objDB.pfc共通開始());
			Assert.True(objDB.pfcDBOpen());
			objDB.mcnnMate.Close();
			// Port 1 with Timeout=3 makes Npgsql give up within about three seconds, so pfcDBOpen
			// returns false quickly.
			objDB.Xml初期設定.Xmlオラクル = "Host=localhost;Port=1;Database=h2166mt;Username=h2166mt;Password=h2166mt;Timeout=3";
			Assert.False(objDB.pfcDBOpen());
		}
	}
}
