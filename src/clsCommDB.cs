/*
 * Handles shared start-up and shutdown. pfc共通開始 loads the settings XML from mstrPATH\INI\初期設定.xml
 * in Shift_JIS, pfcDBOpen then opens a PostgreSQL connection from its Xmlオラクル string, and psb共通終了
 * writes the settings back. Once connected, the class reads the server clock, looks up messages by
 * number range, and asks the user for an export file name through a save dialog. Order matters:
 * mstrPATH must be set before pfc共通開始, and pfcDBOpen must succeed before any query.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Npgsql;

namespace clsCommDB
{
	//================================================================================
	//   クラス名：mclsCommDB
	//
	//   機　　　能：共通開始・終了、データベース接続、メッセージ、ファイル書出しダイアログ
	//================================================================================
	public class mclsCommDB
	{
		// 初期設定ファイル INI\初期設定.xml の内容
		public class 初期設定Data
		{
			/// <summary>
			/// Every element is a string defaulting to "", so an element missing from the file
			/// stays empty rather than null. Numbers are parsed where they are used, as XmlSYS_TYPE
			/// is in pfc共通開始.
			/// </summary>
			public string Xml会社 = "";
			public string Xml店舗 = "";
			public string Xml名称 = "";
			public string Xml端末 = "";
			public string Xml端末名称 = "";
			public string Xml担当者 = "";
			public string Xml複数起動 = "";
			public string Xmlオラクル = "";
			public string XmlSYS_TYPE = "";
			public string XmlSYSTEM_DIR = "";
			public string XmlCSV_READ_PATH = "";
			public string XmlCSV_READ_PATHLast = "";
			public string XmlCSV_READ_Last = "";
			public string XmlCSV_WRITE_PATH = "";
			public string XmlCSV_WRITE_PATHLast = "";
			public string XmlCSV_WRITE_Last = "";
			public string XmlEXCEL_PATH = "";
			public string XmlPDF_PATH = "";
			public string XmlLOG_PATH = "";
			public string XmlLOG = "";
			public string Xml端末Level = "";
			public string Xml担当Level = "";
			public string XmlメンテMode = "";
			public string Xml実行チェック = "";
			public string XmlSuperPassWord = "";
			public string XmlPrintNo = "";
			public string Xml検索 = "";
			public string Xml処理店舗 = "";
			public string Xmlプリンター = "";
			public string Xml週開始曜日 = "";
			public string XmlTotalPage = "";
		}

		public 初期設定Data Xml初期設定 = new 初期設定Data();
		public string mstrPATH;
		public NpgsqlConnection mcnnMate;

		// 1 = ＬＡＮ（システムフォルダ優先）
		public int gintSYS_TYPE;
		public string mstrSYSTEM_DIR;

		public int mintSYSDATE;
		public int mintSYSDATE_Time;

		public string mstrMsg_1;

		// ファイル書出し
		public string mstrCSV_Write_Title;
		public string mstrCSV_Write_Path;
		public string mstrCSV_Write_Name;
		public string mstrCSV_Write_Filter;
		public string mstrCSV_Write_Filter_Chk;
		public string mstrCSV_Write_File_Name;
		// 0 選択、1 取消、2 フォルダ未設定、9 エラー
		public int mintCSV_Write_Status;

		private int mintPrintSEQ;
		private readonly XmlSerializer mSerializer = new XmlSerializer(typeof(初期設定Data));
		private readonly Encoding Shift_JIS = Encoding.GetEncoding("Shift_JIS");

		private string mstr初期設定_File => Path.Combine(mstrPATH, "INI", "初期設定.xml");

		/// <summary>帳票ごとに 1～999 を巡る印字連番</summary>
		public int mintPrintSEQ_999
		{
			get
			{
				// Each read advances the counter, so read it once per report: 0 gives 1, 998 gives
				// 999, and 999 wraps back to 1.
				mintPrintSEQ = mintPrintSEQ % 999 + 1;
				return mintPrintSEQ;
			}
		}

		//================================================================================
		//   関　数　名：pfc共通開始
		//
		//   機　　　能：初期設定ファイルを読む（無い・読めない時は False）
		//================================================================================
		public bool pfc共通開始()
		{
			try
			{
				using (var reader = new StreamReader(mstr初期設定_File, Shift_JIS))
				{
					Xml初期設定 = (初期設定Data)mSerializer.Deserialize(reader);
				}
				// A missing or non-numeric XmlSYS_TYPE throws here, so the method returns false,
				// even though Xml初期設定 has by then already been replaced.
				gintSYS_TYPE = int.Parse(Xml初期設定.XmlSYS_TYPE);
				mstrSYSTEM_DIR = Xml初期設定.XmlSYSTEM_DIR;
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		//================================================================================
		//   関　数　名：psb共通終了
		//
		//   機　　　能：初期設定ファイルを書き戻す
		//================================================================================
		public void psb共通終了()
		{
			// Overwrites the whole file, and unlike pfc共通開始 it catches no errors.
			using (var writer = new StreamWriter(mstr初期設定_File, false, Shift_JIS))
			{
				mSerializer.Serialize(writer, Xml初期設定);
			}
		}

		//================================================================================
		//   関　数　名：pfcDBOpen
		//
		//   機　　　能：Xmlオラクル の接続文字列でデータベースを開く
		//================================================================================
		public bool pfcDBOpen()
		{
			try
			{
				// On failure the field still holds the new, unopened connection, and the method
				// returns false.
				mcnnMate = new NpgsqlConnection(Xml初期設定.Xmlオラクル);
				mcnnMate.Open();
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		//================================================================================
		//   関　数　名：pfcGetSysdate
		//
		//   機　　　能：データベースの日付(yyyymmdd)と時刻(hhmmss)
		//================================================================================
		public void pfcGetSysdate()
		{
			// Taking the time from the server keeps every terminal on one clock. The values come
			// back as integers, so 14:05:09 is 140509, and leading zeros vanish: 09:30:00 is
			// 93000.
			using (var cmd = new NpgsqlCommand("SELECT CAST(TO_CHAR(LOCALTIMESTAMP, 'YYYYMMDD') AS INTEGER), CAST(TO_CHAR(LOCALTIMESTAMP, 'HH24MISS') AS INTEGER)", mcnnMate))
			using (var rdr = cmd.ExecuteReader())
			{
				rdr.Read();
				mintSYSDATE = rdr.GetInt32(0);
				mintSYSDATE_Time = rdr.GetInt32(1);
			}
		}

		//================================================================================
		//   関　数　名：FncGET_MSG
		//
		//   機　　　能：メッセージ番号 From～To の最初の文を mstrMsg_1 に（無い時は False）
		//================================================================================
		public bool FncGET_MSG(int intMsgFrom, int intMsgTo)
		{
			mstrMsg_1 = "";
			using (var cmd = new NpgsqlCommand("SELECT MSG FROM MESSAGE WHERE MSGNO BETWEEN @FROM AND @TO ORDER BY MSGNO", mcnnMate))
			{
				cmd.Parameters.AddWithValue("FROM", intMsgFrom);
				cmd.Parameters.AddWithValue("TO", intMsgTo);
				// ExecuteScalar gives the first column of the first row, which is the lowest MSGNO
				// in the range. No row gives null, so the method returns false with mstrMsg_1 left
				// empty.
				object objMsg = cmd.ExecuteScalar();
				if (objMsg == null)
					return false;
				mstrMsg_1 = (string)objMsg;
				return true;
			}
		}

		//================================================================================
		//   関　数　名：pfcCSV_Write_Main
		//
		//   機　　　能：書出しファイル名を保存ダイアログで決める
		//================================================================================
		public void pfcCSV_Write_Main()
		{
			// Cleared first so that a stale name never survives a cancel, a missing folder or an
			// error.
			mstrCSV_Write_File_Name = "";
			if (string.IsNullOrEmpty(mstrCSV_Write_Path) || Directory.Exists(mstrCSV_Write_Path) == false)
			{
				mintCSV_Write_Status = 2;
				return;
			}
			try
			{
				using (var dlg = new SaveFileDialog())
				{
					dlg.Title = mstrCSV_Write_Title;
					dlg.InitialDirectory = mstrCSV_Write_Path;
					dlg.FileName = mstrCSV_Write_Name;
					dlg.Filter = mstrCSV_Write_Filter;
					if (dlg.ShowDialog() != DialogResult.OK)
					{
						mintCSV_Write_Status = 1;
						return;
					}
					mstrCSV_Write_File_Name = dlg.FileName;
				}
				// The extension is appended only when it is missing, ignoring case: "out" with
				// ".csv" becomes "out.csv", while "OUT.CSV" stays as it is.
				if (mstrCSV_Write_File_Name.EndsWith(mstrCSV_Write_Filter_Chk, StringComparison.OrdinalIgnoreCase) == false)
					mstrCSV_Write_File_Name += mstrCSV_Write_Filter_Chk;
				mintCSV_Write_Status = 0;
			}
			catch (Exception)
			{
				mintCSV_Write_Status = 9;
			}
		}
	}
}
