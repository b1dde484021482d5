/*
 * Holds the report program's shared state as static fields: settings, program and print options,
 * radio and check choices, function-key colors, data tables, screen-definition arrays, and one
 * shared instance of each common class and dialog. Other code reads and writes these directly
 * through using static. The methods resolve display names. subGetSnameNM loads the SNAME table
 * into a dictionary that gFncその他名称取得 then answers from, while shop and staff names are fetched one
 * row per call. All these queries go through gobjCommDB.mcnnMate, which must already be open.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using Frmプリント範囲;
using Npgsql;

namespace H2166MT
{
	//================================================================================
	//   モジュール名：ModH2166MT_Main
	//
	//   機　　　能：経理日報の共通変数・共通関数
	//================================================================================
	public static class ModH2166MT_Main
	{
		/// <summary>
		/// Holds thirty header strings per report row. The settings dialog reads and writes fields
		/// 1 to 10 by building the name mstrHeaderNm plus a number and using reflection, so the
		/// field names must keep that exact pattern.
		/// </summary>
		public struct 帳票ヘッダー項目
		{
			public string mstrHeaderNm1;
			public string mstrHeaderNm2;
			public string mstrHeaderNm3;
			public string mstrHeaderNm4;
			public string mstrHeaderNm5;
			public string mstrHeaderNm6;
			public string mstrHeaderNm7;
			public string mstrHeaderNm8;
			public string mstrHeaderNm9;
			public string mstrHeaderNm10;
			public string mstrHeaderNm11;
			public string mstrHeaderNm12;
			public string mstrHeaderNm13;
			public string mstrHeaderNm14;
			public string mstrHeaderNm15;
			public string mstrHeaderNm16;
			public string mstrHeaderNm17;
			public string mstrHeaderNm18;
			public string mstrHeaderNm19;
			public string mstrHeaderNm20;
			public string mstrHeaderNm21;
			public string mstrHeaderNm22;
			public string mstrHeaderNm23;
			public string mstrHeaderNm24;
			public string mstrHeaderNm25;
			public string mstrHeaderNm26;
			public string mstrHeaderNm27;
			public string mstrHeaderNm28;
			public string mstrHeaderNm29;
			public string mstrHeaderNm30;
		}

		// 初期設定
		public static int gintIni会社;
		public static int gintIni店舗;
		public static string gstrIni名称;
		public static int gintIni端末;
		public static string gstrIni端末名称;
		public static long glngIni担当者;
		public static int gintInt複数起動;
		public static string gstrIniオラクル;
		public static string gstrIniCSV_READ_PATH;
		public static string gstrIniCSV_READ_PATHLast;
		public static int gintIniCSV_READ_Last;
		public static string gstrIniCSV_WRITE_PATH;
		public static string gstrIniCSV_WRITE_PATHLast;
		public static int gintIniCSV_WRITE_Last;
		public static string gstrIniEXCEL_PATH;
		public static string gstrIniPDF_PATH;
		public static string gstrIniLOG_PATH;
		public static string gstrIniLOG;
		public static int gintIni端末Level;
		public static int gintIni担当Level;
		public static int gintIniメンテMode;
		public static bool gblnIni実行chk;
		public static int gintIniSuperPassWord;
		public static int gintIniPrintNo;
		public static int gintIni検索;
		public static int gintIni処理店舗;
		public static string gstrIniプリンター;
		public static int gintIni週開始曜日;
		public static int gintTotalPage;

		// プログラム情報
		public static string gstrAPL_PATH;
		public static string gstrPGMID = "H2166MT";
		public static string gstrVER;
		public static string gHeaderTitle;
		public static string gstrPrinterNm;
		// 1 プレビュー、2 即印字、3 ＰＤＦ
		public static int gintPrintType;
		public static int gintDateS;
		public static int gintDateE;
		public static int gintSTART_Date;
		public static int gintSTART_Time;
		public static int gint期首;
		public static int gint締日;

		// ラジオボタン・チェックボックス
		public static int gintRbn1_Type;
		public static int gintRbn2_Type;
		public static int gintRbn3_Type;
		public static bool gblnChk1_Flag1;
		public static bool gblnChk1_Flag2;
		public static bool gblnChk1_Flag3;
		public static bool gblnChk1_Flag4;
		public static bool gblnChk1_Flag5;
		public static bool gblnChk1_Flag6;
		public static bool gblnChk1_Flag7;
		public static bool gblnChk1_Flag8;
		public static bool gblnChk2_Flag1;
		public static bool gblnChk2_Flag2;
		public static bool gblnChk2_Flag3;
		public static bool gblnChk2_Flag4;
		public static bool gblnChk2_Flag5;
		public static bool gblnChk2_Flag6;
		public static bool gblnChk2_Flag7;
		public static bool gblnChk2_Flag8;

		// ファンクションキーの色
		public static Color gcolB表示 = Color.LightSkyBlue;
		public static Color gcolF表示 = Color.Black;
		public static Color gcolB即印字 = Color.LightGreen;
		public static Color gcolF即印字 = Color.Black;
		public static Color gcolBＰＤＦ = Color.Khaki;
		public static Color gcolFＰＤＦ = Color.Black;
		public static Color gcolBＣＳＶ = Color.LightGray;
		public static Color gcolFＣＳＶ = Color.Black;

		// データベース（Load が開くまでは閉じた接続）
		public static NpgsqlConnection mcnnMate = new NpgsqlConnection();

		// 集計用データテーブル
		public static DataTable gdtbMain = new DataTable();
		public static DataTable gdtbSub_B5 = new DataTable();
		public static DataTable gdtbSub_KAISYU = new DataTable();
		public static DataTable gdtbNoTax = new DataTable();

		// 画面定義
		public static mFrmプリント範囲.項目[] gudt項目Data = new mFrmプリント範囲.項目[16];
		public static mFrmプリント範囲.チェックボックス項目[] gudtチェックボックス項目Data = new mFrmプリント範囲.チェックボックス項目[3];
		public static mFrmプリント範囲.チェックボックス項目[] gudtラジオボックス項目Data = new mFrmプリント範囲.チェックボックス項目[4];
		public static mFrmプリント範囲.Command項目[] gudtCommandData = new mFrmプリント範囲.Command項目[6];
		/// <summary>
		/// There are five rows, of which the settings dialog edits rows 3 and 4. Each element is a
		/// value, so a change only counts once the whole struct is stored back.
		/// </summary>
		public static 帳票ヘッダー項目[] gudt帳票ヘッダー項目Data = new 帳票ヘッダー項目[5];

		// 共通クラス
		public static clsCommDB.mclsCommDB gobjCommDB = new clsCommDB.mclsCommDB();
		public static clsTENPO.mclsTENPO gobjTenpo = new clsTENPO.mclsTENPO();
		public static clsDBNRI.mclsDBNRI gobjDbnri = new clsDBNRI.mclsDBNRI();
		public static clsBUNRI.mclsBUNRI gobjBunri = new clsBUNRI.mclsBUNRI();
		public static clsBUMON.mclsBUMON gobjBumon = new clsBUMON.mclsBUMON();
		public static clsTANTO.mclsTANTO gobjTanto = new clsTANTO.mclsTANTO();
		public static clsSIIRE.mclsSIIRE gobjSiire = new clsSIIRE.mclsSIIRE();
		public static clsMAKER.mclsMAKER gobjMaker = new clsMAKER.mclsMAKER();
		public static clsSYOHN.mclsSYOHN gobjSyohn = new clsSYOHN.mclsSYOHN();
		public static clsKMF.mclsKMF gobjKmf = new clsKMF.mclsKMF();
		public static clsCLASS.mclsCLASS gobjClass = new clsCLASS.mclsCLASS();
		public static clsEIGYO.mclsEIGYO gobjEigyo = new clsEIGYO.mclsEIGYO();
		public static clsREGMF.mclsREGMF gobjRegmf = new clsREGMF.mclsREGMF();
		public static clsSYSTM.mclsSYSTM gobjSystm = new clsSYSTM.mclsSYSTM();
		public static clsSNAME.mclsSNAME gobjSname = new clsSNAME.mclsSNAME();

		// 共通画面
		public static FrmMs_Get.mFrmMs_Get gFrmMs_Get = new FrmMs_Get.mFrmMs_Get();
		public static Frm集計明細.mFrm集計明細 gFrm集計明細 = new Frm集計明細.mFrm集計明細();
		public static Frm集計合計.mFrm集計合計 gFrm集計合計 = new Frm集計合計.mFrm集計合計();
		public static Frmモニター明細.mFrmモニター明細 gFrmモニター明細 = new Frmモニター明細.mFrmモニター明細();
		public static mFrmプリント範囲 gFrmプリント範囲 = new mFrmプリント範囲();
		// 帳票の進捗表示に使うプリント範囲画面のファンクションバー
		public static mCntFP gcntFP = gFrmプリント範囲.CntFP;

		// その他名称（種別＋コード → 名称）
		private static Dictionary<string, string> mdicSname = new Dictionary<string, string>();

		//================================================================================
		//   関　数　名：subGetSnameNM
		//
		//   機　　　能：その他名称マスターを読み込む
		//================================================================================
		public static void subGetSnameNM()
		{
			// Clearing first means a reload drops names that were deleted from the table. Rows
			// with the same key overwrite earlier ones, and trailing blanks are trimmed. The key
			// is the type and code joined by a comma, so type 3, code 12 is stored as "3,12".
			mdicSname.Clear();
			using (var cmd = new NpgsqlCommand("SELECT SKUBN, SCODE, SNAME FROM SNAME ORDER BY SKUBN, SCODE", gobjCommDB.mcnnMate))
			using (var rdr = cmd.ExecuteReader())
			{
				while (rdr.Read())
				{
					mdicSname[rdr.GetInt32(0) + "," + rdr.GetInt32(1)] = rdr.GetString(2).TrimEnd();
				}
			}
		}

		//================================================================================
		//   関　数　名：gFncその他名称取得
		//
		//   機　　　能：subGetSnameNM で読んだ種別・コードの名称（無ければ空白）
		//================================================================================
		public static string gFncその他名称取得(int intKUBN, int intCODE)
		{
			string strNM;
			// Builds the same key as subGetSnameNM, and returns an empty string for an unknown
			// pair or before the load has run.
			return mdicSname.TryGetValue(intKUBN + "," + intCODE, out strNM) ? strNM : "";
		}

		//================================================================================
		//   関　数　名：gFnc店舗名称取得
		//================================================================================
		public static string gFnc店舗名称取得(int intTENPO)
		{
			// The int shop code widens to long so it can share FncName取得.
			return FncName取得("SELECT TENPONM FROM TENPO WHERE TENPO = @CODE", intTENPO);
		}

		//================================================================================
		//   関　数　名：gFnc担当名称取得
		//================================================================================
		public static string gFnc担当名称取得(long lngTANTO)
		{
			return FncName取得("SELECT TANTONM FROM TANTO WHERE TANTO = @CODE", lngTANTO);
		}

		private static string FncName取得(string strSQL, long lngCODE)
		{
			// The code is passed as a parameter, not spliced into the SQL. ExecuteScalar returns
			// null when no row matches and DBNull when the name is NULL; both give an empty
			// string. A found name loses its trailing blanks.
			using (var cmd = new NpgsqlCommand(strSQL, gobjCommDB.mcnnMate))
			{
				cmd.Parameters.AddWithValue("CODE", lngCODE);
				object objNM = cmd.ExecuteScalar();
				return objNM == null || objNM is System.DBNull ? "" : ((string)objNM).TrimEnd();
			}
		}
	}
}
