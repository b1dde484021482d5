/*
 * A dialog that edits ten header names and ten numeric values of the report, held in rows 3 and 4
 * of gudt帳票ヘッダー項目Data. The boxes are filled from those rows through reflection on the fields
 * mstrHeaderNm1 to 10. On 登録, sub登録 checks every row, reads the screen-definition XML, rewrites
 * its two header lines, writes the file back and updates the global rows. 中止 closes the dialog
 * without changes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.VisualBasic;
using static H2166MT.ModH2166MT_Main;

namespace H2166MT
{
	//================================================================================
	//   クラス名：FrmH2166MT_設定
	//
	//   機　　　能：帳票の券種見出し（帳票ヘッダーC）と数値（帳票ヘッダーD）の設定。
	//               画面定義ファイルに書き、次の帳票から使う。
	//================================================================================
	public class FrmH2166MT_設定 : Form
	{
		/// <summary>
		/// These are the rows of gudt帳票ヘッダー項目Data that this dialog edits: names go to row 3 and
		/// values to row 4.
		/// </summary>
		private const int C_ヘッダーC = 3;
		private const int C_ヘッダーD = 4;
		private const int C_件数 = 10;

		/// <summary>
		/// Indexed 1 to C_件数, while slot 0 stays null.
		/// </summary>
		private readonly TextBox[] mtxtName = new TextBox[C_件数 + 1];
		private readonly TextBox[] mtxtData = new TextBox[C_件数 + 1];

		public FrmH2166MT_設定()
		{
			Text = "経理日報 設定";
			ClientSize = new Size(420, 60 + C_件数 * 28 + 40);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			Controls.Add(new Label { Text = "見出し", Location = new Point(60, 10), AutoSize = true });
			Controls.Add(new Label { Text = "数値", Location = new Point(260, 10), AutoSize = true });
			for (int n = 1; n <= C_件数; n++)
			{
				int intY = 10 + n * 28;
				Controls.Add(new Label { Text = n.ToString("00"), Location = new Point(20, intY + 3), AutoSize = true });
				mtxtName[n] = new TextBox { Name = "txtName" + n, Location = new Point(60, intY), Width = 180, Text = FncHeader(C_ヘッダーC, n) };
				mtxtData[n] = new TextBox { Name = "txtData" + n, Location = new Point(260, intY), Width = 120, Text = FncHeader(C_ヘッダーD, n) };
				Controls.Add(mtxtName[n]);
				Controls.Add(mtxtData[n]);
			}
			var btn登録 = new Button { Name = "btn登録", Text = "登録", Location = new Point(220, ClientSize.Height - 36) };
			var btn中止 = new Button { Name = "btn中止", Text = "中止", Location = new Point(310, ClientSize.Height - 36), DialogResult = DialogResult.Cancel };
			btn登録.Click += (s, e) => sub登録();
			Controls.Add(btn登録);
			Controls.Add(btn中止);
			CancelButton = btn中止;
		}

		/// <summary>
		/// Builds the field name mstrHeaderNm plus n, so the struct's fields must keep this pattern
		/// or GetField returns null.
		/// </summary>
		private static FieldInfo FncField(int n) => typeof(帳票ヘッダー項目).GetField("mstrHeaderNm" + n);

		private static string FncHeader(int intI, int n) => (string)FncField(n).GetValue(gudt帳票ヘッダー項目Data[intI]) ?? "";

		//================================================================================
		//   関　数　名：sub登録
		//
		//   機　　　能：入力チェック後、画面定義ファイルと gudt帳票ヘッダー項目Data を更新
		//================================================================================
		private void sub登録()
		{
			long lngDummy;
			// Every row is checked before anything is written, so one bad row leaves the file and
			// the globals untouched. A name may not contain a comma because the line is
			// comma-joined. A value must be empty or parse as long, so "1200" passes, while "12a"
			// stops here and moves focus to the value box.
			for (int n = 1; n <= C_件数; n++)
			{
				string strData = mtxtData[n].Text.Trim();
				if (mtxtName[n].Text.Contains(",") || (strData != "" && long.TryParse(strData, out lngDummy) == false))
				{
					Interaction.MsgBox(n.ToString("00") + " の見出しに「,」は使えません。数値は数字で入力してください。");
					mtxtData[n].Focus();
					return;
				}
			}

			// The whole file is read, its two header lines are replaced, and it is written back in
			// Shift_JIS, while other elements pass through unchanged.
			string strFile = Fnc画面定義_File();
			var serializer = new XmlSerializer(typeof(mFrmH2166MT.XmlData));
			var Shift_JIS = Encoding.GetEncoding("Shift_JIS");
			mFrmH2166MT.XmlData udtXml;
			using (var reader = new StreamReader(strFile, Shift_JIS))
				udtXml = (mFrmH2166MT.XmlData)serializer.Deserialize(reader);
			udtXml.Xml帳票ヘッダーC = FncLine_Set(udtXml.Xml帳票ヘッダーC, mtxtName, C_ヘッダーC);
			udtXml.Xml帳票ヘッダーD = FncLine_Set(udtXml.Xml帳票ヘッダーD, mtxtData, C_ヘッダーD);
			using (var writer = new StreamWriter(strFile, false, Shift_JIS))
				serializer.Serialize(writer, udtXml);
			DialogResult = DialogResult.OK;
			Close();
		}

		// 画面定義の 1 行（0 は残し、1～10 を入力で置き換え、31 項目以上）
		private static string FncLine_Set(string strLine, TextBox[] txtValue, int intI)
		{
			// A null line starts as "Dummy". Padding to 31 makes room for indexes 1 to 30, and new
			// slots are null and join as empty. For example, "X,a" becomes "X" followed by 30
			// fields, with 1 to 10 taken from the boxes.
			string[] strData = Strings.Split(strLine ?? "Dummy", ",", -1, CompareMethod.Binary);
			if (strData.Length < 31)
				Array.Resize(ref strData, 31);
			// The struct is boxed once so that SetValue changes that copy; storing it back into
			// the array is what keeps the change, since a struct read from the array would be a
			// temporary.
			object objBox = gudt帳票ヘッダー項目Data[intI];
			for (int n = 1; n <= C_件数; n++)
			{
				strData[n] = txtValue[n].Text.Trim();
				FncField(n).SetValue(objBox, strData[n]);
			}
			gudt帳票ヘッダー項目Data[intI] = (帳票ヘッダー項目)objBox;
			return string.Join(",", strData);
		}

		// 画面定義ファイル：ＬＡＮはシステムフォルダ優先、無ければプログラムフォルダ
		private static string Fnc画面定義_File()
		{
			// Uses the system-folder copy only when gintSYS_TYPE is 1 and that file exists; every
			// other case uses the program folder.
			string strFile = gFrmプリント範囲.mstr画面定義_File;
			if (gobjCommDB.gintSYS_TYPE == 1 && File.Exists(gobjCommDB.mstrSYSTEM_DIR + strFile))
				return gobjCommDB.mstrSYSTEM_DIR + strFile;
			return gstrAPL_PATH + strFile;
		}
	}
}
