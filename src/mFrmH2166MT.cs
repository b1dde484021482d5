/*
 * Hosts a report program behind a small, disabled form. Main runs it, and Load starts the common
 * DB object, opens or reuses the shared connection, hands that connection and the common object to
 * every helper, copies settings into globals, loads the screen-definition XML into item arrays and
 * defines the in-memory tables. Shown attaches this class's handlers to the print-range form,
 * fills its header and function keys and shows it modally; when that dialog returns the host
 * closes, which ends Application.Run. A function key on the print-range form reaches
 * gFrmプリント範囲_Out, which for output keys checks conditions and calls Fncデーター取得実行. That method runs
 * three modal fetches and folds their rows into gdtbMain, keyed by date and store, and into the
 * side tables gdtbSub_B5, gdtbSub_KAISYU and gdtbNoTax; mFrmRptPrint is then shown with
 * gintPrintType set to 1, 2 or 3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Frmプリント範囲;
using static H2166MT.ModH2166MT_Main;

namespace H2166MT
{
	/// <summary>
	/// Host form for the whole program. Its own window takes no input: InitializeComponent creates
	/// it disabled, 104×19 pixels, without control box, icon or taskbar entry, and with white as
	/// both fore color and transparency key. All visible work happens on the print-range form that
	/// Shown opens.
	/// </summary>
	[DesignerGenerated()]
	public class mFrmH2166MT : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Load sets this true only when this form opened the connection itself through pfcDBOpen.
		/// FormClosed closes mcnnMate only in that case, so a connection that was already open when
		/// Load ran is left open.
		/// </summary>
		private bool mblnDBOpen;

		//フォームは、コンポーネント一覧に後処理を実行するDispose()をオーバーライドします。
		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never creates a container, so components is null for this form
			// and the check skips that Dispose; base.Dispose runs in either case.
			if (disposing && components is object)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        //メモ: 以下のプロシージャは、Windows フォーム デザイナで必要です。
        //Windows フォーム デザイナを使用して変更できます。
        //コード エディターは使わないでください。
        [System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// mFrmH2166MT
			// 
			AutoScaleDimensions = new SizeF(6.0f, 12.0f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			BackColor = Color.FromArgb(224, 224, 224);
			ClientSize = new Size(104, 19);
			ControlBox = false;
			this.Enabled = false;
			this.ForeColor = Color.White;
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			this.Name = "mFrmH2166MT";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "";
			TransparencyKey = Color.White;
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Runs when this form closes: after the print-range dialog returns in Shown, or from the
		/// F1 branch of gFrmプリント範囲_Out. It copies three values that may have changed during the run
		/// back into Xml初期設定, calls psb共通終了, closes the connection if Load opened it, and then
		/// drops the shared object references.
		/// </summary>
		private void mFrmH2166MT_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// 引数取得
			gobjCommDB.Xml初期設定.Xml担当者 = Strings.Format(glngIni担当者, "00000");
			// The staff number is written zero-padded to five digits (42 becomes "00042") and the
			// level as a bare digit. This is the textual form Load parses back with
			// Conversions.ToLong and ToInteger. The values are written before psb共通終了 is called,
			// so that call sees them.
			gobjCommDB.Xml初期設定.Xml担当Level = Strings.Format(gintIni担当Level, "0");
			// The last CSV write path is stored back as is. Load read it from this same property
			// at startup.
			gobjCommDB.Xml初期設定.XmlCSV_WRITE_PATHLast = gstrIniCSV_WRITE_PATHLast;
			// 共通終了
			gobjCommDB.psb共通終了();
			// データベース閉じる
			if (mblnDBOpen == true)
			{
				// Only a connection this form opened is closed. When Load found mcnnMate already
				// open, it set mblnDBOpen false and this line is skipped.
				gobjCommDB.mcnnMate.Close();
			} // If mblnDBOpen = True Then

            // 共通クラス削除
            gobjCommDB = null;
			// The remaining shared objects and forms are released in turn. After this the globals
			// are null, so no handler that dereferences them can run once FormClosed has
			// completed.
			gobjTenpo = null;
			gobjDbnri = null;
			gobjBunri = null;
			gobjBumon = null;
			gobjTanto = null;
			gobjSiire = null;
			gobjMaker = null;
			gobjRegmf = null;
			gobjSystm = null;
			gobjClass = null;
			gobjEigyo = null;
			gobjSname = null;
			gFrmMs_Get = null;
			gFrm集計明細 = null;
			gFrm集計合計 = null;
			gFrmモニター明細 = null;
            gFrmプリント範囲 = null;
        }

		/// <summary>
		/// Startup sequence in which each step relies on the one before. The common DB object is
		/// started, the connection is opened or reused, that connection and the common object are
		/// pushed into every helper, settings are read, the screen definition is loaded and the
		/// in-memory tables are defined. A failure in either of the first two steps shows a message
		/// and ends the application.
		/// </summary>
		private void mFrmH2166MT_Load(object sender, System.EventArgs e)
		{
			// ProductVersion is the assembly's product version string. It is prefixed with "Ver "
			// and shown in header slot 2 by Shown.
			gstrVER = "Ver " + ProductVersion;
			// 実行パス取得

			gstrAPL_PATH = Application.StartupPath;
			// The startup folder is stored on the common object before pfc共通開始 is called on the
			// next lines.
			gobjCommDB.mstrPATH = gstrAPL_PATH;

			// 共通開始
			if (gobjCommDB.pfc共通開始() == false)
			{
				// pfc共通開始 returned false. The user is told, and ProjectData.EndApp ends the
				// process so that nothing below runs.
				Interaction.MsgBox("プログラム開始できませんでした。強制終了いたします。");
				// 強制終了
				ProjectData.EndApp();
				return;
			} // If gobjCommDB.pfc共通開始 = False Then

			// データベースオープン
			if (mcnnMate.State == System.Data.ConnectionState.Closed)
			{
				// Oracle
				if ((gobjCommDB.pfcDBOpen() == false))
				{
					// Opening the connection failed. The same forced end applies, so no later step
					// runs without a connection.
					Interaction.MsgBox("データベースに接続できませんでした。強制終了いたします。");
					// 強制終了
					ProjectData.EndApp();
					return;
				}
				// The connection opened by the common object is also stored in the module-level
				// mcnnMate, so code using that global sees the same instance.
				mcnnMate = gobjCommDB.mcnnMate;

				// Marks this form as the owner of the connection, so FormClosed must close it.
				mblnDBOpen = true;
			}
			else
			{
				// mcnnMate was not in the Closed state. The common object is pointed at it instead
				// of opening a second connection, and ownership is not taken.
				gobjCommDB.mcnnMate = mcnnMate;
				mblnDBOpen = false;
			}

			// 共通クラス生成
			gobjTenpo.mcnnMate = gobjCommDB.mcnnMate;
			// Every helper class and sub-form receives the same connection object. gFrm集計明細,
			// gFrm集計合計 and gFrmモニター明細 receive it as gcnnMate, and the others as mcnnMate.
			gobjDbnri.mcnnMate = gobjCommDB.mcnnMate;
			gobjBunri.mcnnMate = gobjCommDB.mcnnMate;
			gobjBumon.mcnnMate = gobjCommDB.mcnnMate;
			gobjTanto.mcnnMate = gobjCommDB.mcnnMate;
			gobjSiire.mcnnMate = gobjCommDB.mcnnMate;
			gobjMaker.mcnnMate = gobjCommDB.mcnnMate;
			gobjSyohn.mcnnMate = gobjCommDB.mcnnMate;
			gobjKmf.mcnnMate = gobjCommDB.mcnnMate;
			gobjClass.mcnnMate = gobjCommDB.mcnnMate;
			gobjEigyo.mcnnMate = gobjCommDB.mcnnMate;
			gobjRegmf.mcnnMate = gobjCommDB.mcnnMate;
			gobjSystm.mcnnMate = gobjCommDB.mcnnMate;
			gobjSname.mcnnMate = gobjCommDB.mcnnMate;
			gFrmMs_Get.mcnnMate = gobjCommDB.mcnnMate;
			gFrm集計明細.gcnnMate = gobjCommDB.mcnnMate;
			gFrm集計合計.gcnnMate = gobjCommDB.mcnnMate;
			gFrmモニター明細.gcnnMate = gobjCommDB.mcnnMate;
			gFrmプリント範囲.mcnnMate = gobjCommDB.mcnnMate;



			// The common DB object is shared the same way, so message lookup and file handling go
			// through one instance everywhere. gFrmプリント範囲 receives it under the name gobjCommDB.
			gobjTenpo.mobjcommDB = gobjCommDB;
			gobjDbnri.mobjcommDB = gobjCommDB;
			gobjBunri.mobjcommDB = gobjCommDB;
			gobjBumon.mobjcommDB = gobjCommDB;
			gobjTanto.mobjcommDB = gobjCommDB;
			gobjSiire.mobjcommDB = gobjCommDB;
			gobjMaker.mobjcommDB = gobjCommDB;
			gobjRegmf.mobjcommDB = gobjCommDB;
			gobjSystm.mobjcommDB = gobjCommDB;
			gobjSyohn.mobjcommDB = gobjCommDB;
			gobjKmf.mobjcommDB = gobjCommDB;
			gobjClass.mobjcommDB = gobjCommDB;
			gobjEigyo.mobjcommDB = gobjCommDB;
			gobjSname.mobjcommDB = gobjCommDB;
			gFrmプリント範囲.gobjCommDB = gobjCommDB;

			// pfcGetSysdate fills mintSYSDATE and mintSYSDATE_Time on the common object. The two
			// assignments after it read those fields as the processing start date and time, so the
			// call must come first.
			gobjCommDB.pfcGetSysdate();
			// 処理開始日時取得
			gintSTART_Date = gobjCommDB.mintSYSDATE;
			gintSTART_Time = gobjCommDB.mintSYSDATE_Time;

			// 初期設定ファイルの読み込み
			gintIni会社 = Conversions.ToInteger(gobjCommDB.Xml初期設定.Xml会社);
			// Settings are copied from the parsed settings object into module globals. Numeric and
			// flag entries go through Conversions.ToInteger, ToLong or ToBoolean, so a blank or
			// non-numeric entry makes Load fail with a conversion exception rather than fall back
			// to a default.
			gintIni店舗 = Conversions.ToInteger(gobjCommDB.Xml初期設定.Xml店舗);
			gstrIni名称 = gobjCommDB.Xml初期設定.Xml名称;
			gintIni端末 = Conversions.ToInteger(gobjCommDB.Xml初期設定.Xml端末);
			gstrIni端末名称 = gobjCommDB.Xml初期設定.Xml端末名称;
			// The staff number is held as a long. FormClosed later writes it back padded to five
			// digits.
			glngIni担当者 = Conversions.ToLong(gobjCommDB.Xml初期設定.Xml担当者);
			gintInt複数起動 = Conversions.ToInteger(gobjCommDB.Xml初期設定.Xml複数起動);
			gstrIniオラクル = gobjCommDB.Xml初期設定.Xmlオラクル;
			gstrIniCSV_READ_PATH = gobjCommDB.Xml初期設定.XmlCSV_READ_PATH;
			gstrIniCSV_READ_PATHLast = gobjCommDB.Xml初期設定.XmlCSV_READ_PATHLast;
			gintIniCSV_READ_Last = Conversions.ToInteger(gobjCommDB.Xml初期設定.XmlCSV_READ_Last);
			gstrIniCSV_WRITE_PATH = gobjCommDB.Xml初期設定.XmlCSV_WRITE_PATH;
			gstrIniCSV_WRITE_PATHLast = gobjCommDB.Xml初期設定.XmlCSV_WRITE_PATHLast;
			gintIniCSV_WRITE_Last = Conversions.ToInteger(gobjCommDB.Xml初期設定.XmlCSV_WRITE_Last);
			gstrIniEXCEL_PATH = gobjCommDB.Xml初期設定.XmlEXCEL_PATH;
			gstrIniPDF_PATH = gobjCommDB.Xml初期設定.XmlPDF_PATH;
			gstrIniLOG_PATH = gobjCommDB.Xml初期設定.XmlLOG_PATH;
			gstrIniLOG = gobjCommDB.Xml初期設定.XmlLOG;
			gintIni端末Level = Conversions.ToInteger(gobjCommDB.Xml初期設定.Xml端末Level);
			gintIni担当Level = Conversions.ToInteger(gobjCommDB.Xml初期設定.Xml担当Level);
			gintIniメンテMode = Conversions.ToInteger(gobjCommDB.Xml初期設定.XmlメンテMode);
			// Conversions.ToBoolean accepts "True" and "False", and also numeric text, where any
			// non-zero number gives true.
			gblnIni実行chk = Conversions.ToBoolean(gobjCommDB.Xml初期設定.Xml実行チェック);
			gintIniSuperPassWord = Conversions.ToInteger(gobjCommDB.Xml初期設定.XmlSuperPassWord);
			gintIniPrintNo = Conversions.ToInteger(gobjCommDB.Xml初期設定.XmlPrintNo);
			gintIni検索 = Conversions.ToInteger(gobjCommDB.Xml初期設定.Xml検索);
			// gintIni処理店舗 decides store handling later on. The value 99999 means the store range
			// comes from the screen's store fields; any other value fixes processing to that one
			// store (see Shown, gFrmプリント範囲_ShownGo and the parameter builders).
			gintIni処理店舗 = Conversions.ToInteger(gobjCommDB.Xml初期設定.Xml処理店舗);
			gstrIniプリンター = gobjCommDB.Xml初期設定.Xmlプリンター;
			gintIni週開始曜日 = Conversions.ToInteger(gobjCommDB.Xml初期設定.Xml週開始曜日);
			gintTotalPage = Conversions.ToInteger(gobjCommDB.Xml初期設定.XmlTotalPage);

			// コマンドから起動

			mstrCommand = Interaction.Command();
			// mstrCommand must already hold the command-line text at this point. subXml_画面定義_Read
			// ends in subXml_to_項目Data, which splits it into gudtCommandData.
			subXml_画面定義_Read();

			// システムマスター取得

			gobjSystm.subシステム_Clear_All();
			// The system master is cleared, and the company from the settings is placed in slot 0
			// as the lookup key; fncシステム_get then fills that slot. gint期首 and gint締日 are read from
			// the same slot afterwards.
			gobjSystm.mudtSYSTM[0].mintKAISYA = gintIni会社;
			gobjSystm.fncシステム_get();
			gint期首 = gobjSystm.mudtSYSTM[0].mintHAJIME;
			gint締日 = gobjSystm.mudtSYSTM[0].mintSIME;
			// データテーブル定義

			subMainDataTable_Set();
			// The table setup methods add columns and keys to the module tables. Each may run only
			// once per table, because DataColumnCollection.Add throws for a name that already
			// exists.
			subSub_B5DataTable_Set();
			subSub_KaisyuDataTable_Set();

			subGetSnameNM();
			// gdtbNoTax gets its four-column key here. That key must exist before sub免税Data_Get
			// and subMain_UpdateB10 call Rows.Find with four values.
			subNoTaxDataTable_Set();
		}



		/// <summary>
		/// Configures and opens the print-range form once the host is shown. Handlers are attached
		/// first, then the definition arrays and the header and function-key texts are copied in,
		/// and then the form is shown modally. After the dialog returns, the host enables and
		/// closes itself.
		/// </summary>
		private void FrmH2166MT_Shown(object sender, System.EventArgs e)
		{
			// MFrmQQ is only a local alias of the global gFrmプリント範囲, so every setting below goes
			// to that shared instance.
			mFrmプリント範囲 MFrmQQ = gFrmプリント範囲;
			//イベント取得
			MFrmQQ.Frmプリント範囲_ShownGo += new mFrmプリント範囲.Frmプリント範囲_ShownGoEventHandler(gFrmプリント範囲_ShownGo);
			// All handlers are attached before ShowDialog. Events the form raises while it opens,
			// such as ShownGo, therefore already reach this class.
			MFrmQQ.Frmプリント範囲_Disp_New_Go += gFrmプリント範囲_Disp_New_Go;
			MFrmQQ.Frmプリント範囲_Out += new mFrmプリント範囲.Frmプリント範囲_OutEventHandler(gFrmプリント範囲_Out);
			MFrmQQ.Frmプリント範囲_TxtIn += new mFrmプリント範囲.Frmプリント範囲_TxtInEventHandler(gFrmプリント範囲_TxtIn);
			MFrmQQ.Frmプリント範囲_Lost += new mFrmプリント範囲.Frmプリント範囲_LostEventHandler(gFrmプリント範囲_Lost);
			MFrmQQ.Frmプリント範囲_Got += new mFrmプリント範囲.Frmプリント範囲_GotEventHandler(gFrmプリント範囲_Got);
			MFrmQQ.Frmプリント範囲_Txtchg += new mFrmプリント範囲.Frmプリント範囲_TxtchgEventHandler(gFrmプリント範囲_TxtChg);
			MFrmQQ.Frmプリント範囲_Rbn1Chg += gFrmプリント範囲_Rbn1Chg;
			MFrmQQ.Frmプリント範囲_Rbn2Chg += gFrmプリント範囲_Rbn2Chg;
			MFrmQQ.Frmプリント範囲_Rbn3Chg += gFrmプリント範囲_Rbn3Chg;
			MFrmQQ.Frmプリント範囲_Chk1Chg += gFrmプリント範囲_Chk1Chg;
			MFrmQQ.Frmプリント範囲_Chk2chg += gFrmプリント範囲_Chk2Chg;

			// The print-range form receives the same relative definition-file path that this class
			// uses.
			MFrmQQ.mstr画面定義_File = mstr画面定義_File;

			MFrmQQ.gudtCommandData = new mFrmプリント範囲.Command項目[ModH2166MT_Main.gudtCommandData.Length + 1];
			// The print-range form is given the module arrays themselves, not copies. Entries
			// changed on either side, such as the check flag cleared further down, are seen by
			// both this class and that form.
			MFrmQQ.gudtCommandData = ModH2166MT_Main.gudtCommandData;
			MFrmQQ.gudtチェックボックス項目Data = new mFrmプリント範囲.チェックボックス項目[ModH2166MT_Main.gudtチェックボックス項目Data.Length + 1];
			MFrmQQ.gudtチェックボックス項目Data = ModH2166MT_Main.gudtチェックボックス項目Data;
			MFrmQQ.gudtラジオボックス項目Data = new mFrmプリント範囲.チェックボックス項目[ModH2166MT_Main.gudtラジオボックス項目Data.Length + 1];
			MFrmQQ.gudtラジオボックス項目Data = ModH2166MT_Main.gudtラジオボックス項目Data;
			MFrmQQ.gudt項目Data = new mFrmプリント範囲.項目[ModH2166MT_Main.gudt項目Data.Length + 1];
			MFrmQQ.gudt項目Data = ModH2166MT_Main.gudt項目Data;

			// Windowsのタイトルを設定
			gHeaderTitle = Strings.RTrim(ModH2166MT_Main.gudt項目Data[0].mstrMemo1);
			// gHeaderTitle is the Memo1 text of item 0 (the Xmlタイトル row) with trailing spaces
			// removed. It fills header slot 0 and later the PDF title and file name, while the
			// window caption is set to a single space.
			MFrmQQ.Text = " ";
			// ヘッダ情報の画面上設定
			MFrmQQ.CntHP.mcntHP_Init();
			// Header slots 0–8 hold the title, program id, version, and label/value pairs for
			// store, terminal and staff. Numbers use the "####0" format, so store 7 shows as "7";
			// slot 8 is rewritten further down with "00000".
			MFrmQQ.CntHP.mcntHP_NAME[0] = gHeaderTitle;
			MFrmQQ.CntHP.mcntHP_NAME[1] = gstrPGMID;
			MFrmQQ.CntHP.mcntHP_NAME[2] = gstrVER;
			MFrmQQ.CntHP.mcntHP_NAME[3] = "店舗番号:";
			MFrmQQ.CntHP.mcntHP_NAME[4] = Strings.Format(gintIni店舗, "####0");
			MFrmQQ.CntHP.mcntHP_NAME[5] = "端末番号:";
			MFrmQQ.CntHP.mcntHP_NAME[6] = Strings.Format(gintIni端末, "####0");
			MFrmQQ.CntHP.mcntHP_NAME[7] = "担当者:";
			MFrmQQ.CntHP.mcntHP_NAME[8] = Strings.Format(glngIni担当者, "####0");
			// Slot 11 gets the printer name only when the definition names one. Trim ignores
			// surrounding spaces, so a blank entry leaves the slot as mcntHP_Init set it.
			if (Strings.Len(Strings.Trim(mXml画面定義.Xmlプリンター)) > 0)
			{
				MFrmQQ.CntHP.mcntHP_NAME[11] = mXml画面定義.Xmlプリンター;
			}
			// mcntHP_Disp draws the header from the slots filled above. A slot changed afterwards
			// needs another call, which is why the call is repeated after slot 8 is reformatted.
			MFrmQQ.CntHP.mcntHP_Disp();
			// ファンクション情報の画面上設定
			MFrmQQ.CntFP.mcntFP_Init();
			// Function-key settings are indexed by the C_F constants. mcntFPintF_FUNC enables a
			// key, mcntFPstrL_NAME holds its key label, mcntFPstrB_NAME its caption, and the two
			// color arrays its colors. Slot 0 is switched on as well.
			MFrmQQ.CntFP.mcntFPintF_FUNC[0] = true;
			MFrmQQ.CntFP.mcntFPintF_FUNC[C_F終了] = true;
			MFrmQQ.CntFP.mcntFPstrL_NAME[C_F終了] = "F1";
			MFrmQQ.CntFP.mcntFPstrB_NAME[C_F終了] = "終了";
			MFrmQQ.CntFP.mcntFPcolBColor[C_F終了] = Color.LightCoral;
			MFrmQQ.CntFP.mcntFPcolFColor[C_F終了] = Color.Black;
			// The C_F中止 key starts disabled in CntFP, although Fkey turns it on further down.
			MFrmQQ.CntFP.mcntFPintF_FUNC[C_F中止] = false;
			MFrmQQ.CntFP.mcntFPstrL_NAME[C_F中止] = "F3";
			MFrmQQ.CntFP.mcntFPstrB_NAME[C_F中止] = "中止";
			MFrmQQ.CntFP.mcntFPcolBColor[C_F中止] = Color.LightPink;
			MFrmQQ.CntFP.mcntFPcolFColor[C_F中止] = Color.Red;
			// The key at C_F印刷 is captioned 表示 and leads to gintPrintType 1 in gFrmプリント範囲_Out.
			// C_F即印刷 leads to type 2 and C_FＰＤＦ to type 3.
			MFrmQQ.CntFP.mcntFPintF_FUNC[C_F印刷] = true;
			MFrmQQ.CntFP.mcntFPstrL_NAME[C_F印刷] = "F5";
			MFrmQQ.CntFP.mcntFPstrB_NAME[C_F印刷] = "表示";
			MFrmQQ.CntFP.mcntFPcolBColor[C_F印刷] = gcolB表示;
			MFrmQQ.CntFP.mcntFPcolFColor[C_F印刷] = gcolF表示;
			MFrmQQ.CntFP.mcntFPintF_FUNC[C_F即印刷] = true;
			MFrmQQ.CntFP.mcntFPstrL_NAME[C_F即印刷] = "F6";
			MFrmQQ.CntFP.mcntFPstrB_NAME[C_F即印刷] = "即印字";
			MFrmQQ.CntFP.mcntFPcolBColor[C_F即印刷] = gcolB即印字;
			MFrmQQ.CntFP.mcntFPcolFColor[C_F即印刷] = gcolF即印字;
			MFrmQQ.CntFP.mcntFPintF_FUNC[C_FＰＤＦ] = true;
			MFrmQQ.CntFP.mcntFPstrL_NAME[C_FＰＤＦ] = "F7";
			MFrmQQ.CntFP.mcntFPstrB_NAME[C_FＰＤＦ] = "ＰＤＦ";
			MFrmQQ.CntFP.mcntFPcolBColor[C_FＰＤＦ] = gcolBＰＤＦ;
			MFrmQQ.CntFP.mcntFPcolFColor[C_FＰＤＦ] = gcolFＰＤＦ;
			// The CSV key is enabled in CntFP here, but Fkey[C_FＣＳＶ] is set false below and
			// gFrmプリント範囲_Out has no branch for it.
			MFrmQQ.CntFP.mcntFPintF_FUNC[C_FＣＳＶ] = true;
			MFrmQQ.CntFP.mcntFPstrL_NAME[C_FＣＳＶ] = "F8";
			MFrmQQ.CntFP.mcntFPstrB_NAME[C_FＣＳＶ] = "ＣＳＶ";
			MFrmQQ.CntFP.mcntFPcolBColor[C_FＣＳＶ] = gcolBＣＳＶ;
			MFrmQQ.CntFP.mcntFPcolFColor[C_FＣＳＶ] = gcolFＣＳＶ;
			// C_F担当 and C_F設定 use indexes 13 and 17, past the first twelve. Their labels carry a
			// trailing space, so they differ from the "F1" and "F5" texts at indexes 1 and 5.
			MFrmQQ.CntFP.mcntFPintF_FUNC[C_F担当] = false;
			MFrmQQ.CntFP.mcntFPstrL_NAME[C_F担当] = "F1 ";
			MFrmQQ.CntFP.mcntFPstrB_NAME[C_F担当] = "担当者";
			MFrmQQ.CntFP.mcntFPcolBColor[C_F担当] = Color.LightGray;
			MFrmQQ.CntFP.mcntFPcolFColor[C_F担当] = Color.Black;
			MFrmQQ.CntFP.mcntFPintF_FUNC[C_F設定] = false;
			MFrmQQ.CntFP.mcntFPstrL_NAME[C_F設定] = "F5 ";
			MFrmQQ.CntFP.mcntFPstrB_NAME[C_F設定] = "設定";
			MFrmQQ.CntFP.mcntFPcolBColor[C_F設定] = Color.LightGray;
			MFrmQQ.CntFP.mcntFPcolFColor[C_F設定] = Color.Black;
			// ボタン可不可取得
			int Cnt;
			short loopTo;
			loopTo = 24;
			// Copies the enable flags for indexes 1 to 24 from CntFP into Fkey; index 0 is not
			// copied. The explicit Fkey assignments further down override this copy for the keys
			// they name.
			for (Cnt = 1; Cnt <= loopTo; Cnt++)
				MFrmQQ.Fkey[Cnt] = MFrmQQ.CntFP.mcntFPintF_FUNC[Cnt];
			// cntsubFP_Disp is called with 1 here and again after the settings dialog. Elsewhere
			// it is called with 5 after mcntFPstrMsg changes and with 6 after mcntFPintPbar
			// changes.
			MFrmQQ.CntFP.cntsubFP_Disp(1);
			// フォームの入力許可を設定
			MFrmQQ.mblnChk_Cancel = false;
			// 担当者情報の画面上設定
			MFrmQQ.CntHP.mcntHP_NAME[8] = Strings.Format(glngIni担当者, "00000");
			// Slot 8 is reformatted with "00000", so staff 42 shows as "00042" instead of "42",
			// and the header is drawn again.
			MFrmQQ.CntHP.mcntHP_Disp();
			// Final key permissions: every key listed below is enabled except the CSV key.
			// subFkey_Function then applies them to the form.
			MFrmQQ.Fkey[C_F終了] = true;
			MFrmQQ.Fkey[C_F中止] = true;
			MFrmQQ.Fkey[C_F印刷] = true;
			MFrmQQ.Fkey[C_F即印刷] = true;
			MFrmQQ.Fkey[C_FＰＤＦ] = true;
			MFrmQQ.Fkey[C_FＣＳＶ] = false;
			MFrmQQ.Fkey[C_F担当] = true;
			MFrmQQ.Fkey[C_F設定] = true;
			MFrmQQ.subFkey_Function();
			// When processing is fixed to one store, the second box of check group 1 is unticked
			// even if the definition set it to 2. Because the array is shared, the print-range
			// form sees the change. For example, the default definition ticks both 個別店舗 and 店舗合計;
			// with gintIni処理店舗 = 15 only 個別店舗 stays ticked.
			if (gintIni処理店舗 != 99999)
			{
				MFrmQQ.gudtチェックボックス項目Data[1].mblnchkNm2_Chk = false;
			}

			subCommand_処理();

			// Blocks until the print-range form closes. All report work happens in handlers raised
			// during this call.
			MFrmQQ.ShowDialog();
			// Mono ignores Close() on a disabled form.
			Enabled = true;
			// Closing the main form ends Application.Run in Main. FormClosed then writes back
			// settings and releases the shared objects.
			Close();
			MFrmQQ = null;
		}

		//================================================================================
		//   部　品　名：コマンド処理
		//
		//   関　数　名：subCommand_処理
		//================================================================================
		private void subCommand_処理()
		{
		}

		/// <summary>
		/// Attaches the lifecycle handlers and prepares the definition-file name, the Shift_JIS
		/// encoding and the serializer before InitializeComponent. Load therefore finds all of them
		/// ready.
		/// </summary>
		public mFrmH2166MT()
		{
			Load += mFrmH2166MT_Load;
			Shown += FrmH2166MT_Shown;
			FormClosed += mFrmH2166MT_FormClosed;
			// This is a relative path starting with a backslash. subXml_画面定義_Read prefixes it with
			// the system folder or the startup folder, so a startup folder X gives
			// X\INI\H2166MT_経理日報.xml.
			mstr画面定義_File = @"\INI\H2166MT_経理日報.xml";
			// The definition file is both read and written in Shift_JIS, so the Japanese labels
			// round-trip in that encoding.
			Shift_JIS = System.Text.Encoding.GetEncoding("Shift_JIS");
			// One XmlSerializer for XmlData is reused for both Deserialize and Serialize.
			serializer = new System.Xml.Serialization.XmlSerializer(typeof(XmlData));
			InitializeComponent();
		}

		/// <summary>
		/// Shape of the screen-definition XML: one string per screen element. Each string is a
		/// comma-separated record whose field 0 is ignored. Item rows follow the column list held
		/// in Xml名称, while check, radio and header rows have their own layouts, parsed by the
		/// converters further down.
		/// </summary>
		public struct XmlData
		{
			/// <summary>
			/// Column captions for the item rows. The default file contains them, but
			/// subXml_to_項目Data does not parse this row into any item.
			/// </summary>
			public string Xml名称;
			public string Xmlタイトル;
			public string Xml店舗;
			public string Xml年月;
			public string Xml日付;
			public string Xml大分類;
			public string Xml分類;
			public string Xml部門;
			public string Xml仕入先;
			public string Xmlメーカー;
			public string Xml商品;
			public string Xml得意先;
			public string Xml担当者;
			public string Xmlクラス;
			public string Xml委託;
			public string Xmlレポート;
			public string Xmlレジ;
			/// <summary>
			/// Check and radio rows use this layout: field 1 is the group flag, field 2 the group
			/// caption, fields 3–6 the group position and size, then six blocks of enable flag, X,
			/// Y and caption.
			/// </summary>
			public string Xmlチェック1;
			public string Xmlチェック2;
			public string Xmlラジオ1;
			public string Xmlラジオ2;
			/// <summary>
			/// Report header rows: fields 1–30 become header names 1–30 of one header slot.
			/// </summary>
			public string Xml帳票ヘッダーA;
			public string Xml帳票ヘッダーB;
			public string Xml帳票ヘッダーC;
			public string Xml帳票ヘッダーD;
			/// <summary>
			/// Printer name. It ends up in gstrPrinterNm and, when not blank, in header slot 11.
			/// </summary>
			public string Xmlプリンター;
		}

		/// <summary>
		/// Definition-file path relative to a base folder; set in the constructor.
		/// </summary>
		string mstr画面定義_File;
		/// <summary>
		/// Full path actually used, resolved in subXml_画面定義_Read.
		/// </summary>
		string mstrXml画面定義_File;
		System.Text.Encoding Shift_JIS;
		/// <summary>
		/// The parsed or default definition. It is public, and Shown reads its printer name from
		/// it.
		/// </summary>
		public XmlData mXml画面定義;
		System.Xml.Serialization.XmlSerializer serializer;
		/// <summary>
		/// Number of gdtbMain rows after aggregation. Zero stops the run with a message.
		/// </summary>
		decimal mdecRec_Cnt;
		decimal mdecRec_Cnt_M;
		decimal mdecRec_Cnt_T;
		NnsTextBox.NnsTextBox mTxtBox;
		int mintTag;
		/// <summary>
		/// Raw command-line text, later split into gudtCommandData by subＣｏｍｍａｎｄ項目定義変換処理.
		/// </summary>
		string mstrCommand;

		/// <summary>
		/// Function-key numbers. They serve as indexes into Fkey and the CntFP arrays, and as the
		/// value of e passed to gFrmプリント範囲_Out.
		/// </summary>
		const int C_F終了 = 1;
		const int C_F中止 = 3;
		const int C_F印刷 = 5;
		const int C_F即印刷 = 6;
		const int C_FＰＤＦ = 7;
		const int C_FＣＳＶ = 8;

		const int C_F実行 = 12;
		const int C_F担当 = 13;
		const int C_F設定 = 17;

		/// <summary>
		/// Item indexes into gudt項目Data, one per definition row; the same numbers are passed as
		/// intI to sub各項目定義変換処理. C_店舗 also selects the store item, and C_得意先 is reused as an index
		/// into gPara基本 in the A410 builder.
		/// </summary>
		const int C_店舗 = 1;
		const int C_年月 = 2;
		const int C_日付 = 3;
		const int C_大分 = 4;
		const int C_分類 = 5;
		const int C_部門 = 6;
		const int C_仕入先 = 7;
		const int C_メーカー = 8;
		const int C_商品 = 9;
		const int C_得意先 = 10;
		const int C_担当者 = 11;
		const int C_担当者変更 = 91;
		const int C_クラス = 12;
		const int C_委託 = 13;
		const int C_レポート = 14;
		const int C_レジ = 15;

		/// <summary>
		/// Group indexes for the check, radio and header arrays. The XML converters fill only these
		/// slots; slot 0 of those arrays is not written by them.
		/// </summary>
		const int C_チェック1 = 1;
		const int C_チェック2 = 2;
		const int C_ラジオ1 = 1;
		const int C_ラジオ2 = 2;

		const int C_ヘッダー1 = 1;
		const int C_ヘッダー2 = 2;
		const int C_ヘッダー3 = 3;
		const int C_ヘッダー4 = 4;

		/// <summary>
		/// Value passed as gintBaraType to both fetch forms.
		/// </summary>
		const int C_基本 = 0;
		const int C_バラ = 1;

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread. Application.Run
        /// returns when the host form closes.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.Run(new mFrmH2166MT());

        }

        #region Xml

        /// <summary>
        /// Chooses the definition file, deserializes it into mXml画面定義 and converts it into the item
        /// arrays. When the file is missing, the defaults are written first. A read or parse
        /// failure shows message 90 and closes the form.
        /// </summary>
        private void subXml_画面定義_Read()
        {

            // 画面定義XMLファイル 

            clsCommDB.mclsCommDB gobj = gobjCommDB;
            // gintSYS_TYPE 1 prefers the system folder and falls back to the startup folder when
            // the file is not there; any other value uses the startup folder only. For example, a
            // system folder without the file yields gstrAPL_PATH plus the relative name.
            if (gobj.gintSYS_TYPE == 1)
            {
                // ＬＡＮ
                mstrXml画面定義_File = gobj.mstrSYSTEM_DIR + mstr画面定義_File;
                if (System.IO.File.Exists(mstrXml画面定義_File) == false)
                {
                    mstrXml画面定義_File = gstrAPL_PATH + mstr画面定義_File;
                }
            }
            else
            {
                // ＰＣ
                mstrXml画面定義_File = gstrAPL_PATH + mstr画面定義_File;
            }
            gobj = null;

            XmlData Dummy = default;

            // 　画面定義XMLデータを読み込む。
            if (System.IO.File.Exists(mstrXml画面定義_File))
            {
                // The reader is opened in Shift_JIS. It is closed on the success path and again in
                // the catch.
                var reader = new System.IO.StreamReader(mstrXml画面定義_File, Shift_JIS);
                try
                {
                    // Deserialize returns an object. The cast unboxes the XmlData struct, and a
                    // null result is replaced by the default struct held in Dummy.
                    object objData = serializer.Deserialize(reader);
                    mXml画面定義 = objData is null ? Dummy : (XmlData)objData;

                    // The conversion runs inside the same try block. A malformed row, such as one
                    // with too few fields or a non-numeric value, therefore also reaches the catch
                    // and its message.
                    reader.Close();

                    // 画面コントロールの項目定義に設定する。

                    subXml_to_項目Data();


                }
                catch (Exception)
                {

                    // エラー
                    var gobj2 = gobjCommDB;
                    // Message 90 is looked up through FncGET_MSG and shown only when the lookup
                    // succeeds. The form is then closed, and since this is the main form the
                    // program ends.
                    if (gobj2.FncGET_MSG(90, 90) == true)
                        Microsoft.VisualBasic.Interaction.MsgBox(gobj2.mstrMsg_1);
                    gobj2 = null;

                    reader.Close();
                    Close();
                }
            }
            else
            {
                // Missing file: the defaults are written to mstrXml画面定義_File and then converted
                // like a file that was read, so the next start finds the file.
                subXML_NoFile();
                subXml_to_項目Data();
            }
        }

        /// <summary>
        /// Fills every definition row with built-in default text and serializes the result to the
        /// resolved path. It is reached only when the file does not exist.
        /// </summary>
        private void subXML_NoFile()
        {

            // Caption row listing the item-row columns in order. Field 1 is Name, field 2 Flag,
            // and so on up to field 18, Meno2, which matches the indexes in sub各項目定義変換処理.
            mXml画面定義.Xml名称 = "Dummy,Name            ,Flag,Key,PosX,PosY,Inde,Tabs,Home,Order,Note,NoteContents          ,ToTxtFlag,InitFrom,     InitTo       ,NnsMaxByte,CopyFlag,Memo1                                                      ,Meno2             ,";
            // Title row: only Memo1 (field 17) carries text, and Shown turns it into gHeaderTitle.
            mXml画面定義.Xmlタイトル = "Dummy,            ,0000,000,0000,0000,0000,0000,0999,00000,0000,                      ,000000000,0000000000000,0000000000000,0000000000,00000000,経理日報　　                                    ,                  ,";

            // In these defaults only the store and date rows have Flag 1. The store row's InitTo
            // "0000000099999" becomes 99999 and its NnsMaxByte "0000000005" becomes 5 once
            // converted.
            mXml画面定義.Xml店舗 = "Dummy,店舗コード*:    ,0001,003,0220,0110,0001,0001,0003,00001,0000,店舗                  ,000000001,0000000000000,0000000099999,0000000005,00000000,店舗を設定してください。　０－９９９９９                   ,                  ,";
            // Leading zeros are dropped by the later conversions. For example, the date row's
            // InitTo "0000099999999" becomes 99999999 and its NnsMaxByte becomes 7.
            mXml画面定義.Xml年月 = "Dummy,基準年月*:      ,0000,000,0220,0176,0000,0000,0900,00000,0002,年月                  ,000000001,0000000000000,0000000999999,0000000008,00000000,年月を設定してください。                                   ,                  ,";
            mXml画面定義.Xml日付 = "Dummy,基準日付*:      ,0001,001,0220,0160,0002,0001,0900,00000,0002,日付                  ,000000001,0000000000000,0000099999999,0000000007,00000000,日付を設定してください。                                   ,                  ,";

            // The rows from classification through product default to Flag 0 and CopyFlag 1. Their
            // ranges start at 0 and differ in upper bound.
            mXml画面定義.Xml大分類 = "Dummy,大分類*:      ,0000,004,0220,0234,0000,0000,0007,00000,0000,大分類                ,000000001,0000000000000,0000000009999,0000000004,00000001,大分類を設定してください。　０－９９９９                   ,                  ,";
            mXml画面定義.Xml分類 = "Dummy,分類*:          ,0000,005,0220,0286,0000,0000,0006,00000,0000,分類                  ,000000001,0000000000000,0000000009999,0000000004,00000001,分類を設定してください。　０－９９９９                     ,                  ,";
            mXml画面定義.Xml部門 = "Dummy,部門*:          ,0000,006,0220,0336,0000,0000,0005,00001,0000,部門                  ,000000001,0000000000000,0000000009999,0000000004,00000001,部門を設定してください。　０－９９９９                     ,                  ,";
            mXml画面定義.Xml仕入先 = "Dummy,仕入先*:      ,0000,007,0220,0386,0000,0000,0008,00001,0000,仕入先                ,000000001,0000000000000,0000000999999,0000000006,00000001,仕入先を設定してください。　０－９９９９９９               ,                  ,";
            mXml画面定義.Xmlメーカー = "Dummy,メーカー*:  ,0000,008,0220,0234,0000,0000,0009,00001,0000,メーカー              ,000000001,0000000000000,0000999999999,0000000009,00000001,メーカーを設定してください。　０－９９９９９９９９９       ,                  ,";
            mXml画面定義.Xml商品 = "Dummy,商品*:          ,0000,010,0220,0498,0000,0000,0101,00001,0000,商品　　              ,000000001,0000000000000,0999999999999,0000000013,00000001,商品を設定してください。　０－９９９９９９９９９           ,                  ,";

            mXml画面定義.Xml得意先 = "Dummy,得意先*:      ,0000,012,0220,0554,0000,0000,0022,00001,0000,得意先　              ,000000001,0000000000000,0999999999999,0000000013,00000001,得意先を設定してください。　０－９９９９９９９９９         ,                  ,";

            mXml画面定義.Xml担当者 = "Dummy,担当者*:   　 ,0000,011,0220,0234,0000,0000,0014,00001,0000,担当者　　            ,000000001,0000000000000,0000000099999,0000000005,00000001,担当者を設定してください。　０－９９９９９９９９９         ,                  ,";
            mXml画面定義.Xmlクラス = "Dummy,クラス*:   　 ,0000,009,0220,0498,0000,0000,0023,00001,0000,クラス　　            ,000000001,0000000000000,0000000009999,0000000004,00000001,クラスを設定してください。　０－９９９９                   ,                  ,";

            mXml画面定義.Xml委託 = "Dummy,委託   :     　 ,0000,019,0220,0554,0000,0000,0999,00001,0000,委託　　　            ,000000001,0000000000000,0000000000009,0000000001,00000001,委託を設定してください。　０－９  　　               　　　,                  ,";

            // Unlike its neighbours, this row starts its initial range at 1 and has CopyFlag 0.
            mXml画面定義.Xmlレポート = "Dummy,ｸﾚｼﾞｯﾄ会社 :,0000,015,0220,0190,0000,0000,0999,00001,0000,レポート　            ,000000001,0000000000001,0000000009999,0000000004,00000000,クレジット会社を設定してください。　０－９９９９  　　       ,                  ,";
            mXml画面定義.Xmlレジ = "Dummy,レジ番号 :      ,0000,020,0220,0480,0000,0000,0999,00001,0000,レジ番号　            ,000000001,0000000000000,0000000009999,0000000004,00000001,レジ番号を設定してください。　０－９９９９  　　      　　 ,                  ,";

            // Check group 1 default: the group flag (field 1) is 0, boxes 1 and 2 carry 2, and
            // boxes 3–6 carry 0. The converter turns 2 into a box that is both enabled and ticked.
            mXml画面定義.Xmlチェック1 = "Dummy   ,0,プリント店舗,220,480,590,062,2,152,024,個別店舗,2,388,024,店舗合計,0,588,024,box3    ,0,788,024,box4    ,0,588,024,box5    ,0,588,024,box6    ,";
            // Check group 2 default: boxes 1 and 2 carry 1, so they are enabled but not ticked.
            mXml画面定義.Xmlチェック2 = "使用禁止,0,プリント店舗,222,400,590,062,1,152,024,個別店舗,1,388,024,店舗合計,0,588,024,box3    ,0,788,024,box4    ,0,588,024,box5    ,0,588,024,box6    ,";

            // Radio group 1 default: box 1 carries 2, so it is selected, and box 2 carries 1.
            mXml画面定義.Xmlラジオ1 = "　Dummy   ,0,顧客別印字　,220,410,590,062,2,152,024,しない　,1,388,024,する　　,0,588,024,box3    ,0,788,024,box4    ,0,588,024,box5    ,0,588,024,box6    ,";
            // Radio group 2 lists six options, all flagged 1 and none 2, so the converter
            // preselects no option.
            mXml画面定義.Xmlラジオ2 = "　使用禁止,0,期間指定    ,220,114,220,300,1,060,040,日 次   ,1,060,080,週      ,1,060,120,月　次  ,1,060,160,４半期  ,1,060,200,年　次  ,1,060,240,期間指定,";

            // Header rows consist of Dummy followed only by commas. The fields that
            // sub帳票ヘッダー項目定義変換処理 reads as indexes 1–30 are therefore empty strings.
            mXml画面定義.Xml帳票ヘッダーA = "Dummy,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,";
            mXml画面定義.Xml帳票ヘッダーB = "Dummy,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,";
            mXml画面定義.Xml帳票ヘッダーC = "Dummy,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,";
            mXml画面定義.Xml帳票ヘッダーD = "Dummy,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,,";

            // Empty printer name: Shown leaves header slot 11 unset, and gstrPrinterNm becomes
            // empty.
            mXml画面定義.Xmlプリンター = "";

            // Overwrites the file at the resolved path in Shift_JIS. This call is outside the try
            // in subXml_画面定義_Read, so an exception here leaves Load.
            var writer = new System.IO.StreamWriter(mstrXml画面定義_File, false, Shift_JIS);
            serializer.Serialize(writer, mXml画面定義);
            writer.Close();
        }

        /// <summary>
        /// Converts every definition row into the shared arrays. Each row is split on commas and
        /// its fields are handed to the matching converter; then the printer name is stored and the
        /// command line is split. Field positions are fixed, so a row with too few fields throws
        /// IndexOutOfRangeException in its converter.
        /// </summary>
        private void subXml_to_項目Data()
        {

            gudt項目Data[0].mintHome = C_レポート;

            string[] strData;

            // ボタン項目

            strData = Strings.Split(mXml画面定義.Xmlタイトル, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            // A Split limit of -1 keeps every field, empty ones included, and CompareMethod.Binary
            // matches the comma literally. The title row goes to item slot 0.
            sub各項目定義変換処理(strData, 0);
            strData = Strings.Split(mXml画面定義.Xml店舗, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub各項目定義変換処理(strData, C_店舗);
            strData = Strings.Split(mXml画面定義.Xml年月, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub各項目定義変換処理(strData, C_年月);
            strData = Strings.Split(mXml画面定義.Xml日付, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub各項目定義変換処理(strData, C_日付);

            strData = Strings.Split(mXml画面定義.Xml大分類, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub各項目定義変換処理(strData, C_大分);
            strData = Strings.Split(mXml画面定義.Xml分類, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub各項目定義変換処理(strData, C_分類);
            strData = Strings.Split(mXml画面定義.Xml部門, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub各項目定義変換処理(strData, C_部門);
            strData = Strings.Split(mXml画面定義.Xml仕入先, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub各項目定義変換処理(strData, C_仕入先);
            strData = Strings.Split(mXml画面定義.Xmlメーカー, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub各項目定義変換処理(strData, C_メーカー);
            strData = Strings.Split(mXml画面定義.Xml商品, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub各項目定義変換処理(strData, C_商品);

            strData = Strings.Split(mXml画面定義.Xml得意先, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub各項目定義変換処理(strData, C_得意先);

            strData = Strings.Split(mXml画面定義.Xml担当者, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub各項目定義変換処理(strData, C_担当者);
            strData = Strings.Split(mXml画面定義.Xmlクラス, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub各項目定義変換処理(strData, C_クラス);
            strData = Strings.Split(mXml画面定義.Xml委託, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub各項目定義変換処理(strData, C_委託);

            strData = Strings.Split(mXml画面定義.Xmlレポート, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub各項目定義変換処理(strData, C_レポート);
            strData = Strings.Split(mXml画面定義.Xmlレジ, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub各項目定義変換処理(strData, C_レジ);

            // Check rows fill gudtチェックボックス項目Data[1] and [2]; radio rows fill gudtラジオボックス項目Data[1]
            // and [2].
            strData = Strings.Split(mXml画面定義.Xmlチェック1, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            subチェックボックス定義変換処理(strData, C_チェック1);
            strData = Strings.Split(mXml画面定義.Xmlチェック2, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            subチェックボックス定義変換処理(strData, C_チェック2);

            strData = Strings.Split(mXml画面定義.Xmlラジオ1, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            subラジオボックス定義変換処理(strData, C_ラジオ1);
            strData = Strings.Split(mXml画面定義.Xmlラジオ2, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            subラジオボックス定義変換処理(strData, C_ラジオ2);

            // Header rows A–D go to header slots 1–4 of gudt帳票ヘッダー項目Data.
            strData = Strings.Split(mXml画面定義.Xml帳票ヘッダーA, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub帳票ヘッダー項目定義変換処理(strData, C_ヘッダー1);
            strData = Strings.Split(mXml画面定義.Xml帳票ヘッダーB, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub帳票ヘッダー項目定義変換処理(strData, C_ヘッダー2);
            strData = Strings.Split(mXml画面定義.Xml帳票ヘッダーC, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub帳票ヘッダー項目定義変換処理(strData, C_ヘッダー3);
            strData = Strings.Split(mXml画面定義.Xml帳票ヘッダーD, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            sub帳票ヘッダー項目定義変換処理(strData, C_ヘッダー4);

            // gstrPrinterNm takes the printer name straight from the definition and is empty when
            // none is set.
            gstrPrinterNm = mXml画面定義.Xmlプリンター;

            // mstrCommand must already hold the command text; Load sets it just before calling
            // subXml_画面定義_Read.
            strData = Strings.Split(mstrCommand, ",", -1, Microsoft.VisualBasic.CompareMethod.Binary);
            subＣｏｍｍａｎｄ項目定義変換処理(strData);

        }



        /// <summary>
        /// Copies the first five comma-separated command-line fields into gudtCommandData[1] to
        /// [5]. Index 0 is not touched and fields past the fifth are ignored. For example, "A,B"
        /// fills slots 1 and 2 and leaves slots 3–5 as they were.
        /// </summary>
        private void subＣｏｍｍａｎｄ項目定義変換処理(string[] strData)
        {
            int intI = 0;

            for (intI = 0; intI <= strData.GetUpperBound(0); intI++)
            {

                switch (intI)
                {
                    case 0:
                        gudtCommandData[1].mstrConnand = strData[0];
                        break;
                    case 1:
                        gudtCommandData[2].mstrConnand = strData[1];
                        break;
                    case 2:
                        gudtCommandData[3].mstrConnand = strData[2];
                        break;
                    case 3:
                        gudtCommandData[4].mstrConnand = strData[3];
                        break;
                    case 4:
                        gudtCommandData[5].mstrConnand = strData[4];
                        break;
                }


            }

        }



        /// <summary>
        /// Copies fields 1–30 of a header row into the thirty header names of
        /// gudt帳票ヘッダー項目Data[intI], skipping field 0. gData refers to the module array itself, so
        /// writes through it land there.
        /// </summary>
        private void sub帳票ヘッダー項目定義変換処理(string[] strData, int intI)
        {

            ModH2166MT_Main.帳票ヘッダー項目[] gData;
            gData = gudt帳票ヘッダー項目Data;
            int DataIndex = intI;
            gData[DataIndex].mstrHeaderNm1 = strData[1];
            gData[DataIndex].mstrHeaderNm2 = strData[2];
            gData[DataIndex].mstrHeaderNm3 = strData[3];
            gData[DataIndex].mstrHeaderNm4 = strData[4];
            gData[DataIndex].mstrHeaderNm5 = strData[5];
            gData[DataIndex].mstrHeaderNm6 = strData[6];
            gData[DataIndex].mstrHeaderNm7 = strData[7];
            gData[DataIndex].mstrHeaderNm8 = strData[8];
            gData[DataIndex].mstrHeaderNm9 = strData[9];
            gData[DataIndex].mstrHeaderNm10 = strData[10];
            gData[DataIndex].mstrHeaderNm11 = strData[11];
            gData[DataIndex].mstrHeaderNm12 = strData[12];
            gData[DataIndex].mstrHeaderNm13 = strData[13];
            gData[DataIndex].mstrHeaderNm14 = strData[14];
            gData[DataIndex].mstrHeaderNm15 = strData[15];
            gData[DataIndex].mstrHeaderNm16 = strData[16];
            gData[DataIndex].mstrHeaderNm17 = strData[17];
            gData[DataIndex].mstrHeaderNm18 = strData[18];
            gData[DataIndex].mstrHeaderNm19 = strData[19];
            gData[DataIndex].mstrHeaderNm20 = strData[20];
            gData[DataIndex].mstrHeaderNm21 = strData[21];
            gData[DataIndex].mstrHeaderNm22 = strData[22];
            gData[DataIndex].mstrHeaderNm23 = strData[23];
            gData[DataIndex].mstrHeaderNm24 = strData[24];
            gData[DataIndex].mstrHeaderNm25 = strData[25];
            gData[DataIndex].mstrHeaderNm26 = strData[26];
            gData[DataIndex].mstrHeaderNm27 = strData[27];
            gData[DataIndex].mstrHeaderNm28 = strData[28];
            gData[DataIndex].mstrHeaderNm29 = strData[29];
            gData[DataIndex].mstrHeaderNm30 = strData[30];

        }

        /// <summary>
        /// Fills check group intI from a check row. Each box flag is read twice: ToBoolean gives
        /// the enabled flag (0 is false, 1 or 2 true), and the integer test below marks the box as
        /// ticked when it equals 2. For example, flags 2,2,0,0,0,0 give boxes 1–2 enabled and
        /// ticked and boxes 3–6 disabled. A non-numeric position or flag throws.
        /// </summary>
        private void subチェックボックス定義変換処理(string[] strData, int intI)
        {

            mFrmプリント範囲.チェックボックス項目[] gData;
            gData = gudtチェックボックス項目Data;
            int DataIndex = intI;
            gData[DataIndex].mintFlag = Conversions.ToInteger(strData[1]);
            gData[DataIndex].mstrGbxNm = strData[2];
            gData[DataIndex].mintLocationX = Conversions.ToInteger(strData[3]);
            gData[DataIndex].mintLocationY = Conversions.ToInteger(strData[4]);
            gData[DataIndex].mintSizeWidth = Conversions.ToInteger(strData[5]);
            gData[DataIndex].mintSizeHeight = Conversions.ToInteger(strData[6]);
            gData[DataIndex].mblnchkNm1Flag = Conversions.ToBoolean(strData[7]);
            gData[DataIndex].mintchkNm1_X = Conversions.ToInteger(strData[8]);
            gData[DataIndex].mintchkNm1_Y = Conversions.ToInteger(strData[9]);
            gData[DataIndex].mstrchkNm1 = strData[10];
            gData[DataIndex].mblnchkNm2Flag = Conversions.ToBoolean(strData[11]);
            gData[DataIndex].mintchkNm2_X = Conversions.ToInteger(strData[12]);
            gData[DataIndex].mintchkNm2_Y = Conversions.ToInteger(strData[13]);
            gData[DataIndex].mstrchkNm2 = strData[14];
            gData[DataIndex].mblnchkNm3Flag = Conversions.ToBoolean(strData[15]);
            gData[DataIndex].mintchkNm3_X = Conversions.ToInteger(strData[16]);
            gData[DataIndex].mintchkNm3_Y = Conversions.ToInteger(strData[17]);
            gData[DataIndex].mstrchkNm3 = strData[18];
            gData[DataIndex].mblnchkNm4Flag = Conversions.ToBoolean(strData[19]);
            gData[DataIndex].mintchkNm4_X = Conversions.ToInteger(strData[20]);
            gData[DataIndex].mintchkNm4_Y = Conversions.ToInteger(strData[21]);
            gData[DataIndex].mstrchkNm4 = strData[22];
            gData[DataIndex].mblnchkNm5Flag = Conversions.ToBoolean(strData[23]);
            gData[DataIndex].mintchkNm5_X = Conversions.ToInteger(strData[24]);
            gData[DataIndex].mintchkNm5_Y = Conversions.ToInteger(strData[25]);
            gData[DataIndex].mstrchkNm5 = strData[26];
            gData[DataIndex].mblnchkNm6Flag = Conversions.ToBoolean(strData[27]);
            gData[DataIndex].mintchkNm6_X = Conversions.ToInteger(strData[28]);
            gData[DataIndex].mintchkNm6_Y = Conversions.ToInteger(strData[29]);
            gData[DataIndex].mstrchkNm6 = strData[30];

            // Tick flags are only set here, never cleared, so a box whose flag is not 2 keeps
            // whatever tick value its entry already had.
            if (Conversions.ToInteger(strData[7]) == 2)
                gData[DataIndex].mblnchkNm1_Chk = true;
            if (Conversions.ToInteger(strData[11]) == 2)
                gData[DataIndex].mblnchkNm2_Chk = true;
            if (Conversions.ToInteger(strData[15]) == 2)
                gData[DataIndex].mblnchkNm3_Chk = true;
            if (Conversions.ToInteger(strData[19]) == 2)
                gData[DataIndex].mblnchkNm4_Chk = true;
            if (Conversions.ToInteger(strData[23]) == 2)
                gData[DataIndex].mblnchkNm5_Chk = true;
            if (Conversions.ToInteger(strData[27]) == 2)
                gData[DataIndex].mblnchkNm6_Chk = true;

        }

        /// <summary>
        /// Uses the same field layout as the check converter, but marks only the first box whose
        /// flag is 2 as selected, which fits a radio group's single choice. For example, flags
        /// 1,2,2 select box 2 only.
        /// </summary>
        private void subラジオボックス定義変換処理(string[] strData, int intI)
        {
            mFrmプリント範囲.チェックボックス項目[] gData;
            gData = gudtラジオボックス項目Data;
            int DataIndex = intI;
            gData[DataIndex].mintFlag = Conversions.ToInteger(strData[1]);
            gData[DataIndex].mstrGbxNm = strData[2];
            gData[DataIndex].mintLocationX = Conversions.ToInteger(strData[3]);
            gData[DataIndex].mintLocationY = Conversions.ToInteger(strData[4]);
            gData[DataIndex].mintSizeWidth = Conversions.ToInteger(strData[5]);
            gData[DataIndex].mintSizeHeight = Conversions.ToInteger(strData[6]);
            gData[DataIndex].mblnchkNm1Flag = Conversions.ToBoolean(strData[7]);
            gData[DataIndex].mintchkNm1_X = Conversions.ToInteger(strData[8]);
            gData[DataIndex].mintchkNm1_Y = Conversions.ToInteger(strData[9]);
            gData[DataIndex].mstrchkNm1 = strData[10];
            gData[DataIndex].mblnchkNm2Flag = Conversions.ToBoolean(strData[11]);
            gData[DataIndex].mintchkNm2_X = Conversions.ToInteger(strData[12]);
            gData[DataIndex].mintchkNm2_Y = Conversions.ToInteger(strData[13]);
            gData[DataIndex].mstrchkNm2 = strData[14];
            gData[DataIndex].mblnchkNm3Flag = Conversions.ToBoolean(strData[15]);
            gData[DataIndex].mintchkNm3_X = Conversions.ToInteger(strData[16]);
            gData[DataIndex].mintchkNm3_Y = Conversions.ToInteger(strData[17]);
            gData[DataIndex].mstrchkNm3 = strData[18];
            gData[DataIndex].mblnchkNm4Flag = Conversions.ToBoolean(strData[19]);
            gData[DataIndex].mintchkNm4_X = Conversions.ToInteger(strData[20]);
            gData[DataIndex].mintchkNm4_Y = Conversions.ToInteger(strData[21]);
            gData[DataIndex].mstrchkNm4 = strData[22];
            gData[DataIndex].mblnchkNm5Flag = Conversions.ToBoolean(strData[23]);
            gData[DataIndex].mintchkNm5_X = Conversions.ToInteger(strData[24]);
            gData[DataIndex].mintchkNm5_Y = Conversions.ToInteger(strData[25]);
            gData[DataIndex].mstrchkNm5 = strData[26];
            gData[DataIndex].mblnchkNm6Flag = Conversions.ToBoolean(strData[27]);
            gData[DataIndex].mintchkNm6_X = Conversions.ToInteger(strData[28]);
            gData[DataIndex].mintchkNm6_Y = Conversions.ToInteger(strData[29]);
            gData[DataIndex].mstrchkNm6 = strData[30];
            // The else-if chain stops at the first 2, so later boxes stay unselected even when
            // they also carry 2.
            if (Conversions.ToInteger(strData[7]) == 2)
            {
                gudtラジオボックス項目Data[intI].mblnchkNm1_Chk = true;
            }
            else if (Conversions.ToInteger(strData[11]) == 2)
            {
                gudtラジオボックス項目Data[intI].mblnchkNm2_Chk = true;
            }
            else if (Conversions.ToInteger(strData[15]) == 2)
            {
                gudtラジオボックス項目Data[intI].mblnchkNm3_Chk = true;
            }
            else if (Conversions.ToInteger(strData[19]) == 2)
            {
                gudtラジオボックス項目Data[intI].mblnchkNm4_Chk = true;
            }
            else if (Conversions.ToInteger(strData[23]) == 2)
            {
                gudtラジオボックス項目Data[intI].mblnchkNm5_Chk = true;
            }
            else if (Conversions.ToInteger(strData[27]) == 2)
            {
                gudtラジオボックス項目Data[intI].mblnchkNm6_Chk = true;
            }
        }

        /// <summary>
        /// Maps one item row onto gudt項目Data[intI] by fixed position: 1 name, 2 flag, 3 key, 4–5
        /// position, 6 index, 7 tab stop, 8 home, 9 order, 10 note flag, 11 note text, 12 to-text
        /// flag, 13–14 initial range, 15 max bytes, 16 copy flag, 17–18 memos. Field 0 is ignored.
        /// For example, the store default Flag "0001" becomes 1.
        /// </summary>
        private void sub各項目定義変換処理(string[] strData, int intI)
        {
            mFrmプリント範囲.項目[] gData;
            gData = gudt項目Data;
            int DataIndex = intI;
            gData[DataIndex].mstrName = strData[1];
            gData[DataIndex].mintFlag = Conversions.ToInteger(strData[2]);
            gData[DataIndex].mintKey = Conversions.ToInteger(strData[3]);
            gData[DataIndex].mintPosX = Conversions.ToInteger(strData[4]);
            gData[DataIndex].mintPosY = Conversions.ToInteger(strData[5]);
            gData[DataIndex].mintIndex = Conversions.ToInteger(strData[6]);
            gData[DataIndex].mintTabStop = Conversions.ToInteger(strData[7]);
            gData[DataIndex].mintHome = Conversions.ToInteger(strData[8]);
            gData[DataIndex].mintOrder = Conversions.ToInteger(strData[9]);
            gData[DataIndex].mintNoteFlag = Conversions.ToInteger(strData[10]);
            gData[DataIndex].mstrNoteContents = strData[11];
            gData[DataIndex].mintToTxtFlag = Conversions.ToInteger(strData[12]);
            // The initial range is converted with ToLong because the product and customer defaults
            // reach twelve digits, which is too large for an int.
            gData[DataIndex].mlngInitFrom = Conversions.ToLong(strData[13]);
            gData[DataIndex].mlngInitTo = Conversions.ToLong(strData[14]);
            gData[DataIndex].mintNnsMaxByte = Conversions.ToInteger(strData[15]);
            gData[DataIndex].mintCopyFlag = Conversions.ToInteger(strData[16]);
            gData[DataIndex].mstrMemo1 = strData[17];
            gData[DataIndex].mstrMemo2 = strData[18];
        }

        #endregion



        /// <summary>
        /// Adds DATA1 to one register-specific counter, R1_ or R2_DKUBNnn. Register 1 or 2 and
        /// DKUBN 1–8 or 11 select the column; any other register or DKUBN leaves the row unchanged.
        /// For example, register 2, DKUBN 5 and DATA1 300 on a cell holding 1200 leave R2_DKUBN05
        /// at 1500.
        /// </summary>
        private void subMain_UpdateA1A2(int intRegNo, int intDkubn, int intDATA1, ref DataRow RowM)
        {
            switch (intRegNo)
            {
                case 1:
                    switch (intDkubn)
                    {
                        case 1:
                            // Conversions.ToInteger reads the boxed cell. New rows already hold 0
                            // from the column DefaultValue, so no empty-cell check is needed
                            // before adding.
                            RowM["R1_DKUBN01"] = Conversions.ToInteger(RowM["R1_DKUBN01"]) + intDATA1;
                            break;
                        case 2:
                            RowM["R1_DKUBN02"] = Conversions.ToInteger(RowM["R1_DKUBN02"]) + intDATA1;
                            break;
                        case 3:
                            RowM["R1_DKUBN03"] = Conversions.ToInteger(RowM["R1_DKUBN03"]) + intDATA1;
                            break;
                        case 4:
                            RowM["R1_DKUBN04"] = Conversions.ToInteger(RowM["R1_DKUBN04"]) + intDATA1;
                            break;
                        case 5:
                            RowM["R1_DKUBN05"] = Conversions.ToInteger(RowM["R1_DKUBN05"]) + intDATA1;
                            break;
                        case 6:
                            RowM["R1_DKUBN06"] = Conversions.ToInteger(RowM["R1_DKUBN06"]) + intDATA1;
                            break;
                        case 7:
                            RowM["R1_DKUBN07"] = Conversions.ToInteger(RowM["R1_DKUBN07"]) + intDATA1;
                            break;
                        case 8:
                            RowM["R1_DKUBN08"] = Conversions.ToInteger(RowM["R1_DKUBN08"]) + intDATA1;
                            break;
                        case 11:
                            RowM["R1_DKUBN11"] = Conversions.ToInteger(RowM["R1_DKUBN11"]) + intDATA1;
                            break;

                    }
                    break;
                case 2:
                    switch (intDkubn)
                    {
                        case 1:
                            RowM["R2_DKUBN01"] = Conversions.ToInteger(RowM["R2_DKUBN01"]) + intDATA1;
                            break;
                        case 2:
                            RowM["R2_DKUBN02"] = Conversions.ToInteger(RowM["R2_DKUBN02"]) + intDATA1;
                            break;
                        case 3:
                            RowM["R2_DKUBN03"] = Conversions.ToInteger(RowM["R2_DKUBN03"]) + intDATA1;
                            break;
                        case 4:
                            RowM["R2_DKUBN04"] = Conversions.ToInteger(RowM["R2_DKUBN04"]) + intDATA1;
                            break;
                        case 5:
                            RowM["R2_DKUBN05"] = Conversions.ToInteger(RowM["R2_DKUBN05"]) + intDATA1;
                            break;
                        case 6:
                            RowM["R2_DKUBN06"] = Conversions.ToInteger(RowM["R2_DKUBN06"]) + intDATA1;
                            break;
                        case 7:
                            RowM["R2_DKUBN07"] = Conversions.ToInteger(RowM["R2_DKUBN07"]) + intDATA1;
                            break;
                        case 8:
                            RowM["R2_DKUBN08"] = Conversions.ToInteger(RowM["R2_DKUBN08"]) + intDATA1;
                            break;
                        case 11:
                            RowM["R2_DKUBN11"] = Conversions.ToInteger(RowM["R2_DKUBN11"]) + intDATA1;
                            break;

                    }
                    break;

            }


        }

        /// <summary>
        /// Adds DATA1 to the register's customer count, R1_KYAKU or R2_KYAKU. It is called for
        /// DKUBN 0 lines; registers other than 1 and 2 are ignored.
        /// </summary>
        private void subMain_UpdateA1A2_Kyaku(int intRegNo, int intDATA1, ref DataRow RowM)
        {
            switch (intRegNo)
            {
                case 1:
                    RowM["R1_KYAKU"] = Conversions.ToInteger(RowM["R1_KYAKU"]) + intDATA1;
                    break;

                case 2:
                    RowM["R2_KYAKU"] = Conversions.ToInteger(RowM["R2_KYAKU"]) + intDATA1;
                    break;
            }


        }

        /// <summary>
        /// Records one collection entry. A detail row goes into gdtbSub_KAISYU, and the register's
        /// KAISYU_A–D cells in the main row are overwritten rather than added to. Rows arrive
        /// sorted by S_DATE, TENPO, UTIME, REGNO, so the entry with the latest time stays. For
        /// example, DATA2 50000 and DATA13 2000 give KAISYU_B 50000, KAISYU_C 2000 and KAISYU_A
        /// 48000.
        /// </summary>
        private void subMain_UpdateA1A2_KAISYU(int intSDATE, int intTENPO, int intUtime, int intRegNo, int intDATA2, int intDATA13, long lngTanto, ref DataRow RowM)
        {

            DataRow dRow1;

            // gdtbSub_KAISYU has no key, so each call adds a new row even when the date, store and
            // register repeat.
            dRow1 = gdtbSub_KAISYU.NewRow();
            dRow1["SDATE"] = intSDATE;
            dRow1["TENPO"] = intTENPO;
            dRow1["REGNO"] = intRegNo;
            dRow1["UTIME"] = intUtime;
            dRow1["DATA"] = intDATA2;
            gdtbSub_KAISYU.Rows.Add(dRow1);
            switch (intRegNo)
            {
                case 1:
                    RowM["R1_KAISYU_A"] = (intDATA2 - intDATA13);
                    RowM["R1_KAISYU_B"] = intDATA2;
                    RowM["R1_KAISYU_C"] = intDATA13;
                    // KAISYU_D receives the staff number. The column is int, so the long value is
                    // converted on assignment.
                    RowM["R1_KAISYU_D"] = lngTanto;
                    break;
                case 2:
                    RowM["R2_KAISYU_A"] = (intDATA2 - intDATA13);
                    RowM["R2_KAISYU_B"] = intDATA2;
                    RowM["R2_KAISYU_C"] = intDATA13;
                    RowM["R2_KAISYU_D"] = lngTanto;
                    break;

            }
        }

        /// <summary>
        /// Post-processes gdtbSub_KAISYU. It sorts by SDATE, TENPO, REGNO, UTIME, walks the rows
        /// backwards and removes the first row it meets in each date/store/register group, which is
        /// the one with the latest UTIME, then sorts again. For example, group rows with UTIME 900,
        /// 1400 and 1800 keep 900 and 1400. A final row whose key is 0,0,0 matches the starting
        /// values and is kept.
        /// </summary>
        private void SubA1A2_KAISYU_Meisai_Syori()
        {
            int j, k, SDATE, TP = 0, REG = 0;
            int TPt = 0;
            int intTENPO;
            REG = 0;
            DataTable tTable, tTable2;

            DataRow drow;

            var dView = gdtbSub_KAISYU.DefaultView;

            // DataView.Sort orders only the view, not the table's own row order. The rows are
            // therefore imported in view order into an empty clone with the same columns, and the
            // clone replaces the table.
            tTable = gdtbSub_KAISYU.Clone();

            // This order makes each group's rows contiguous and ascending by time before the
            // backward scan.
            dView.Sort = "SDATE, TENPO, REGNO, UTIME ";

            foreach (DataRowView Row in dView)
            {
                tTable.ImportRow(Row.Row);

            }
            gdtbSub_KAISYU.Clear();
            gdtbSub_KAISYU = tTable;

            // Going from the last index down means that removing row j never shifts the rows still
            // to be visited.
            for (j = gdtbSub_KAISYU.Rows.Count - 1; j >= 0; j += -1)
            {
                drow = gdtbSub_KAISYU.Rows[j];
                SDATE = Conversions.ToInteger(drow["SDATE"]);
                intTENPO = Conversions.ToInteger(drow["TENPO"]);
                k = Conversions.ToInteger(drow["REGNO"]);
                // A row is removed when its key differs from the row visited just before it, which
                // is the next row in sort order. The tracking values are updated after every row,
                // removed or not. The | on bools evaluates all three comparisons and gives the
                // same result as ||.
                if (TP != SDATE | TPt != intTENPO | REG != k)
                {
                    gdtbSub_KAISYU.Rows.Remove(drow);
                }
                TP = SDATE;
                TPt = intTENPO;
                REG = k;

            }

            // Removal keeps the remaining rows in order, and the table is rebuilt once more
            // through a sorted clone.
            var dView2 = gdtbSub_KAISYU.DefaultView;

            tTable2 = gdtbSub_KAISYU.Clone();

            dView2.Sort = "SDATE, TENPO, REGNO, UTIME ";

            foreach (DataRowView Row in dView2)
            {
                tTable2.ImportRow(Row.Row);

            }
            gdtbSub_KAISYU.Clear();
            gdtbSub_KAISYU = tTable2;

        }

        /// <summary>
        /// Adds a department-total row to the main row. Department 9903 adds sales to R1_9750 or
        /// R2_9750, quantity to A5_REG1 or A5_REG2, and sales to A5_TOTAL. Departments 9914 and
        /// 9915 add sales to R1_9764 or R2_9764. For register 1, codes 9904–9913 are listed but add
        /// nothing. For example, register 1, 9903, quantity 3 and sales 900 raise A5_REG1 by 3 and
        /// both R1_9750 and A5_TOTAL by 900.
        /// </summary>
        private void subMain_UpdateA1A2A5_Bumon(int intREGNO, int intBUMON, int intKosu, int intURKEIS, ref DataRow RowM)
        {
            switch (intREGNO)
            {
                case 1:
                    switch (intBUMON)
                    {
                        case 9903:
                            RowM["R1_9750"] = Conversions.ToInteger(RowM["R1_9750"]) + intURKEIS;
                            RowM["A5_REG1"] = Conversions.ToInteger(RowM["A5_REG1"]) + intKosu;
                            RowM["A5_TOTAL"] = Conversions.ToInteger(RowM["A5_TOTAL"]) + intURKEIS;
                            break;
                        case 9904:
                        case 9905:
                        case 9906:
                        case 9907:
                        case 9908:
                        case 9909:
                        case 9910:
                        case 9911:
                        case 9912:
                        case 9913:
                            break;
                        case 9914:
                        case 9915:
                            RowM["R1_9764"] = Conversions.ToInteger(RowM["R1_9764"]) + intURKEIS;
                            break;
                    }
                    break;
                case 2:
                    switch (intBUMON)
                    {
                        case 9903:
                            RowM["R2_9750"] = Conversions.ToInteger(RowM["R2_9750"]) + intURKEIS;
                            RowM["A5_REG2"] = Conversions.ToInteger(RowM["A5_REG2"]) + intKosu;
                            RowM["A5_TOTAL"] = Conversions.ToInteger(RowM["A5_TOTAL"]) + intURKEIS;
                            break;
                        case 9914:
                        case 9915:
                            RowM["R2_9764"] = Conversions.ToInteger(RowM["R2_9764"]) + intURKEIS;
                            break;
                    }
                    break;

            }


        }

        /// <summary>
        /// Splits department 9914 and 9915 sales into A4 slots by KISETU. 9914 with KISETU 1–4 uses
        /// slots 01–04, and 9915 with KISETU 1–5 uses slots 05–09 (KISETU plus 4). Slot 10 belongs
        /// to sub明細Data_Syori_A410. For example, 9915, KISETU 2, quantity 5 and sales 1500 add 5 to
        /// A4_KOSU06 and 1500 to A4_DATA06. Other KISETU values add nothing.
        /// </summary>
        private void subMain_UpdateA4(int intBUMON, int intKISETU, int intKOSU, int intURKEIS, ref DataRow RowM)
        {
            switch (intBUMON)
            {
                case 9914:
                    switch (intKISETU)
                    {
                        case 1:
                            RowM["A4_KOSU01"] = Conversions.ToInteger(RowM["A4_KOSU01"]) + intKOSU;
                            RowM["A4_DATA01"] = Conversions.ToInteger(RowM["A4_DATA01"]) + intURKEIS;
                            break;
                        case 2:
                            RowM["A4_KOSU02"] = Conversions.ToInteger(RowM["A4_KOSU02"]) + intKOSU;
                            RowM["A4_DATA02"] = Conversions.ToInteger(RowM["A4_DATA02"]) + intURKEIS;
                            break;
                        case 3:
                            RowM["A4_KOSU03"] = Conversions.ToInteger(RowM["A4_KOSU03"]) + intKOSU;
                            RowM["A4_DATA03"] = Conversions.ToInteger(RowM["A4_DATA03"]) + intURKEIS;
                            break;
                        case 4:
                            RowM["A4_KOSU04"] = Conversions.ToInteger(RowM["A4_KOSU04"]) + intKOSU;
                            RowM["A4_DATA04"] = Conversions.ToInteger(RowM["A4_DATA04"]) + intURKEIS;
                            break;
                    }
                    break;
                case 9915:
                    switch (intKISETU)
                    {
                        case 1:
                            RowM["A4_KOSU05"] = Conversions.ToInteger(RowM["A4_KOSU05"]) + intKOSU;
                            RowM["A4_DATA05"] = Conversions.ToInteger(RowM["A4_DATA05"]) + intURKEIS;
                            break;
                        case 2:
                            RowM["A4_KOSU06"] = Conversions.ToInteger(RowM["A4_KOSU06"]) + intKOSU;
                            RowM["A4_DATA06"] = Conversions.ToInteger(RowM["A4_DATA06"]) + intURKEIS;
                            break;
                        case 3:
                            RowM["A4_KOSU07"] = Conversions.ToInteger(RowM["A4_KOSU07"]) + intKOSU;
                            RowM["A4_DATA07"] = Conversions.ToInteger(RowM["A4_DATA07"]) + intURKEIS;
                            break;
                        case 4:
                            RowM["A4_KOSU08"] = Conversions.ToInteger(RowM["A4_KOSU08"]) + intKOSU;
                            RowM["A4_DATA08"] = Conversions.ToInteger(RowM["A4_DATA08"]) + intURKEIS;
                            break;
                        case 5:
                            RowM["A4_KOSU09"] = Conversions.ToInteger(RowM["A4_KOSU09"]) + intKOSU;
                            RowM["A4_DATA09"] = Conversions.ToInteger(RowM["A4_DATA09"]) + intURKEIS;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Folds one row of the third fetch, built by sub集計明細_共通項目作成_A410, into the main row for
        /// its date and store, creating that row when absent. Sales go to R1_9764 or R2_9764 for
        /// register 1 or 2; for every register, sales and quantity also go to A4 slot 10. For
        /// example, register 1, quantity 2 and sales 600 add 600 to R1_9764 and A4_DATA10, and 2 to
        /// A4_KOSU10.
        /// </summary>
        private void sub明細Data_Syori_A410(DataRow dRow)
        {

            int intURKEIS, intKOSU, intSDATE, intTENPO, intREGNO;
            // The key values are in the same order as gdtbMain.PrimaryKey: date, then store.
            object[] Parm = new object[2];
            intSDATE = Conversions.ToInteger(dRow["GDATE"]);
            intTENPO = Conversions.ToInteger(dRow["GTENPO"]);
            intREGNO = Conversions.ToInteger(dRow["GREGNO"]);
            intKOSU = Conversions.ToInteger(dRow["URIALL_KOSU"]);
            intURKEIS = Conversions.ToInteger(dRow["URIALL_URKEIS"]);
            Parm[0] = intSDATE;
            Parm[1] = intTENPO;
            // Find uses the composite primary key set in subMainDataTable_Set. A missing row is
            // added before the update, and the cell writes then act on the row already in the
            // table.
            DataRow RowM = gdtbMain.Rows.Find(Parm);
            if (RowM == null)
            {
                RowM = gdtbMain.NewRow();
                RowM["SDATE"] = intSDATE;
                RowM["TENPO"] = intTENPO;
                gdtbMain.Rows.Add(RowM);
            }
            switch (intREGNO)
            {
                case 1:
                    // Only registers 1 and 2 reach an R_9764 column, while slot 10 below is raised
                    // for any register number.
                    RowM["R1_9764"] = Conversions.ToInteger(RowM["R1_9764"]) + intURKEIS;
                    break;
                case 2:
                    RowM["R2_9764"] = Conversions.ToInteger(RowM["R2_9764"]) + intURKEIS;
                    break;
            }
            RowM["A4_KOSU10"] = Conversions.ToInteger(RowM["A4_KOSU10"]) + intKOSU;
            RowM["A4_DATA10"] = Conversions.ToInteger(RowM["A4_DATA10"]) + intURKEIS;
        }

        /// <summary>
        /// Stores up to seven DKUBN-4 entries per date and store in B1 slots 01–07, using B1_Count
        /// as the next free slot. From the eighth entry on, each is added into slot 07, whose
        /// register and staff take the latest values, and B1_Count stays at 8. For example, eight
        /// entries of 100 fill slots 01–06 with 100 each and give B1_DATA07 200.
        /// </summary>
        private void subMain_UpdateB1(int intRegNo, long lngTanto, int intDATA1, ref DataRow RowM)
        {
            switch (Conversions.ToInteger(RowM["B1_Count"]))
            {
                case 0:
                    RowM["B1_REG01"] = intRegNo;
                    RowM["B1_DATA01"] = intDATA1;
                    RowM["B1_TANTO01"] = lngTanto;
                    RowM["B1_Count"] = 1;
                    break;
                case 1:
                    RowM["B1_REG02"] = intRegNo;
                    RowM["B1_DATA02"] = intDATA1;
                    RowM["B1_TANTO02"] = lngTanto;
                    RowM["B1_Count"] = 2;
                    break;
                case 2:
                    RowM["B1_REG03"] = intRegNo;
                    RowM["B1_DATA03"] = intDATA1;
                    RowM["B1_TANTO03"] = lngTanto;
                    RowM["B1_Count"] = 3;
                    break;
                case 3:
                    RowM["B1_REG04"] = intRegNo;
                    RowM["B1_DATA04"] = intDATA1;
                    RowM["B1_TANTO04"] = lngTanto;
                    RowM["B1_Count"] = 4;
                    break;
                case 4:
                    RowM["B1_REG05"] = intRegNo;
                    RowM["B1_DATA05"] = intDATA1;
                    RowM["B1_TANTO05"] = lngTanto;
                    RowM["B1_Count"] = 5;
                    break;
                case 5:
                    RowM["B1_REG06"] = intRegNo;
                    RowM["B1_DATA06"] = intDATA1;
                    RowM["B1_TANTO06"] = lngTanto;
                    RowM["B1_Count"] = 6;
                    break;
                case 6:
                    RowM["B1_REG07"] = intRegNo;
                    RowM["B1_DATA07"] = intDATA1;
                    RowM["B1_TANTO07"] = lngTanto;
                    RowM["B1_Count"] = 7;
                    break;
                // Overflow branch: once seven entries are stored, every further entry is summed
                // into slot 07.
                case 7:
                case 8:
                    RowM["B1_REG07"] = intRegNo;
                    RowM["B1_DATA07"] = Conversions.ToInteger(RowM["B1_DATA07"]) + intDATA1;
                    RowM["B1_TANTO07"] = lngTanto;
                    RowM["B1_Count"] = 8;
                    break;
            }
        }

        /// <summary>
        /// Adds DATA1 to B2_R1_ or B2_R2_DKUBN5 or DKUBN7, chosen by register and DKUBN. Other
        /// DKUBN values are ignored; the caller passes only DKUBN 5 and 7.
        /// </summary>
        private void subMain_UpdateB2(int intRegNo, int intDkubn, int intDATA1, ref DataRow RowM)
        {
            switch (intRegNo)
            {
                case 1:
                    switch (intDkubn)
                    {
                        case 5:
                            RowM["B2_R1_DKUBN5"] = Conversions.ToInteger(RowM["B2_R1_DKUBN5"]) + intDATA1;
                            break;
                        case 7:
                            RowM["B2_R1_DKUBN7"] = Conversions.ToInteger(RowM["B2_R1_DKUBN7"]) + intDATA1;
                            break;
                    }
                    break;
                case 2:
                    switch (intDkubn)
                    {
                        case 5:
                            RowM["B2_R2_DKUBN5"] = Conversions.ToInteger(RowM["B2_R2_DKUBN5"]) + intDATA1;
                            break;
                        case 7:
                            RowM["B2_R2_DKUBN7"] = Conversions.ToInteger(RowM["B2_R2_DKUBN7"]) + intDATA1;
                            break;
                    }
                    break;
            }

        }

        /// <summary>
        /// Adds DATA1 to B3_R1_DATA or B3_R2_DATA for register 1 or 2. It is called for DKUBN 8
        /// lines.
        /// </summary>
        private void subMain_UpdateB3(int intRegNo, int intDATA1, ref DataRow RowM)
        {
            switch (intRegNo)
            {
                case 1:
                    RowM["B3_R1_DATA"] = Conversions.ToInteger(RowM["B3_R1_DATA"]) + intDATA1;
                    break;
                case 2:
                    RowM["B3_R2_DATA"] = Conversions.ToInteger(RowM["B3_R2_DATA"]) + intDATA1;
                    break;
            }
        }

        /// <summary>
        /// Uses the same slot scheme as B1, but also records DKUBN per slot. There are seven slots;
        /// entries from the eighth on are summed into slot 07, whose register, DKUBN and staff take
        /// the latest entry's values, and B4_Count stays at 8. It is called for KUBN 24 lines whose
        /// DKUBN is not 2.
        /// </summary>
        private void subMain_UpdateB4(int intRegNo, int intDkubn, int intDATA1, long lngTanto, ref DataRow RowM)
        {
            switch (Conversions.ToInteger(RowM["B4_Count"]))
            {
                case 0:
                    RowM["B4_REG01"] = intRegNo;
                    RowM["B4_DKUBN01"] = intDkubn;
                    RowM["B4_DATA01"] = intDATA1;
                    RowM["B4_TANTO01"] = lngTanto;
                    RowM["B4_Count"] = 1;
                    break;
                case 1:
                    RowM["B4_REG02"] = intRegNo;
                    RowM["B4_DKUBN02"] = intDkubn;
                    RowM["B4_DATA02"] = intDATA1;
                    RowM["B4_TANTO02"] = lngTanto;
                    RowM["B4_Count"] = 2;
                    break;
                case 2:
                    RowM["B4_REG03"] = intRegNo;
                    RowM["B4_DKUBN03"] = intDkubn;
                    RowM["B4_DATA03"] = intDATA1;
                    RowM["B4_TANTO03"] = lngTanto;
                    RowM["B4_Count"] = 3;
                    break;
                case 3:
                    RowM["B4_REG04"] = intRegNo;
                    RowM["B4_DKUBN04"] = intDkubn;
                    RowM["B4_DATA04"] = intDATA1;
                    RowM["B4_TANTO04"] = lngTanto;
                    RowM["B4_Count"] = 4;
                    break;
                case 4:
                    RowM["B4_REG05"] = intRegNo;
                    RowM["B4_DKUBN05"] = intDkubn;
                    RowM["B4_DATA05"] = intDATA1;
                    RowM["B4_TANTO05"] = lngTanto;
                    RowM["B4_Count"] = 5;
                    break;
                case 5:
                    RowM["B4_REG06"] = intRegNo;
                    RowM["B4_DKUBN06"] = intDkubn;
                    RowM["B4_DATA06"] = intDATA1;
                    RowM["B4_TANTO06"] = lngTanto;
                    RowM["B4_Count"] = 6;
                    break;
                case 6:
                    RowM["B4_REG07"] = intRegNo;
                    RowM["B4_DKUBN07"] = intDkubn;
                    RowM["B4_DATA07"] = intDATA1;
                    RowM["B4_TANTO07"] = lngTanto;
                    RowM["B4_Count"] = 7;
                    break;
                case 7:
                case 8:
                    RowM["B4_REG07"] = intRegNo;
                    RowM["B4_DKUBN07"] = intDkubn;
                    RowM["B4_DATA07"] = Conversions.ToInteger(RowM["B4_DATA07"]) + intDATA1;
                    RowM["B4_TANTO07"] = lngTanto;
                    RowM["B4_Count"] = 8;
                    break;
            }
        }

        /// <summary>
        /// Keeps one gdtbSub_B5 row per date, store, register and DKUBN. The first occurrence
        /// creates the row with KOSU 1 and its amount; each later one adds 1 to KOSU and its amount
        /// to DATA. For example, entries of 500, 700 and 300 for the same key give KOSU 3 and DATA
        /// 1500.
        /// </summary>
        private void subMain_UpdateB5(int intSdate, int intTenpo, int intRegNo, int intDkubn, int intDATA1)
        {
            object[] Parm = new object[4];
            Parm[0] = intSdate;
            Parm[1] = intTenpo;
            Parm[2] = intRegNo;
            Parm[3] = intDkubn;
            DataRow RowM = gdtbSub_B5.Rows.Find(Parm);
            if (RowM == null)
            {
                RowM = gdtbSub_B5.NewRow();
                RowM["SDATE"] = intSdate;
                RowM["TENPO"] = intTenpo;
                RowM["REGNO"] = intRegNo;
                RowM["DKUBN"] = intDkubn;
                RowM["KOSU"] = 1;
                RowM["DATA"] = intDATA1;
                gdtbSub_B5.Rows.Add(RowM);
            }
            else
            {
                RowM["KOSU"] = Conversions.ToInteger(RowM["KOSU"]) + 1;
                RowM["DATA"] = Conversions.ToInteger(RowM["DATA"]) + intDATA1;
            }
        }

        /// <summary>
        /// Adds the amount passed in to B6_DATA. B6_TANTO is overwritten, so the staff number of
        /// the last line processed remains.
        /// </summary>
        private void subMain_UpdateB6(int intDATA2, long lngTANTO, ref DataRow RowM)
        {
            RowM["B6_DATA"] = Conversions.ToInteger(RowM["B6_DATA"]) + intDATA2;
            RowM["B6_TANTO"] = lngTANTO;
        }

        /// <summary>
        /// Five slots: entries 1–4 fill slots 01–04, and the fifth and later entries are summed
        /// into slot 05, whose register and staff take the latest values. B7_Count stays at 5. For
        /// example, six entries of 100 give B7_DATA05 200.
        /// </summary>
        private void subMain_UpdateB7(int intRegNo, int intDkubn, int intDATA1, long lngTanto, ref DataRow RowM)
        {
            switch (Conversions.ToInteger(RowM["B7_Count"]))
            {
                case 0:
                    RowM["B7_REG01"] = intRegNo;
                    RowM["B7_DATA01"] = intDATA1;
                    RowM["B7_TANTO01"] = lngTanto;
                    RowM["B7_Count"] = 1;
                    break;
                case 1:
                    RowM["B7_REG02"] = intRegNo;
                    RowM["B7_DATA02"] = intDATA1;
                    RowM["B7_TANTO02"] = lngTanto;
                    RowM["B7_Count"] = 2;
                    break;
                case 2:
                    RowM["B7_REG03"] = intRegNo;
                    RowM["B7_DATA03"] = intDATA1;
                    RowM["B7_TANTO03"] = lngTanto;
                    RowM["B7_Count"] = 3;
                    break;
                case 3:
                    RowM["B7_REG04"] = intRegNo;
                    RowM["B7_DATA04"] = intDATA1;
                    RowM["B7_TANTO04"] = lngTanto;
                    RowM["B7_Count"] = 4;
                    break;
                case 4:
                case 5:
                    RowM["B7_REG05"] = intRegNo;
                    RowM["B7_DATA05"] = Conversions.ToInteger(RowM["B7_DATA05"]) + intDATA1;
                    RowM["B7_TANTO05"] = lngTanto;
                    RowM["B7_Count"] = 5;
                    break;
            }
        }

        /// <summary>
        /// Same five-slot scheme as B7, driven by B8_Count. It is used for KUBN 24 lines with DKUBN
        /// 2.
        /// </summary>
        private void subMain_UpdateB8(int intRegNo, int intDkubn, int intDATA1, long lngTanto, ref DataRow RowM)
        {
            switch (Conversions.ToInteger(RowM["B8_Count"]))
            {
                case 0:
                    RowM["B8_REG01"] = intRegNo;
                    RowM["B8_DATA01"] = intDATA1;
                    RowM["B8_TANTO01"] = lngTanto;
                    RowM["B8_Count"] = 1;
                    break;
                case 1:
                    RowM["B8_REG02"] = intRegNo;
                    RowM["B8_DATA02"] = intDATA1;
                    RowM["B8_TANTO02"] = lngTanto;
                    RowM["B8_Count"] = 2;
                    break;
                case 2:
                    RowM["B8_REG03"] = intRegNo;
                    RowM["B8_DATA03"] = intDATA1;
                    RowM["B8_TANTO03"] = lngTanto;
                    RowM["B8_Count"] = 3;
                    break;
                case 3:
                    RowM["B8_REG04"] = intRegNo;
                    RowM["B8_DATA04"] = intDATA1;
                    RowM["B8_TANTO04"] = lngTanto;
                    RowM["B8_Count"] = 4;
                    break;
                case 4:
                case 5:
                    RowM["B8_REG05"] = intRegNo;
                    RowM["B8_DATA05"] = Conversions.ToInteger(RowM["B8_DATA05"]) + intDATA1;
                    RowM["B8_TANTO05"] = lngTanto;
                    RowM["B8_Count"] = 5;
                    break;
            }
        }

        /// <summary>
        /// Five slots for DKUBN-3 lines: entries 1–5 each take a slot, and the sixth and later
        /// entries are added into slot 05 on top of the fifth. Slot 05's register and staff take
        /// the latest values, and B9_Count stays at 6. For example, seven entries of 100 give
        /// B9_DATA05 300.
        /// </summary>
        private void subMain_UpdateB9(int intRegNo, int intDkubn, int intDATA1, long lngTanto, ref DataRow RowM)
        {
            switch (Conversions.ToInteger(RowM["B9_Count"]))
            {
                case 0:
                    RowM["B9_REG01"] = intRegNo;
                    RowM["B9_DATA01"] = intDATA1;
                    RowM["B9_TANTO01"] = lngTanto;
                    RowM["B9_Count"] = 1;
                    break;
                case 1:
                    RowM["B9_REG02"] = intRegNo;
                    RowM["B9_DATA02"] = intDATA1;
                    RowM["B9_TANTO02"] = lngTanto;
                    RowM["B9_Count"] = 2;
                    break;
                case 2:
                    RowM["B9_REG03"] = intRegNo;
                    RowM["B9_DATA03"] = intDATA1;
                    RowM["B9_TANTO03"] = lngTanto;
                    RowM["B9_Count"] = 3;
                    break;
                case 3:
                    RowM["B9_REG04"] = intRegNo;
                    RowM["B9_DATA04"] = intDATA1;
                    RowM["B9_TANTO04"] = lngTanto;
                    RowM["B9_Count"] = 4;
                    break;
                case 4:
                    RowM["B9_REG05"] = intRegNo;
                    RowM["B9_DATA05"] = intDATA1;
                    RowM["B9_TANTO05"] = lngTanto;
                    RowM["B9_Count"] = 5;
                    break;
                case 5:
                case 6:
                    RowM["B9_REG05"] = intRegNo;
                    RowM["B9_DATA05"] = Conversions.ToInteger(RowM["B9_DATA05"]) + intDATA1;
                    RowM["B9_TANTO05"] = lngTanto;
                    RowM["B9_Count"] = 6;
                    break;
            }
        }

        /// <summary>
        /// Adds the line's DATA1 to the B10 columns only when its slip (S_DATE, TENPO, REGNO, DENP)
        /// was registered in gdtbNoTax by sub免税Data_Get. DKUBN 1 goes to B10_DATA01, 2 to
        /// B10_DATA02 and anything else to B10_DATA03; every match also goes to B10_DATATO. For
        /// example, a registered slip with DKUBN 2 and 800 adds 800 to both B10_DATA02 and
        /// B10_DATATO.
        /// </summary>
        private void subMain_UpdateB10(DataRow dROW, ref DataRow RowM)
        {
            int intKUBN, intDATA1;
            object[] Parm = new object[4];
            intKUBN = Conversions.ToInteger(dROW["DKUBN"]);
            intDATA1 = Conversions.ToInteger(dROW["DATA1"]);
            Parm[0] = Conversions.ToInteger(dROW["S_DATE"]);
            Parm[1] = Conversions.ToInteger(dROW["TENPO"]);
            Parm[2] = Conversions.ToInteger(dROW["REGNO"]);
            Parm[3] = Conversions.ToInteger(dROW["DENP"]);
            // gdtbNoTax must already hold the whole batch's slips. subdtbData_To_dtbMain_Syori
            // therefore runs sub免税Data_Get over every row before this method is reached.
            DataRow dRow = gdtbNoTax.Rows.Find(Parm);
            if (dRow == null)
            {
            }
            else
            {
                switch (intKUBN)
                {
                    case 1:
                        RowM["B10_DATA01"] = Conversions.ToInteger(RowM["B10_DATA01"]) + intDATA1;
                        RowM["B10_DATATO"] = Conversions.ToInteger(RowM["B10_DATATO"]) + intDATA1;
                        break;
                    case 2:
                        RowM["B10_DATA02"] = Conversions.ToInteger(RowM["B10_DATA02"]) + intDATA1;
                        RowM["B10_DATATO"] = Conversions.ToInteger(RowM["B10_DATATO"]) + intDATA1;
                        break;
                    default:
                        RowM["B10_DATA03"] = Conversions.ToInteger(RowM["B10_DATA03"]) + intDATA1;
                        RowM["B10_DATATO"] = Conversions.ToInteger(RowM["B10_DATATO"]) + intDATA1;
                        break;
                }
            }
        }


        public void gFrmプリント範囲_TxtIn(int e)
        {
            int intKeyCode = e;
        }

        //================================================================================
        //   関　数　名：gFrmプリント範囲_ShownGo()
        //
        //   機　　　能：画面が立ち上がった時に処理する
        //================================================================================
        private void gFrmプリント範囲_ShownGo()
        {
            // Runs when the print-range form raises ShownGo. When the store item is in either
            // free-selection mode, the store picker is opened. Otherwise, when processing is fixed
            // to one store, the store item's mintToTxtFlag is set to 0 and the date-from text is
            // selected. With 99999 and a normal store item nothing happens.
            mFrmプリント範囲 MFrmQQ = gFrmプリント範囲;
            if (gudt項目Data[C_店舗].mintFlag == mFrmプリント範囲.C_店舗自由選択1 | gudt項目Data[C_店舗].mintFlag == mFrmプリント範囲.C_店舗自由選択2)
            {
                MFrmQQ.Sub店舗自由選択();
            }
            else if (gintIni処理店舗 != 99999)
            {
                // ロード時処理店舗設定
                ModH2166MT_Main.gFrmプリント範囲.gudt項目Data[C_店舗].mintToTxtFlag = 0;
                ModH2166MT_Main.gFrmプリント範囲.txt日付From.SelectAll();
            }
            MFrmQQ = null;
        }

        public void gFrmプリント範囲_Disp_New_Go()
        {
        }

        public void gFrmプリント範囲_TxtChg(int e)
        {
            mFrmプリント範囲 MFrmQQ = gFrmプリント範囲;
            int intKeyCode = e;

            MFrmQQ = null;
        }

        /// <summary>
        /// Runs when a field of the print-range form loses focus. It returns at once if the form
        /// reference is null; otherwise it clears mblnChk_Cancel so that a cancel flag set for one
        /// field does not carry over to the next.
        /// </summary>
        public void gFrmプリント範囲_Lost(int e)
        {
            if (gFrmプリント範囲 is null)
            {
                return;
            }

            mFrmプリント範囲 MFrmQQ = gFrmプリント範囲;

            if (MFrmQQ.mblnChk_Cancel == false)
            {
                int intKeyCode = e;
            }

            MFrmQQ.mblnChk_Cancel = false;
            MFrmQQ = null;
        }

        // ラジオボタンが変更されたときの処理
        public void gFrmプリント範囲_Rbn1Chg(int e)
        {
            int index = e;
            switch (index)
            {
                case 1:
                    {
                        break;
                    }

                case 2:
                    {
                        break;
                    }

                case 3:
                    {
                        break;
                    }

                case 4:
                    {
                        break;
                    }

                case 5:
                    {
                        break;
                    }
            }


        }

        // ラジオボタンが変更されたときの処理
        public void gFrmプリント範囲_Rbn2Chg(int e)
        {
            int index = e;
            switch (index)
            {
                case 1:
                    {
                        break;
                    }

                case 2:
                    {
                        break;
                    }

                case 3:
                    {
                        break;
                    }

                case 4:
                    {
                        break;
                    }

                case 5:
                    {
                        break;
                    }
            }


        }

        // ラジオボタンが変更されたときの処理
        public void gFrmプリント範囲_Rbn3Chg(int e)
        {
            int index = e;
            switch (index)
            {
                case 1:
                    {
                        break;
                    }

                case 2:
                    {
                        break;
                    }

                case 3:
                    {
                        break;
                    }

                case 4:
                    {
                        break;
                    }

                case 5:
                    {
                        break;
                    }
            }



        }

        // チェックボックスが変更されたときの処理
        public void gFrmプリント範囲_Chk1Chg(int e)
        {
            int index = e;
            switch (index)
            {
                case 1:
                    {
                        break;
                    }

                case 2:
                    {
                        break;
                    }

                case 3:
                    {
                        break;
                    }

                case 4:
                    {
                        break;
                    }

                case 5:
                    {
                        break;
                    }
            }



        }


        // チェックボックスが変更されたときの処理
        public void gFrmプリント範囲_Chk2Chg(int e)
        {
            int index = e;
            switch (index)
            {
                case 1:
                    {
                        break;
                    }

                case 2:
                    {
                        break;
                    }

                case 3:
                    {
                        break;
                    }

                case 4:
                    {
                        break;
                    }

                case 5:
                    {
                        break;
                    }
            }




        }

        public void gFrmプリント範囲_Got(int e)
        {
        }

        //MainData作成
        private void subMainDataTable_Set()
        {

            // Defines gdtbMain: one row per date (SDATE) and store (TENPO), the composite primary
            // key used by every Rows.Find in this class, followed by counter columns. Every column
            // is int with DefaultValue 0, so a fresh NewRow already holds 0 and the add-to updates
            // need no empty-cell handling. Clear removes only rows, so this may run only once.
            gdtbMain.Clear();

            // 日付・店舗
            DataColumn[] Keys = new DataColumn[2];
            Keys[0] = gdtbMain.Columns.Add("SDATE", typeof(int));
            Keys[1] = gdtbMain.Columns.Add("TENPO", typeof(int));
            // The key columns default to 0 as well. Every NewRow site in this class sets both key
            // columns before adding the row.
            gdtbMain.Columns["SDATE"].DefaultValue = 0;
            gdtbMain.Columns["TENPO"].DefaultValue = 0;
            gdtbMain.PrimaryKey = Keys;

            //　集計table定義
            gdtbMain.Columns.Add("R1_DKUBN01", typeof(int));
            // Register 1 block: DKUBN 1–8 and 11 totals, customer count, the four collection
            // values, and the department totals R1_9764 (9914/9915) and R1_9750 (9903).
            gdtbMain.Columns["R1_DKUBN01"].DefaultValue = 0;
            gdtbMain.Columns.Add("R1_DKUBN02", typeof(int));
            gdtbMain.Columns["R1_DKUBN02"].DefaultValue = 0;
            gdtbMain.Columns.Add("R1_DKUBN03", typeof(int));
            gdtbMain.Columns["R1_DKUBN03"].DefaultValue = 0;
            gdtbMain.Columns.Add("R1_DKUBN04", typeof(int));
            gdtbMain.Columns["R1_DKUBN04"].DefaultValue = 0;
            gdtbMain.Columns.Add("R1_DKUBN05", typeof(int));
            gdtbMain.Columns["R1_DKUBN05"].DefaultValue = 0;
            gdtbMain.Columns.Add("R1_DKUBN06", typeof(int));
            gdtbMain.Columns["R1_DKUBN06"].DefaultValue = 0;
            gdtbMain.Columns.Add("R1_DKUBN07", typeof(int));
            gdtbMain.Columns["R1_DKUBN07"].DefaultValue = 0;
            gdtbMain.Columns.Add("R1_DKUBN08", typeof(int));
            gdtbMain.Columns["R1_DKUBN08"].DefaultValue = 0;
            // Columns.Add returns the new column, so its default can be set in the same statement.
            gdtbMain.Columns.Add("R1_DKUBN11", typeof(int)).DefaultValue = 0;
            gdtbMain.Columns.Add("R1_KYAKU", typeof(int));
            gdtbMain.Columns["R1_KYAKU"].DefaultValue = 0;
            gdtbMain.Columns.Add("R1_KAISYU_A", typeof(int));
            gdtbMain.Columns["R1_KAISYU_A"].DefaultValue = 0;
            gdtbMain.Columns.Add("R1_KAISYU_B", typeof(int));
            gdtbMain.Columns["R1_KAISYU_B"].DefaultValue = 0;
            gdtbMain.Columns.Add("R1_KAISYU_C", typeof(int));
            gdtbMain.Columns["R1_KAISYU_C"].DefaultValue = 0;
            gdtbMain.Columns.Add("R1_KAISYU_D", typeof(int));
            gdtbMain.Columns["R1_KAISYU_D"].DefaultValue = 0;
            gdtbMain.Columns.Add("R1_9764", typeof(int));
            gdtbMain.Columns["R1_9764"].DefaultValue = 0;
            gdtbMain.Columns.Add("R1_9750", typeof(int));
            gdtbMain.Columns["R1_9750"].DefaultValue = 0;

            // Register 2 block, with the same layout as register 1.
            gdtbMain.Columns.Add("R2_DKUBN01", typeof(int));
            gdtbMain.Columns["R2_DKUBN01"].DefaultValue = 0;
            gdtbMain.Columns.Add("R2_DKUBN02", typeof(int));
            gdtbMain.Columns["R2_DKUBN02"].DefaultValue = 0;
            gdtbMain.Columns.Add("R2_DKUBN03", typeof(int));
            gdtbMain.Columns["R2_DKUBN03"].DefaultValue = 0;
            gdtbMain.Columns.Add("R2_DKUBN04", typeof(int));
            gdtbMain.Columns["R2_DKUBN04"].DefaultValue = 0;
            gdtbMain.Columns.Add("R2_DKUBN05", typeof(int));
            gdtbMain.Columns["R2_DKUBN05"].DefaultValue = 0;
            gdtbMain.Columns.Add("R2_DKUBN06", typeof(int));
            gdtbMain.Columns["R2_DKUBN06"].DefaultValue = 0;
            gdtbMain.Columns.Add("R2_DKUBN07", typeof(int));
            gdtbMain.Columns["R2_DKUBN07"].DefaultValue = 0;
            gdtbMain.Columns.Add("R2_DKUBN08", typeof(int));
            gdtbMain.Columns["R2_DKUBN08"].DefaultValue = 0;
            gdtbMain.Columns.Add("R2_DKUBN11", typeof(int)).DefaultValue = 0;
            gdtbMain.Columns.Add("R2_KYAKU", typeof(int));
            gdtbMain.Columns["R2_KYAKU"].DefaultValue = 0;
            gdtbMain.Columns.Add("R2_KAISYU_A", typeof(int));
            gdtbMain.Columns["R2_KAISYU_A"].DefaultValue = 0;
            gdtbMain.Columns.Add("R2_KAISYU_B", typeof(int));
            gdtbMain.Columns["R2_KAISYU_B"].DefaultValue = 0;
            gdtbMain.Columns.Add("R2_KAISYU_C", typeof(int));
            gdtbMain.Columns["R2_KAISYU_C"].DefaultValue = 0;
            gdtbMain.Columns.Add("R2_KAISYU_D", typeof(int));
            gdtbMain.Columns["R2_KAISYU_D"].DefaultValue = 0;
            gdtbMain.Columns.Add("R2_9764", typeof(int));
            gdtbMain.Columns["R2_9764"].DefaultValue = 0;
            gdtbMain.Columns.Add("R2_9750", typeof(int));
            gdtbMain.Columns["R2_9750"].DefaultValue = 0;

            // A4 block: ten quantity/amount pairs. Slots 01–04 hold department 9914 by KISETU,
            // 05–09 department 9915 by KISETU, and 10 the third fetch.
            gdtbMain.Columns.Add("A4_KOSU01", typeof(int));
            gdtbMain.Columns["A4_KOSU01"].DefaultValue = 0;
            gdtbMain.Columns.Add("A4_KOSU02", typeof(int));
            gdtbMain.Columns["A4_KOSU02"].DefaultValue = 0;
            gdtbMain.Columns.Add("A4_KOSU03", typeof(int));
            gdtbMain.Columns["A4_KOSU03"].DefaultValue = 0;
            gdtbMain.Columns.Add("A4_KOSU04", typeof(int));
            gdtbMain.Columns["A4_KOSU04"].DefaultValue = 0;
            gdtbMain.Columns.Add("A4_KOSU05", typeof(int));
            gdtbMain.Columns["A4_KOSU05"].DefaultValue = 0;
            gdtbMain.Columns.Add("A4_KOSU06", typeof(int));
            gdtbMain.Columns["A4_KOSU06"].DefaultValue = 0;
            gdtbMain.Columns.Add("A4_KOSU07", typeof(int));
            gdtbMain.Columns["A4_KOSU07"].DefaultValue = 0;
            gdtbMain.Columns.Add("A4_KOSU08", typeof(int));
            gdtbMain.Columns["A4_KOSU08"].DefaultValue = 0;
            gdtbMain.Columns.Add("A4_KOSU09", typeof(int));
            gdtbMain.Columns["A4_KOSU09"].DefaultValue = 0;
            gdtbMain.Columns.Add("A4_KOSU10", typeof(int));
            gdtbMain.Columns["A4_KOSU10"].DefaultValue = 0;


            gdtbMain.Columns.Add("A4_DATA01", typeof(int));
            gdtbMain.Columns["A4_DATA01"].DefaultValue = 0;
            gdtbMain.Columns.Add("A4_DATA02", typeof(int));
            gdtbMain.Columns["A4_DATA02"].DefaultValue = 0;
            gdtbMain.Columns.Add("A4_DATA03", typeof(int));
            gdtbMain.Columns["A4_DATA03"].DefaultValue = 0;
            gdtbMain.Columns.Add("A4_DATA04", typeof(int));
            gdtbMain.Columns["A4_DATA04"].DefaultValue = 0;
            gdtbMain.Columns.Add("A4_DATA05", typeof(int));
            gdtbMain.Columns["A4_DATA05"].DefaultValue = 0;
            gdtbMain.Columns.Add("A4_DATA06", typeof(int));
            gdtbMain.Columns["A4_DATA06"].DefaultValue = 0;
            gdtbMain.Columns.Add("A4_DATA07", typeof(int));
            gdtbMain.Columns["A4_DATA07"].DefaultValue = 0;
            gdtbMain.Columns.Add("A4_DATA08", typeof(int));
            gdtbMain.Columns["A4_DATA08"].DefaultValue = 0;
            gdtbMain.Columns.Add("A4_DATA09", typeof(int));
            gdtbMain.Columns["A4_DATA09"].DefaultValue = 0;
            gdtbMain.Columns.Add("A4_DATA10", typeof(int));
            gdtbMain.Columns["A4_DATA10"].DefaultValue = 0;

            // A5 block: 9903 quantities per register and the 9903 amount summed over both
            // registers.
            gdtbMain.Columns.Add("A5_REG1", typeof(int));
            gdtbMain.Columns["A5_REG1"].DefaultValue = 0;
            gdtbMain.Columns.Add("A5_REG2", typeof(int));
            gdtbMain.Columns["A5_REG2"].DefaultValue = 0;
            gdtbMain.Columns.Add("A5_TOTAL", typeof(int));
            gdtbMain.Columns["A5_TOTAL"].DefaultValue = 0;


            // B1 block: B1_Count is the next free slot and stops at 8; REG, DATA and TANTO 01–07
            // are the slots subMain_UpdateB1 fills.
            gdtbMain.Columns.Add("B1_Count", typeof(int));
            gdtbMain.Columns["B1_Count"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_REG01", typeof(int));
            gdtbMain.Columns["B1_REG01"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_REG02", typeof(int));
            gdtbMain.Columns["B1_REG02"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_REG03", typeof(int));
            gdtbMain.Columns["B1_REG03"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_REG04", typeof(int));
            gdtbMain.Columns["B1_REG04"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_REG05", typeof(int));
            gdtbMain.Columns["B1_REG05"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_REG06", typeof(int));
            gdtbMain.Columns["B1_REG06"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_REG07", typeof(int));
            gdtbMain.Columns["B1_REG07"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_DATA01", typeof(int));
            gdtbMain.Columns["B1_DATA01"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_DATA02", typeof(int));
            gdtbMain.Columns["B1_DATA02"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_DATA03", typeof(int));
            gdtbMain.Columns["B1_DATA03"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_DATA04", typeof(int));
            gdtbMain.Columns["B1_DATA04"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_DATA05", typeof(int));
            gdtbMain.Columns["B1_DATA05"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_DATA06", typeof(int));
            gdtbMain.Columns["B1_DATA06"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_DATA07", typeof(int));
            gdtbMain.Columns["B1_DATA07"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_TANTO01", typeof(int));
            gdtbMain.Columns["B1_TANTO01"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_TANTO02", typeof(int));
            gdtbMain.Columns["B1_TANTO02"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_TANTO03", typeof(int));
            gdtbMain.Columns["B1_TANTO03"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_TANTO04", typeof(int));
            gdtbMain.Columns["B1_TANTO04"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_TANTO05", typeof(int));
            gdtbMain.Columns["B1_TANTO05"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_TANTO06", typeof(int));
            gdtbMain.Columns["B1_TANTO06"].DefaultValue = 0;
            gdtbMain.Columns.Add("B1_TANTO07", typeof(int));
            gdtbMain.Columns["B1_TANTO07"].DefaultValue = 0;

            // B2 and B3 blocks: per-register totals for DKUBN 5 and 7 (B2) and for DKUBN 8 (B3).
            gdtbMain.Columns.Add("B2_R1_DKUBN5", typeof(int));
            gdtbMain.Columns["B2_R1_DKUBN5"].DefaultValue = 0;
            gdtbMain.Columns.Add("B2_R1_DKUBN7", typeof(int));
            gdtbMain.Columns["B2_R1_DKUBN7"].DefaultValue = 0;
            gdtbMain.Columns.Add("B2_R2_DKUBN5", typeof(int));
            gdtbMain.Columns["B2_R2_DKUBN5"].DefaultValue = 0;
            gdtbMain.Columns.Add("B2_R2_DKUBN7", typeof(int));
            gdtbMain.Columns["B2_R2_DKUBN7"].DefaultValue = 0;
            gdtbMain.Columns.Add("B3_R1_DATA", typeof(int));
            gdtbMain.Columns["B3_R1_DATA"].DefaultValue = 0;
            gdtbMain.Columns.Add("B3_R2_DATA", typeof(int));
            gdtbMain.Columns["B3_R2_DATA"].DefaultValue = 0;

            // B4 block, filled like B1 but with an extra DKUBN column per slot.
            gdtbMain.Columns.Add("B4_Count", typeof(int));
            gdtbMain.Columns["B4_Count"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_REG01", typeof(int));
            gdtbMain.Columns["B4_REG01"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_REG02", typeof(int));
            gdtbMain.Columns["B4_REG02"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_REG03", typeof(int));
            gdtbMain.Columns["B4_REG03"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_REG04", typeof(int));
            gdtbMain.Columns["B4_REG04"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_REG05", typeof(int));
            gdtbMain.Columns["B4_REG05"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_REG06", typeof(int));
            gdtbMain.Columns["B4_REG06"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_REG07", typeof(int));
            gdtbMain.Columns["B4_REG07"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_DKUBN01", typeof(int));
            gdtbMain.Columns["B4_DKUBN01"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_DKUBN02", typeof(int));
            gdtbMain.Columns["B4_DKUBN02"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_DKUBN03", typeof(int));
            gdtbMain.Columns["B4_DKUBN03"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_DKUBN04", typeof(int));
            gdtbMain.Columns["B4_DKUBN04"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_DKUBN05", typeof(int));
            gdtbMain.Columns["B4_DKUBN05"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_DKUBN06", typeof(int));
            gdtbMain.Columns["B4_DKUBN06"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_DKUBN07", typeof(int));
            gdtbMain.Columns["B4_DKUBN07"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_DATA01", typeof(int));
            gdtbMain.Columns["B4_DATA01"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_DATA02", typeof(int));
            gdtbMain.Columns["B4_DATA02"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_DATA03", typeof(int));
            gdtbMain.Columns["B4_DATA03"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_DATA04", typeof(int));
            gdtbMain.Columns["B4_DATA04"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_DATA05", typeof(int));
            gdtbMain.Columns["B4_DATA05"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_DATA06", typeof(int));
            gdtbMain.Columns["B4_DATA06"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_DATA07", typeof(int));
            gdtbMain.Columns["B4_DATA07"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_TANTO01", typeof(int));
            gdtbMain.Columns["B4_TANTO01"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_TANTO02", typeof(int));
            gdtbMain.Columns["B4_TANTO02"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_TANTO03", typeof(int));
            gdtbMain.Columns["B4_TANTO03"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_TANTO04", typeof(int));
            gdtbMain.Columns["B4_TANTO04"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_TANTO05", typeof(int));
            gdtbMain.Columns["B4_TANTO05"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_TANTO06", typeof(int));
            gdtbMain.Columns["B4_TANTO06"].DefaultValue = 0;
            gdtbMain.Columns.Add("B4_TANTO07", typeof(int));
            gdtbMain.Columns["B4_TANTO07"].DefaultValue = 0;


            // B6 block: a running amount and the last staff number.
            gdtbMain.Columns.Add("B6_DATA", typeof(int));
            gdtbMain.Columns["B6_DATA"].DefaultValue = 0;
            gdtbMain.Columns.Add("B6_TANTO", typeof(int));
            gdtbMain.Columns["B6_TANTO"].DefaultValue = 0;

            // B7 block: a count plus eight slot columns each for register, amount and staff.
            // subMain_UpdateB7 writes slots 01–05.
            gdtbMain.Columns.Add("B7_Count", typeof(int));
            gdtbMain.Columns["B7_Count"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_REG01", typeof(int));
            gdtbMain.Columns["B7_REG01"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_REG02", typeof(int));
            gdtbMain.Columns["B7_REG02"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_REG03", typeof(int));
            gdtbMain.Columns["B7_REG03"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_REG04", typeof(int));
            gdtbMain.Columns["B7_REG04"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_REG05", typeof(int));
            gdtbMain.Columns["B7_REG05"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_REG06", typeof(int));
            gdtbMain.Columns["B7_REG06"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_REG07", typeof(int));
            gdtbMain.Columns["B7_REG07"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_REG08", typeof(int));
            gdtbMain.Columns["B7_REG08"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_DATA01", typeof(int));
            gdtbMain.Columns["B7_DATA01"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_DATA02", typeof(int));
            gdtbMain.Columns["B7_DATA02"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_DATA03", typeof(int));
            gdtbMain.Columns["B7_DATA03"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_DATA04", typeof(int));
            gdtbMain.Columns["B7_DATA04"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_DATA05", typeof(int));
            gdtbMain.Columns["B7_DATA05"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_DATA06", typeof(int));
            gdtbMain.Columns["B7_DATA06"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_DATA07", typeof(int));
            gdtbMain.Columns["B7_DATA07"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_DATA08", typeof(int));
            gdtbMain.Columns["B7_DATA08"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_TANTO01", typeof(int));
            gdtbMain.Columns["B7_TANTO01"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_TANTO02", typeof(int));
            gdtbMain.Columns["B7_TANTO02"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_TANTO03", typeof(int));
            gdtbMain.Columns["B7_TANTO03"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_TANTO04", typeof(int));
            gdtbMain.Columns["B7_TANTO04"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_TANTO05", typeof(int));
            gdtbMain.Columns["B7_TANTO05"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_TANTO06", typeof(int));
            gdtbMain.Columns["B7_TANTO06"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_TANTO07", typeof(int));
            gdtbMain.Columns["B7_TANTO07"].DefaultValue = 0;
            gdtbMain.Columns.Add("B7_TANTO08", typeof(int));
            gdtbMain.Columns["B7_TANTO08"].DefaultValue = 0;

            // B8 block, with the same column layout as B7, written by subMain_UpdateB8.
            gdtbMain.Columns.Add("B8_Count", typeof(int));
            gdtbMain.Columns["B8_Count"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_REG01", typeof(int));
            gdtbMain.Columns["B8_REG01"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_REG02", typeof(int));
            gdtbMain.Columns["B8_REG02"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_REG03", typeof(int));
            gdtbMain.Columns["B8_REG03"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_REG04", typeof(int));
            gdtbMain.Columns["B8_REG04"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_REG05", typeof(int));
            gdtbMain.Columns["B8_REG05"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_REG06", typeof(int));
            gdtbMain.Columns["B8_REG06"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_REG07", typeof(int));
            gdtbMain.Columns["B8_REG07"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_REG08", typeof(int));
            gdtbMain.Columns["B8_REG08"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_DATA01", typeof(int));
            gdtbMain.Columns["B8_DATA01"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_DATA02", typeof(int));
            gdtbMain.Columns["B8_DATA02"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_DATA03", typeof(int));
            gdtbMain.Columns["B8_DATA03"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_DATA04", typeof(int));
            gdtbMain.Columns["B8_DATA04"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_DATA05", typeof(int));
            gdtbMain.Columns["B8_DATA05"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_DATA06", typeof(int));
            gdtbMain.Columns["B8_DATA06"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_DATA07", typeof(int));
            gdtbMain.Columns["B8_DATA07"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_DATA08", typeof(int));
            gdtbMain.Columns["B8_DATA08"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_TANTO01", typeof(int));
            gdtbMain.Columns["B8_TANTO01"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_TANTO02", typeof(int));
            gdtbMain.Columns["B8_TANTO02"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_TANTO03", typeof(int));
            gdtbMain.Columns["B8_TANTO03"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_TANTO04", typeof(int));
            gdtbMain.Columns["B8_TANTO04"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_TANTO05", typeof(int));
            gdtbMain.Columns["B8_TANTO05"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_TANTO06", typeof(int));
            gdtbMain.Columns["B8_TANTO06"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_TANTO07", typeof(int));
            gdtbMain.Columns["B8_TANTO07"].DefaultValue = 0;
            gdtbMain.Columns.Add("B8_TANTO08", typeof(int));
            gdtbMain.Columns["B8_TANTO08"].DefaultValue = 0;


            // B9 block: a count and five slots of register, amount and staff.
            gdtbMain.Columns.Add("B9_Count", typeof(int));
            gdtbMain.Columns["B9_Count"].DefaultValue = 0;
            gdtbMain.Columns.Add("B9_REG01", typeof(int));
            gdtbMain.Columns["B9_REG01"].DefaultValue = 0;
            gdtbMain.Columns.Add("B9_REG02", typeof(int));
            gdtbMain.Columns["B9_REG02"].DefaultValue = 0;
            gdtbMain.Columns.Add("B9_REG03", typeof(int));
            gdtbMain.Columns["B9_REG03"].DefaultValue = 0;
            gdtbMain.Columns.Add("B9_REG04", typeof(int));
            gdtbMain.Columns["B9_REG04"].DefaultValue = 0;
            gdtbMain.Columns.Add("B9_REG05", typeof(int));
            gdtbMain.Columns["B9_REG05"].DefaultValue = 0;
            gdtbMain.Columns.Add("B9_DATA01", typeof(int));
            gdtbMain.Columns["B9_DATA01"].DefaultValue = 0;
            gdtbMain.Columns.Add("B9_DATA02", typeof(int));
            gdtbMain.Columns["B9_DATA02"].DefaultValue = 0;
            gdtbMain.Columns.Add("B9_DATA03", typeof(int));
            gdtbMain.Columns["B9_DATA03"].DefaultValue = 0;
            gdtbMain.Columns.Add("B9_DATA04", typeof(int));
            gdtbMain.Columns["B9_DATA04"].DefaultValue = 0;
            gdtbMain.Columns.Add("B9_DATA05", typeof(int));
            gdtbMain.Columns["B9_DATA05"].DefaultValue = 0;
            gdtbMain.Columns.Add("B9_TANTO01", typeof(int));
            gdtbMain.Columns["B9_TANTO01"].DefaultValue = 0;
            gdtbMain.Columns.Add("B9_TANTO02", typeof(int));
            gdtbMain.Columns["B9_TANTO02"].DefaultValue = 0;
            gdtbMain.Columns.Add("B9_TANTO03", typeof(int));
            gdtbMain.Columns["B9_TANTO03"].DefaultValue = 0;
            gdtbMain.Columns.Add("B9_TANTO04", typeof(int));
            gdtbMain.Columns["B9_TANTO04"].DefaultValue = 0;
            gdtbMain.Columns.Add("B9_TANTO05", typeof(int));
            gdtbMain.Columns["B9_TANTO05"].DefaultValue = 0;

            // [B10]免税額の課非明細
            gdtbMain.Columns.Add("B10_DATA01", typeof(int));
            // DATA01 and DATA02 receive DKUBN 1 and 2, DATA03 every other DKUBN, and DATATO the
            // sum of all three.
            gdtbMain.Columns["B10_DATA01"].DefaultValue = 0;
            gdtbMain.Columns.Add("B10_DATA02", typeof(int));
            gdtbMain.Columns["B10_DATA02"].DefaultValue = 0;
            gdtbMain.Columns.Add("B10_DATA03", typeof(int));
            gdtbMain.Columns["B10_DATA03"].DefaultValue = 0;
            gdtbMain.Columns.Add("B10_DATATO", typeof(int));
            gdtbMain.Columns["B10_DATATO"].DefaultValue = 0;
        }

        //Data作成
        private void subSub_B5DataTable_Set()
        {

            // gdtbSub_B5 is keyed by date, store, register and DKUBN, so subMain_UpdateB5 finds
            // and accumulates one row per combination. KOSU counts the entries and DATA sums their
            // amounts.
            gdtbSub_B5.Clear();

            // キー
            DataColumn[] Keys = new DataColumn[4];
            Keys[0] = gdtbSub_B5.Columns.Add("SDATE", typeof(int));
            Keys[1] = gdtbSub_B5.Columns.Add("TENPO", typeof(int));
            Keys[2] = gdtbSub_B5.Columns.Add("REGNO", typeof(int));
            Keys[3] = gdtbSub_B5.Columns.Add("DKUBN", typeof(int));
            gdtbSub_B5.Columns["SDATE"].DefaultValue = 0;
            gdtbSub_B5.Columns["TENPO"].DefaultValue = 0;
            gdtbSub_B5.Columns["REGNO"].DefaultValue = 0;
            gdtbSub_B5.Columns["DKUBN"].DefaultValue = 0;
            gdtbSub_B5.PrimaryKey = Keys;



            gdtbSub_B5.Columns.Add("KOSU", typeof(int));
            gdtbSub_B5.Columns["KOSU"].DefaultValue = 0;
            gdtbSub_B5.Columns.Add("DATA", typeof(int));
            gdtbSub_B5.Columns["DATA"].DefaultValue = 0;
        }

        //売上回収
        private void subSub_KaisyuDataTable_Set()
        {

            // gdtbSub_KAISYU has no primary key. Each collection entry is its own row, and
            // SubA1A2_KAISYU_Meisai_Syori thins the groups afterwards.
            gdtbSub_KAISYU.Clear();

            gdtbSub_KAISYU.Columns.Add("SDATE", typeof(int));
            gdtbSub_KAISYU.Columns.Add("TENPO", typeof(int));
            gdtbSub_KAISYU.Columns.Add("REGNO", typeof(int));
            gdtbSub_KAISYU.Columns.Add("UTIME", typeof(int));
            gdtbSub_KAISYU.Columns["SDATE"].DefaultValue = 0;
            gdtbSub_KAISYU.Columns["TENPO"].DefaultValue = 0;
            gdtbSub_KAISYU.Columns["REGNO"].DefaultValue = 0;
            gdtbSub_KAISYU.Columns["UTIME"].DefaultValue = 0;

            gdtbSub_KAISYU.Columns.Add("DATA", typeof(int));
            gdtbSub_KAISYU.Columns["DATA"].DefaultValue = 0;
        }

        //[B10]免税額の課非明細
        private void subNoTaxDataTable_Set()
        {

            // gdtbNoTax holds only the four key columns. A row's existence marks a slip that had a
            // DKUBN 82 line, and subMain_UpdateB10 tests for it with Rows.Find.
            gdtbNoTax.Clear();

            // キー
            DataColumn[] Keys = new DataColumn[4];
            Keys[0] = gdtbNoTax.Columns.Add("SDATE", typeof(int));
            Keys[1] = gdtbNoTax.Columns.Add("TENPO", typeof(int));
            Keys[2] = gdtbNoTax.Columns.Add("REGNO", typeof(int));
            Keys[3] = gdtbNoTax.Columns.Add("DENP", typeof(int));
            gdtbNoTax.Columns["SDATE"].DefaultValue = 0;
            gdtbNoTax.Columns["TENPO"].DefaultValue = 0;
            gdtbNoTax.Columns["REGNO"].DefaultValue = 0;
            gdtbNoTax.Columns["DENP"].DefaultValue = 0;
            gdtbNoTax.PrimaryKey = Keys;
        }

        // 取得データをdtbMainに変換
        private void subdtbData_To_dtbMain_Syori(int intType)
        {
            // Routes one fetched result set into gdtbMain. Type 1 is the monitor data, 2 the
            // department fetch and 3 the A410 fetch; any other value does nothing.
            int i;
            switch (intType)
            {
                case 1:
                    {
                        var gFrmモニター = gFrmモニター明細;
                        // Two passes over the same rows: the first registers every DKUBN 82 slip
                        // in gdtbNoTax, and the second aggregates. A single pass would miss the
                        // B10 amounts of lines that come before their slip's DKUBN 82 line in
                        // S_DATE, TENPO, UTIME, REGNO order.
                        var loopTo = gFrmモニター.gdtbOutTableT.Rows.Count - 1;
                        for (i = 0; i <= loopTo; i++)
                            sub免税Data_Get(gFrmモニター.gdtbOutTableT.Rows[i]);
                        var loopTo1 = gFrmモニター.gdtbOutTableT.Rows.Count - 1;
                        for (i = 0; i <= loopTo1; i++)
                            subモニターData_Syori(gFrmモニター.gdtbOutTableT.Rows[i]);
                        break;
                    }

                case 2:
                    {
                        var gFrm集計 = gFrm集計明細;
                        var loopTo2 = gFrm集計.gudtOutTable_1.Rows.Count - 1;
                        for (i = 0; i <= loopTo2; i++)
                            sub明細Data_Syori(gFrm集計.gudtOutTable_1.Rows[i]);
                        break;
                    }

                case 3:
                    {
                        var gFrm集計 = gFrm集計明細;
                        var loopTo3 = gFrm集計.gudtOutTable_1.Rows.Count - 1;
                        for (i = 0; i <= loopTo3; i++)
                            sub明細Data_Syori_A410(gFrm集計.gudtOutTable_1.Rows[i]);
                        break;
                    }
            }
        }

        /// <summary>
        /// Folds one monitor row into the tables, acting only for registers 1 and 2 and switching
        /// on KUBN. KUBN 1 and 2 feed the A1/A2 counters and, by DKUBN, customers (0), B9 (3), B1
        /// (4), B2 (5, 7), B3 (8) and B10 (1–20). KUBN 23 feeds B5, B6 or B7, and KUBN 24 feeds B8
        /// or B4. KUBN 25 and 27 record collections when the amount is positive. Other KUBN values
        /// are skipped.
        /// </summary>
        private void subモニターData_Syori(DataRow dROW)
        {
            int intKUBN, intDATA1, intDATA2, intDATA3, intDATA13, intSdate, intTenpo, intUtime;
            int intREGNO, intDKUBN;
            long lngTANTO;
            object[] Parm = new object[2];
            // All fields are converted up front, so a row missing one of these columns or holding
            // a non-numeric value throws even when its KUBN is ignored afterwards.
            intSdate = Conversions.ToInteger(dROW["S_DATE"]);
            intTenpo = Conversions.ToInteger(dROW["TENPO"]);
            intUtime = Conversions.ToInteger(dROW["UTIME"]);
            intREGNO = Conversions.ToInteger(dROW["REGNO"]);
            lngTANTO = Conversions.ToLong(dROW["TANTO"]);
            intKUBN = Conversions.ToInteger(dROW["KUBN"]);
            intDKUBN = Conversions.ToInteger(dROW["DKUBN"]);
            intDATA1 = Conversions.ToInteger(dROW["DATA1"]);
            intDATA2 = Conversions.ToInteger(dROW["DATA2"]);
            intDATA13 = Conversions.ToInteger(dROW["DATA13"]);
            intDATA3 = Conversions.ToInteger(dROW["DATA3"]);

            switch (intREGNO)
            {
                // レジ１，２の場合

                case 1:
                case 2:
                    {
                        switch (intKUBN)
                        {
                            case 1:
                            case 2:
                                {
                                    DataRow RowM;

                                    // 基本
                                    Parm[0] = intSdate;
                                    Parm[1] = intTenpo;
                                    RowM = gdtbMain.Rows.Find(Parm);
                                    // A row for a new date and store is created, updated and then
                                    // added. The DKUBN-specific updates below work on the added
                                    // row through the same reference.
                                    if (RowM == null)
                                    {
                                        RowM = gdtbMain.NewRow();
                                        RowM["SDATE"] = intSdate;
                                        RowM["TENPO"] = intTenpo;
                                        subMain_UpdateA1A2(intREGNO, intDKUBN, intDATA1, ref RowM);
                                        gdtbMain.Rows.Add(RowM);
                                    }
                                    else
                                    {
                                        subMain_UpdateA1A2(intREGNO, intDKUBN, intDATA1, ref RowM);
                                    }

                                    // Second switch: DKUBN-specific extras on top of the A1/A2
                                    // counter just updated. DKUBN 0 has no A1/A2 column, so it
                                    // only raises the customer count.
                                    switch (intDKUBN)
                                    {
                                        case 0:
                                            {
                                                // 客数
                                                subMain_UpdateA1A2_Kyaku(intREGNO, intDATA1, ref RowM);
                                                break;
                                            }

                                        case 3:
                                            {
                                                // DKUBN 3 lines have already been added to R_DKUBN03
                                                // above, so they count both there and in a B9 slot.
                                                subMain_UpdateB9(intREGNO, intDKUBN, intDATA1, lngTANTO, ref RowM);
                                                break;
                                            }

                                        case 4:
                                            {
                                                // DKUBN 4 lines likewise count both in R_DKUBN04 and
                                                // as a B1 slot entry.
                                                subMain_UpdateB1(intREGNO, lngTANTO, intDATA1, ref RowM);
                                                break;
                                            }

                                        case 5:
                                        case 7:
                                            {
                                                subMain_UpdateB2(intREGNO, intDKUBN, intDATA1, ref RowM);

                                                break;
                                            }

                                        case 8:
                                            {
                                                subMain_UpdateB3(intREGNO, intDATA1, ref RowM);
                                                break;
                                            }
                                    }


                                    // Third switch: for DKUBN 1–20 the line may also count toward
                                    // B10, which happens only if its slip is in gdtbNoTax. DKUBN
                                    // 3, 4, 5, 7 and 8 can thus feed their B block and B10 at the
                                    // same time.
                                    switch (intDKUBN)
                                    {
                                        // 免税額の課非明細

                                        case 1:
                                        case 2:
                                        case 3:
                                        case 4:
                                        case 5:
                                        case 6:
                                        case 7:
                                        case 8:
                                        case 9:
                                        case 10:
                                        case 11:
                                        case 12:
                                        case 13:
                                        case 14:
                                        case 15:
                                        case 16:
                                        case 17:
                                        case 18:
                                        case 19:
                                        case 20:
                                            {
                                                subMain_UpdateB10(dROW, ref RowM);
                                                break;
                                            }
                                    }

                                    break;
                                }

                            // KUBN 23: the main row is created even for DKUBN values that change
                            // nothing in it (0, or 3 and above, which only touch gdtbSub_B5), so
                            // the date and store still appear in gdtbMain.
                            case 23:
                                {
                                    DataRow RowM;

                                    Parm[0] = intSdate;
                                    Parm[1] = intTenpo;

                                    RowM = gdtbMain.Rows.Find(Parm);
                                    if (RowM == null)
                                    {
                                        RowM = gdtbMain.NewRow();
                                        RowM["SDATE"] = intSdate;
                                        RowM["TENPO"] = intTenpo;

                                        // DKUBN 3 and above goes to the side table keyed by DKUBN
                                        // rather than to a main-row column.
                                        if (intDKUBN >= 3)
                                            subMain_UpdateB5(intSdate, intTenpo, intREGNO, intDKUBN, intDATA1);
                                        if (intDKUBN == 1)
                                            subMain_UpdateB6(intDATA1, lngTANTO, ref RowM);
                                        if (intDKUBN == 2)
                                            subMain_UpdateB7(intREGNO, intDKUBN, intDATA1, lngTANTO, ref RowM);
                                        gdtbMain.Rows.Add(RowM);
                                    }
                                    else
                                    {
                                        if (intDKUBN >= 3)
                                            subMain_UpdateB5(intSdate, intTenpo, intREGNO, intDKUBN, intDATA1);
                                        if (intDKUBN == 1)
                                            subMain_UpdateB6(intDATA1, lngTANTO, ref RowM);
                                        if (intDKUBN == 2)
                                            subMain_UpdateB7(intREGNO, intDKUBN, intDATA1, lngTANTO, ref RowM);
                                    }
                                    break;
                                }

                            // KUBN 24: DKUBN 2 goes to the five-slot B8 block, and every other
                            // DKUBN to the seven-slot B4 block.
                            case 24:
                                {
                                    DataRow RowM;

                                    Parm[0] = intSdate;
                                    Parm[1] = intTenpo;

                                    RowM = gdtbMain.Rows.Find(Parm);
                                    if (RowM == null)
                                    {
                                        RowM = gdtbMain.NewRow();
                                        RowM["SDATE"] = intSdate;
                                        RowM["TENPO"] = intTenpo;
                                        if (intDKUBN == 2)
                                            subMain_UpdateB8(intREGNO, intDKUBN, intDATA1, lngTANTO, ref RowM);
                                        else
                                            subMain_UpdateB4(intREGNO, intDKUBN, intDATA1, lngTANTO, ref RowM);
                                        gdtbMain.Rows.Add(RowM);
                                    }
                                    else if (intDKUBN == 2)
                                        subMain_UpdateB8(intREGNO, intDKUBN, intDATA1, lngTANTO, ref RowM);
                                    else
                                        subMain_UpdateB4(intREGNO, intDKUBN, intDATA1, lngTANTO, ref RowM);
                                    break;
                                }

                            // KUBN 25 counts only when DKUBN is also 25 and DATA2 is positive;
                            // DATA13 is passed as the amount subtracted for KAISYU_A. A line with
                            // DATA2 of 0 or less creates no main row.
                            case 25:
                                {
                                    DataRow RowM;
                                    if (intDKUBN == 25)
                                    {
                                        if (intDATA2 > 0)
                                        {

                                            Parm[0] = intSdate;
                                            Parm[1] = intTenpo;

                                            RowM = gdtbMain.Rows.Find(Parm);
                                            if (RowM == null)
                                            {
                                                RowM = gdtbMain.NewRow();
                                                RowM["SDATE"] = intSdate;
                                                RowM["TENPO"] = intTenpo;
                                                // The register's KAISYU cells are replaced by this
                                                // entry's values rather than accumulated.
                                                subMain_UpdateA1A2_KAISYU(intSdate, intTenpo, intUtime, intREGNO, intDATA2, intDATA13, lngTANTO, ref RowM);
                                                gdtbMain.Rows.Add(RowM);
                                            }
                                            else
                                            {
                                                subMain_UpdateA1A2_KAISYU(intSdate, intTenpo, intUtime, intREGNO, intDATA2, intDATA13, lngTANTO, ref RowM);
                                            }
                                        }
                                    }
                                    break;
                                }

                            // KUBN 27 counts only with DKUBN 0 and a positive DATA3, which is
                            // passed as the amount with 0 as the deduction.
                            case 27:
                                {
                                    DataRow RowM;
                                    if (intDKUBN == 0)
                                    {
                                        if (intDATA3 > 0)
                                        {

                                            Parm[0] = intSdate;
                                            Parm[1] = intTenpo;

                                            RowM = gdtbMain.Rows.Find(Parm);
                                            if (RowM == null)
                                            {
                                                RowM = gdtbMain.NewRow();
                                                RowM["SDATE"] = intSdate;
                                                RowM["TENPO"] = intTenpo;
                                                // With 0 as the deduction, KAISYU_C becomes 0 and
                                                // KAISYU_A equals DATA3. For example, DATA3 12000
                                                // gives both KAISYU_A and KAISYU_B 12000.
                                                subMain_UpdateA1A2_KAISYU(intSdate, intTenpo, intUtime, intREGNO, intDATA3, 0, lngTANTO, ref RowM);
                                                gdtbMain.Rows.Add(RowM);
                                            }
                                            else
                                            {
                                                subMain_UpdateA1A2_KAISYU(intSdate, intTenpo, intUtime, intREGNO, intDATA3, 0, lngTANTO, ref RowM);
                                            }
                                        }
                                    }
                                    break;
                                }

                            case 61:
                                {
                                    break;
                                }
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Folds one row of the department fetch into the main row for its date and store. Every
        /// row goes through subMain_UpdateA1A2A5_Bumon, and rows for 9914 and 9915 also go to the
        /// A4 KISETU slots, so their sales count both in R_9764 and in A4.
        /// </summary>
        private void sub明細Data_Syori(DataRow dRow)
        {

            int intURKEIS, intBUMON, intKOSU, intKISETU, intSDATE, intTENPO, intREGNO;
            object[] Parm = new object[2];
            intSDATE = Conversions.ToInteger(dRow["GDATE"]);
            intTENPO = Conversions.ToInteger(dRow["GTENPO"]);
            intREGNO = Conversions.ToInteger(dRow["GREGNO"]);
            intBUMON = Conversions.ToInteger(dRow["GBUMON"]);
            intKISETU = Conversions.ToInteger(dRow["GKISETU"]);
            intKOSU = Conversions.ToInteger(dRow["URIALL_KOSU"]);
            intURKEIS = Conversions.ToInteger(dRow["URIALL_URKEIS"]);
            Parm[0] = intSDATE;
            Parm[1] = intTENPO;
            DataRow RowM = gdtbMain.Rows.Find(Parm);
            if (RowM == null)
            {
                RowM = gdtbMain.NewRow();
                RowM["SDATE"] = intSDATE;
                RowM["TENPO"] = intTENPO;
                gdtbMain.Rows.Add(RowM);
            }
            // The department update runs for every row; its own switch decides whether anything
            // changes.
            subMain_UpdateA1A2A5_Bumon(intREGNO, intBUMON, intKOSU, intURKEIS, ref RowM);
            switch (intBUMON)
            {
                case 9914:
                case 9915:
                    subMain_UpdateA4(intBUMON, intKISETU, intKOSU, intURKEIS, ref RowM);
                    break;
            }
        }

        /// <summary>
        /// Registers the slip of each DKUBN 82 monitor row in gdtbNoTax, once per date, store,
        /// register and slip number. A repeated DKUBN 82 row for the same slip adds nothing, and
        /// rows with other DKUBN values are ignored.
        /// </summary>
        private void sub免税Data_Get(DataRow dROW)
        {

            int intSdate, intTenpo, intREGNO, intDENP;
            object[] Parm = new object[4];
            // 82 is the only DKUBN that registers a slip. The cell is converted to an integer
            // before the comparison.
            if (Conversions.ToInteger(dROW["DKUBN"]) == 82)
            {
                intSdate = Conversions.ToInteger(dROW["S_DATE"]);
                intTenpo = Conversions.ToInteger(dROW["TENPO"]);
                intREGNO = Conversions.ToInteger(dROW["REGNO"]);
                intDENP = Conversions.ToInteger(dROW["DENP"]);
                Parm[0] = intSdate;
                Parm[1] = intTenpo;
                Parm[2] = intREGNO;
                Parm[3] = intDENP;
                DataRow dRow = gdtbNoTax.Rows.Find(Parm);
                if (dRow is null)
                {
                    dRow = gdtbNoTax.NewRow();
                    dRow["SDATE"] = Conversions.ToInteger(dROW["S_DATE"]);
                    dRow["TENPO"] = Conversions.ToInteger(dROW["TENPO"]);
                    dRow["REGNO"] = Conversions.ToInteger(dROW["REGNO"]);
                    dRow["DENP"] = Conversions.ToInteger(dROW["DENP"]);
                    gdtbNoTax.Rows.Add(dRow);
                }
            }
        }

        //================================================================================
        //   関　数　名：Fncデーター取得実行
        //
        //   機　　　能：帳票用データを取得・集計する
        //================================================================================
        private bool Fncデーター取得実行()
        {
            // Runs the whole aggregation for one output request. It returns false when the user
            // cancels a fetch or when nothing was found. The steps are: read the options and
            // dates, clear the four tables, run the monitor, department and A410 fetches as modal
            // forms (each only while no earlier step failed), sort gdtbMain and gdtbSub_B5, thin
            // gdtbSub_KAISYU, and check the row count.
            bool Fncデーター取得実行 = default;

            // 戻値初期化
            Fncデーター取得実行 = true;

            // ソート用文字列
            string strSort1 = "SDATE, TENPO ";

            DataTable dTable;
            DataTable dTable1;
            DataView dView;
            DataView dView2;
            mFrmプリント範囲 gFrmPO = gFrmプリント範囲;

            // Progress bar: element 0 is set to 5, and element 1 advances through 1–5 as steps
            // finish before it is reset to 0 at the end.
            gFrmPO.CntFP.mcntFPintPbar[0] = 5;
            gFrmPO.CntFP.mcntFPintPbar[1] = 1;
            gFrmPO.CntFP.cntsubFP_Disp(6);
            var gobj = gobjCommDB;
            // Message 37 is shown in the function-key message area if the lookup succeeds.
            if (gobj.FncGET_MSG(37, 37) == true)
                gFrmプリント範囲.CntFP.mcntFPstrMsg = gobj.mstrMsg_1;
            gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
            gobj = null;

            // Rbn, Cbox Check で設定
            SubRBox_CBox_Set();

            // 日付設定
            gintDateS = Conversions.ToInteger(Strings.Replace(gFrmPO.txt日付From.Text, "/", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));
            // The date range comes from the two date texts with every "/" removed and the
            // remaining text converted to an integer. A text that is not numeric after removal
            // throws here. The option flags were refreshed from the screen controls just before.
            gintDateE = Conversions.ToInteger(Strings.Replace(gFrmPO.txt日付To.Text, "/", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary));

            // All four work tables are emptied; rows go, while columns and keys stay. A second run
            // in the same session therefore starts from zero.
            gdtbMain.Clear();
            gdtbSub_B5.Clear();
            gdtbSub_KAISYU.Clear();
            gdtbNoTax.Clear();

            // The flag was just set true, so the monitor fetch always runs; each later block runs
            // only while no earlier step failed.
            if (Fncデーター取得実行)
            {

                gFrmPO.CntFP.mcntFPintPbar[1] = 2;
                gFrmPO.CntFP.cntsubFP_Disp(6);
                var gFrmモニター = gFrmモニター明細;
                // The parameters are written into gFrmモニター明細 first. After ShowDialog returns,
                // gblnCancel and gdtbOutTableT are read from it.
                subモニター明細_共通項目作成();

                gFrmモニター.ShowDialog();


                // 取消
                if (gFrmモニター.gblnCancel == true)
                {
                    Fncデーター取得実行 = false;
                }
                else
                {

                    var dView1 = gFrmモニター.gdtbOutTableT.DefaultView;

                    dTable = gFrmモニター.gdtbOutTableT.Clone();

                    // This order matters. The collection update overwrites the main row, so the
                    // latest time per register wins. The table is rebuilt through a clone because
                    // a view sort does not reorder the table itself.
                    dView1.Sort = " S_DATE , TENPO , UTIME , REGNO ";

                    foreach (DataRowView Row in dView1)
                        dTable.ImportRow(Row.Row);
                    // The old table is emptied, and the monitor form's reference is pointed at the
                    // sorted copy, which case 1 of subdtbData_To_dtbMain_Syori then reads.
                    gFrmモニター.gdtbOutTableT.Clear();
                    gFrmモニター.gdtbOutTableT = dTable;

                    subdtbData_To_dtbMain_Syori(1);
                }
            }
            if (Fncデーター取得実行)
            {
                gFrmPO.CntFP.mcntFPintPbar[1] = 3;
                gFrmPO.CntFP.cntsubFP_Disp(6);
                var gFrm集計 = gFrm集計明細;
                sub集計明細_共通項目作成();
                // The department fetch uses gFrm集計明細. sub集計明細_共通項目作成 resets its parameters with
                // subPara_new before setting them.
                gFrm集計.ShowDialog();
                // 取消
                if (gFrm集計.gblnCancel == true)
                {
                    Fncデーター取得実行 = false;
                }
                else
                {
                    subdtbData_To_dtbMain_Syori(2);
                }
            }

            if (Fncデーター取得実行)
            {
                // The A410 fetch reuses the same gFrm集計明細 instance, so its parameters are reset
                // again and gudtOutTable_1 is read after this second dialog. The progress value
                // stays at 3 for both department fetches.
                gFrmPO.CntFP.mcntFPintPbar[1] = 3;
                gFrmPO.CntFP.cntsubFP_Disp(6);
                var gFrm集計 = gFrm集計明細;
                sub集計明細_共通項目作成_A410();
                gFrm集計.ShowDialog();
                // 取消
                if (gFrm集計.gblnCancel == true)
                {
                    Fncデーター取得実行 = false;
                }
                else
                {
                    subdtbData_To_dtbMain_Syori(3);
                }
            }
            if (Fncデーター取得実行)
            {

                gFrmPO.CntFP.mcntFPintPbar[1] = 4;
                gFrmPO.CntFP.cntsubFP_Disp(6);


                // gdtbMain is sorted by SDATE, TENPO and rebuilt. DataTable.Clone copies the
                // schema including the primary key, so Find still works on the new table.
                dView = gdtbMain.DefaultView;

                dTable1 = gdtbMain.Clone();

                dView.Sort = strSort1;

                foreach (DataRowView Row in dView)
                    dTable1.ImportRow(Row.Row);
                gdtbMain.Clear();
                gdtbMain = dTable1;


                // gdtbSub_B5 is rebuilt the same way, in the order of its four key columns.
                dView2 = gdtbSub_B5.DefaultView;

                dTable = gdtbSub_B5.Clone();

                dView2.Sort = "SDATE, TENPO, REGNO, DKUBN ";

                foreach (DataRowView Row in dView2)
                    dTable.ImportRow(Row.Row);
                gdtbSub_B5.Clear();

                gdtbSub_B5 = dTable;
                // Collection details are thinned and re-sorted last, after every fetch has added
                // its rows.
                SubA1A2_KAISYU_Meisai_Syori();
            }
            if (Fncデーター取得実行)
            {
                gFrmPO.CntFP.mcntFPintPbar[1] = 5;
                gFrmPO.CntFP.cntsubFP_Disp(6);
                // Zero rows means no data for the range. Message 15 is shown, focus moves to the
                // store-from field when it is enabled and otherwise to the date-from field, and
                // the run returns false.
                mdecRec_Cnt = gdtbMain.Rows.Count;
                if (mdecRec_Cnt == 0)
                {
                    gobj = gobjCommDB;
                    if (gobj.FncGET_MSG(15, 15) == true)
                        Microsoft.VisualBasic.Interaction.MsgBox(gobj.mstrMsg_1);
                    gobj = null;
                    // ｴﾗｰ処処理
                    if (gFrmPO.txt店舗From.Enabled == true)
                    {
                        gFrmPO.txt店舗From.Focus();
                    }
                    else
                    {
                        gFrmPO.txt日付From.Focus();
                    }
                    Fncデーター取得実行 = false;
                }
            }
            // Progress and message area are reset on both success and failure.
            gFrmPO.CntFP.mcntFPintPbar[1] = 0;
            gFrmPO.CntFP.cntsubFP_Disp(6);
            gFrmPO.CntFP.mcntFPstrMsg = "";
            gFrmPO.CntFP.cntsubFP_Disp(5);
            gFrmPO = null;

            return Fncデーター取得実行;
        }

        /// <summary>
        /// Clears all option values, then reads at most one selection per radio group. Checkbox
        /// groups keep every ticked box.
        /// </summary>
        private void SubRBox_CBox_Set()
        {
            // Every value is reset first, so a group whose definition flag is not 1 reports 0 or
            // false rather than a value left from an earlier run.
            gintRbn1_Type = 0;
            gintRbn2_Type = 0;
            gintRbn3_Type = 0;
            gblnChk1_Flag1 = false;
            gblnChk1_Flag2 = false;
            gblnChk1_Flag3 = false;
            gblnChk1_Flag4 = false;
            gblnChk1_Flag5 = false;
            gblnChk1_Flag6 = false;
            gblnChk1_Flag7 = false;
            gblnChk1_Flag8 = false;
            gblnChk2_Flag1 = false;
            gblnChk2_Flag2 = false;
            gblnChk2_Flag3 = false;
            gblnChk2_Flag4 = false;
            gblnChk2_Flag5 = false;
            gblnChk2_Flag6 = false;
            gblnChk2_Flag7 = false;
            gblnChk2_Flag8 = false;

            mFrmプリント範囲 MFrmQQ = gFrmプリント範囲;

            // A radio group is read only when its definition flag is 1. Buttons are tested from 1
            // to 8, and the first checked one gives the type. With the default definition every
            // group flag is 0, so every type stays 0.
            if (MFrmQQ.gudtラジオボックス項目Data[1].mintFlag == 1)
            {
                if (MFrmQQ.rbn1_1.Checked == true)
                {
                    gintRbn1_Type = 1;
                }
                else if (MFrmQQ.rbn1_2.Checked == true)
                {
                    gintRbn1_Type = 2;
                }
                else if (MFrmQQ.rbn1_3.Checked == true)
                {
                    gintRbn1_Type = 3;
                }
                else if (MFrmQQ.rbn1_4.Checked == true)
                {
                    gintRbn1_Type = 4;
                }
                else if (MFrmQQ.rbn1_5.Checked == true)
                {
                    gintRbn1_Type = 5;
                }
                else if (MFrmQQ.rbn1_6.Checked == true)
                {
                    gintRbn1_Type = 6;
                }
                else if (MFrmQQ.rbn1_7.Checked == true)
                {
                    gintRbn1_Type = 7;
                }
                else if (MFrmQQ.rbn1_8.Checked == true)
                {
                    gintRbn1_Type = 8;
                }
            }

            if (MFrmQQ.gudtラジオボックス項目Data[2].mintFlag == 1)
            {
                if (MFrmQQ.rbn2_1.Checked == true)
                {
                    gintRbn2_Type = 1;
                }
                else if (MFrmQQ.rbn2_2.Checked == true)
                {
                    gintRbn2_Type = 2;
                }
                else if (MFrmQQ.rbn2_3.Checked == true)
                {
                    gintRbn2_Type = 3;
                }
                else if (MFrmQQ.rbn2_4.Checked == true)
                {
                    gintRbn2_Type = 4;
                }
                else if (MFrmQQ.rbn2_5.Checked == true)
                {
                    gintRbn2_Type = 5;
                }
                else if (MFrmQQ.rbn2_6.Checked == true)
                {
                    gintRbn2_Type = 6;
                }
                else if (MFrmQQ.rbn2_7.Checked == true)
                {
                    gintRbn2_Type = 7;
                }
                else if (MFrmQQ.rbn2_8.Checked == true)
                {
                    gintRbn2_Type = 8;
                }
            }

            if (MFrmQQ.gudtラジオボックス項目Data[3].mintFlag == 1)
            {
                if (MFrmQQ.rbn3_1.Checked == true)
                {
                    gintRbn3_Type = 1;
                }
                else if (MFrmQQ.rbn3_2.Checked == true)
                {
                    gintRbn3_Type = 2;
                }
                else if (MFrmQQ.rbn3_3.Checked == true)
                {
                    gintRbn3_Type = 3;
                }
                else if (MFrmQQ.rbn3_4.Checked == true)
                {
                    gintRbn3_Type = 4;
                }
                else if (MFrmQQ.rbn3_5.Checked == true)
                {
                    gintRbn3_Type = 5;
                }
                else if (MFrmQQ.rbn3_6.Checked == true)
                {
                    gintRbn3_Type = 6;
                }
                else if (MFrmQQ.rbn3_7.Checked == true)
                {
                    gintRbn3_Type = 7;
                }
                else if (MFrmQQ.rbn3_8.Checked == true)
                {
                    gintRbn3_Type = 8;
                }
            }

            // Check groups follow the same flag rule, but each box is tested on its own, so
            // several flags can be true at once.
            if (MFrmQQ.gudtチェックボックス項目Data[1].mintFlag == 1)
            {
                if (MFrmQQ.chk1_1.Checked == true)
                {
                    gblnChk1_Flag1 = true;
                }
                if (MFrmQQ.chk1_2.Checked == true)
                {
                    gblnChk1_Flag2 = true;
                }
                if (MFrmQQ.chk1_3.Checked == true)
                {
                    gblnChk1_Flag3 = true;
                }
                if (MFrmQQ.chk1_4.Checked == true)
                {
                    gblnChk1_Flag4 = true;
                }
                if (MFrmQQ.chk1_5.Checked == true)
                {
                    gblnChk1_Flag5 = true;
                }
                if (MFrmQQ.chk1_6.Checked == true)
                {
                    gblnChk1_Flag6 = true;
                }
                if (MFrmQQ.chk1_7.Checked == true)
                {
                    gblnChk1_Flag7 = true;
                }
                if (MFrmQQ.chk1_8.Checked == true)
                {
                    gblnChk1_Flag8 = true;
                }
            }

            if (MFrmQQ.gudtチェックボックス項目Data[2].mintFlag == 1)
            {
                if (MFrmQQ.chk2_1.Checked == true)
                {
                    gblnChk2_Flag1 = true;
                }
                if (MFrmQQ.chk2_2.Checked == true)
                {
                    gblnChk2_Flag2 = true;
                }
                if (MFrmQQ.chk2_3.Checked == true)
                {
                    gblnChk2_Flag3 = true;
                }
                if (MFrmQQ.chk2_4.Checked == true)
                {
                    gblnChk2_Flag4 = true;
                }
                if (MFrmQQ.chk2_5.Checked == true)
                {
                    gblnChk2_Flag5 = true;
                }
                if (MFrmQQ.chk2_6.Checked == true)
                {
                    gblnChk2_Flag6 = true;
                }
                if (MFrmQQ.chk2_7.Checked == true)
                {
                    gblnChk2_Flag7 = true;
                }
                if (MFrmQQ.chk2_8.Checked == true)
                {
                    gblnChk2_Flag8 = true;
                }
            }

            MFrmQQ = null;
        }
        //================================================================================
        //   関　数　名：gFrmプリント範囲_Out()
        //
        //   機　　　能：実行ボタンが押された時の処理
        //
        //   引　　　数：押されたファンクション番号
        //
        //   戻　・　備：なし
        //================================================================================

        // プリント範囲側からのアウトサイン

        private void gFrmプリント範囲_Out(int e)
        {
            // Handles function key e from the print-range form. The message area is cleared first.
            // 設定 opens the settings form, and 終了 stores the staff number and closes both forms.
            // The three output keys check conditions, aggregate, and then show mFrmRptPrint with
            // gintPrintType 1, 2, or 3 (3 only after the PDF file step succeeds). Other key
            // numbers do nothing.
            mFrmRptPrint FrmRPT = new mFrmRptPrint();
            int intSts;
            mFrmプリント範囲 MFrmQQ = gFrmプリント範囲;

            // メッセージエリアクリア
            MFrmQQ.CntFP.mcntFPintPbar[1] = 0;
            MFrmQQ.CntFP.cntsubFP_Disp(6);
            MFrmQQ.CntFP.mcntFPstrMsg = "";
            MFrmQQ.CntFP.cntsubFP_Disp(5);

            switch (e)
            {
                // 設定
                case C_F設定:
                    {
                        // The settings form is modal and disposed straight after it closes; the
                        // function-key area is then redrawn with mode 1.
                        var FrmH = new FrmH2166MT_設定();

                        FrmH.ShowDialog();
                        FrmH.Dispose();
                        FrmH = null;
                        MFrmQQ.CntFP.cntsubFP_Disp(1);
                        break;
                    }
                // 終了
                case C_F終了:
                    {
                        // The staff number held by the print-range form is copied back first, so
                        // FormClosed writes the current value to the settings object.
                        glngIni担当者 = MFrmQQ.glngIni担当者;
                        // Closing the print-range form ends its ShowDialog in Shown, and Close on
                        // the next line closes the host.
                        MFrmQQ.Close();
                        Close();
                        break;
                    }
                // 印刷
                // 実行条件チェック

                case C_F印刷:
                    {
                        // Output starts only when the screen passes fnc実行条件チェック and aggregation
                        // returns true. A cancel or an empty result skips the report.
                        if (fnc実行条件チェック() == true)
                        {
                            // 集計処理
                            if (Fncデーター取得実行() == true)
                            {
                                // gintPrintType is set to 1 before the report form opens. The
                                // mFrmRptPrint created at the top of this handler is disposed
                                // after its dialog.
                                gintPrintType = 1;
                                FrmRPT.ShowDialog();
                                FrmRPT.Dispose();
                                FrmRPT = null;
                            }
                        }

                        break;
                    }
                // 即印刷
                case C_F即印刷:
                    {
                        if (fnc実行条件チェック() == true)
                        {
                            // 集計処理
                            if (Fncデーター取得実行() == true)
                            {
                                // Messages 24 and 25 are shown before and after the report form.
                                // Refresh repaints the area at once because the modal report runs
                                // in between.
                                var gobj = gobjCommDB;
                                if (gobj.FncGET_MSG(24, 24) == true)
                                    gFrmプリント範囲.CntFP.mcntFPstrMsg = gobj.mstrMsg_1;
                                gobj = null;
                                gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
                                gFrmプリント範囲.CntFP.Refresh();
                                gintPrintType = 2;

                                FrmRPT.ShowDialog();
                                FrmRPT.Dispose();
                                FrmRPT = null;
                                gobj = gobjCommDB;
                                if (gobj.FncGET_MSG(25, 25) == true)
                                    gFrmプリント範囲.CntFP.mcntFPstrMsg = gobj.mstrMsg_1;
                                gobj = null;
                                gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
                                gFrmプリント範囲.CntFP.Refresh();
                            }
                        }

                        break;
                    }
                // ＰＤＦ
                // 実行条件チェック

                case C_FＰＤＦ:
                    {
                        // PDF: message 28 is shown, then subPDFFile_Out asks for the file. Cancel,
                        // a missing folder and errors show their own message inside that method.
                        if (fnc実行条件チェック() == true)
                        {
                            // 集計処理
                            if (Fncデーター取得実行() == true)
                            {
                                var gobj = gobjCommDB;
                                if (gobj.FncGET_MSG(28, 28) == true)
                                    gFrmプリント範囲.CntFP.mcntFPstrMsg = gobj.mstrMsg_1;
                                gobj = null;
                                gFrmプリント範囲.CntFP.cntsubFP_Disp(5);

                                // ＰＤＦファイル出力
                                intSts = subPDFFile_Out();
                                // Only status 0 goes on to the report form with gintPrintType 3.
                                if (intSts == 0)
                                {
                                    gintPrintType = 3;
                                    FrmRPT.ShowDialog();
                                    FrmRPT.Dispose();
                                    FrmRPT = null;
                                }
                            }
                            else
                            {
                                // Aggregation returned false, so the message area is cleared and
                                // redrawn.
                                var gobj = gobjCommDB;
                                MFrmQQ.CntFP.mcntFPstrMsg = "";
                                gobj = null;
                                MFrmQQ.CntFP.cntsubFP_Disp(5);
                            }
                        }

                        break;
                    }
            }

            MFrmQQ = null;
            e = 0;
        }

        //================================================================================
        //   部　品　名：実行条件チェック
        //
        //   関　数　名：fnc実行条件チェック
        //
        //   機　　　能：実行条件をチェック
        //
        //   引　　　数：なし
        //
        //   戻　・　備：True－実行可、False－実行不可
        //================================================================================
        private bool fnc実行条件チェック()
        {
            // Returns false with message 17 when the print-range form reports an input error
            // (mblnERR_On), or when neither of the first two boxes of check group 1 is ticked;
            // otherwise it returns true. The boxes are read from the controls, whatever that
            // group's definition flag is. With the default definition these boxes are 個別店舗 and
            // 店舗合計.
            bool fnc実行条件チェック = default;
            bool st = default;
            mFrmプリント範囲 MFrmQQ = gFrmプリント範囲;

            st = true;

            if (MFrmQQ.mblnERR_On == true)
            {
                var gobj = gobjCommDB;
                if (gobj.FncGET_MSG(17, 17) == true)
                    gFrmプリント範囲.CntFP.mcntFPstrMsg = gobj.mstrMsg_1;
                gobj = null;
                MFrmQQ.CntFP.cntsubFP_Disp(5);
                st = false;
                return st;
            }

            // & on bools evaluates both sides and gives the same result as &&.
            if (MFrmQQ.chk1_1.Checked == false & MFrmQQ.chk1_2.Checked == false)
            {
                var gobj = gobjCommDB;
                if (gobj.FncGET_MSG(17, 17) == true)
                    gFrmプリント範囲.CntFP.mcntFPstrMsg = gobj.mstrMsg_1;
                gobj = null;
                MFrmQQ.CntFP.cntsubFP_Disp(5);
                st = false;
                return st;
            }

            fnc実行条件チェック = st;

            MFrmQQ = null;

            return fnc実行条件チェック;
        }

        //================================================================================
        //   部　品　名：モニター明細条件作成
        //
        //   関　数　名：subモニター明細_共通項目作成
        //
        //   機　　　能：モニター画面で判断する条件を作成する
        //
        //   引　　　数：なし
        //
        //   戻　・　備：なし
        //--------------------------------------------------------------------------------
        //   作　成　日：2012/09/29
        //================================================================================
        private void subモニター明細_共通項目作成()
        {
            // Prepares gFrmモニター明細 for the monitor fetch: parameters reset, table 34, type 2166 and
            // the listed gPara取得T flags, then the store filter and the date range. gPara基本[3]
            // carries the store condition and gPara基本[1] the date condition.
            var gFrm = gFrmモニター明細;

            // 初期化
            gFrm.subPara_new();

            gFrm.gintBaraType = C_基本;
            gFrm.gintTABLE = 34;
            gFrm.gblnGeT明細 = false;            // モニターから情報を取得
            gFrm.gblnGet合計 = true;
            gFrm.gblnFrmDisp = true;              // プロセス画面の表示・非表示

            gFrm.gintURTZT_Type = 2166;

            // The listed gPara取得T entries are switched on after the reset; the order of these
            // assignments has no effect.
            gFrm.gPara取得T[2].blnGetFlag = true;
            gFrm.gPara取得T[3].blnGetFlag = true;
            gFrm.gPara取得T[4].blnGetFlag = true;
            gFrm.gPara取得T[5].blnGetFlag = true;
            gFrm.gPara取得T[6].blnGetFlag = true;
            gFrm.gPara取得T[9].blnGetFlag = true;
            gFrm.gPara取得T[10].blnGetFlag = true;
            gFrm.gPara取得T[11].blnGetFlag = true;
            gFrm.gPara取得T[13].blnGetFlag = true;
            gFrm.gPara取得T[15].blnGetFlag = true;
            gFrm.gPara取得T[16].blnGetFlag = true;
            gFrm.gPara取得T[27].blnGetFlag = true;
            gFrm.gPara取得T[17].blnGetFlag = true;

            // 店舗項目取得
            if (gudt項目Data[C_店舗].mintFlag == mFrmプリント範囲.C_店舗自由選択1 | gudt項目Data[C_店舗].mintFlag == mFrmプリント範囲.C_店舗自由選択2)
            {
                // Store filter, three cases. Free selection passes the picked store codes as a
                // list. Flag 1 with 99999 uses the screen range, and drops the condition for 0 to
                // 99999 or more. Flag 1 with any other processing store fixes From and To to that
                // store. For example, a screen range of 100–250 sets From 100 and To 250.
                sub店舗_範囲_To_集計_M();
            }
            else if (gudt項目Data[C_店舗].mintFlag == 1)
            {
                if (gintIni処理店舗 == 99999)
                {
                    var gFrmPO = gFrmプリント範囲;
                    // Both texts are converted with ToLong, so an empty or non-numeric store field
                    // throws here.
                    if (Conversions.ToLong(gFrmPO.txt店舗From.Text) == 0L & Conversions.ToLong(gFrmPO.txt店舗To.Text) >= 99999L)
                    {
                        // A range of 0 to at least 99999 is treated as no store condition at all.
                        gFrm.gPara基本[3].blnWhereFlag = false;
                    }
                    else
                    {
                        gFrm.gPara基本[3].blnWhereFlag = true;
                        gFrm.gPara基本[3].lngFrom = Conversions.ToLong(gFrmPO.txt店舗From.Text);
                        gFrm.gPara基本[3].lngTo = Conversions.ToLong(gFrmPO.txt店舗To.Text);
                    }
                    gFrmPO = null;
                }
                else
                {
                    // A fixed processing store overrides whatever the screen shows.
                    gFrm.gPara基本[3].blnWhereFlag = true;
                    gFrm.gPara基本[3].lngFrom = gintIni処理店舗;
                    gFrm.gPara基本[3].lngTo = gintIni処理店舗;
                }
            }

            // 日付項目取得
            gFrm.gPara基本[1].blnWhereFlag = true;
            // gintDateS and gintDateE were set from the screen in Fncデーター取得実行 just before this
            // method runs.
            gFrm.gPara基本[1].lngFrom = gintDateS;
            gFrm.gPara基本[1].lngTo = gintDateE;

            gFrm = null;
        }

        /// <summary>
        /// Builds the store list for the monitor fetch from the store picker. Each entry with
        /// blnTSEL set has its intCd appended, and mintTENPO_Free_MAX is kept equal to the list
        /// length. For example, entries 0–3 with entries 1 and 3 selected give a two-element list.
        /// With nothing selected the list is empty, but the store condition stays on.
        /// </summary>
        private void sub店舗_範囲_To_集計_M()
        {
            int i, intIDX, intTENPO_Max;
            var gFrm = gFrmモニター明細;
            intTENPO_Max = gFrmプリント範囲.gFrm店舗選択.mintTenpo_Max;
            intIDX = -1;

            // The condition is switched on before the list is built, so it remains on even when no
            // store is selected.
            gFrm.gPara基本[3].blnWhereFlag = true;

            gFrm.mudtTENPO_SET = new int[0];
            gFrm.mintTENPO_Free_MAX = 0;
            gFrm.mblnTenpoFree = true;
            var loopTo = intTENPO_Max - 1;
            for (i = 0; i <= loopTo; i++)
            {
                if (gFrmプリント範囲.gFrm店舗選択.mudtTENPO_SET[i].blnTSEL)
                {
                    intIDX = intIDX + 1;
                    gFrm.mintTENPO_Free_MAX = intIDX + 1;
                    // Utils.CopyArray copies the existing elements into the array that is one
                    // element longer, which works like ReDim Preserve.
                    gFrm.mudtTENPO_SET = (int[])Utils.CopyArray(gFrm.mudtTENPO_SET, new int[intIDX + 1]);
                    gFrm.mudtTENPO_SET[intIDX] = gFrmプリント範囲.gFrm店舗選択.mudtTENPO_SET[i].intCd;
                }
            }

            gFrm = null;
        }

        /// <summary>
        /// Prepares gFrm集計明細 for the department fetch. It groups by gPara基本 indexes 1, 3, 20, 6 and
        /// 29 in that order, requests the listed columns, adds an index hint and applies the same
        /// store rule as the monitor builder. Departments are restricted to 9914, 9915 and 9903,
        /// the codes that subMain_UpdateA1A2A5_Bumon and subMain_UpdateA4 act on.
        /// </summary>
        private void sub集計明細_共通項目作成()
        {
            var gFrm = gFrm集計明細;

            // 初期化
            gFrm.subPara_new();

            gFrm.gintDataTableNo = 1;
            gFrm.gintBaraType = C_基本;
            gFrm.gblnFrmDisp = true;

            // グループ項目
            gFrm.gPara基本[1].intGroup = 0;
            // Group positions 0–4 follow the order of these assignments; index 1 is the date
            // condition and index 3 the store condition set below.
            gFrm.gPara基本[3].intGroup = 1;
            gFrm.gPara基本[20].intGroup = 2;
            gFrm.gPara基本[6].intGroup = 3;
            gFrm.gPara基本[29].intGroup = 4;

            gFrm.gPara取得[51].blnGetFlag = true;

            gFrm.gPara明細[1].blnGetFlag = true;
            gFrm.gPara明細[12].blnGetFlag = true;

            // ヒント句をつけてSQL作る
            gFrm.gParaヒント[4].strHinto = " /*+ INDEX(urtzT urtzT_idx_1) */ ";

            // 範囲指定で取得
            if (gudt項目Data[C_店舗].mintFlag == mFrmプリント範囲.C_店舗自由選択1 | gudt項目Data[C_店舗].mintFlag == mFrmプリント範囲.C_店舗自由選択2)
            {
                sub店舗_範囲_To_集計();
            }
            else if (gudt項目Data[C_店舗].mintFlag == 1)
            {
                if (gintIni処理店舗 == 99999)
                {
                    var mFrmQQ = gFrmプリント範囲;
                    if (Conversions.ToLong(mFrmQQ.txt店舗From.Text) == 0L & Conversions.ToLong(mFrmQQ.txt店舗To.Text) >= 99999L)
                    {
                        gFrm.gPara基本[3].blnWhereFlag = false;
                    }
                    else
                    {
                        gFrm.gPara基本[3].blnWhereFlag = true;
                        gFrm.gPara基本[3].lngFrom = Conversions.ToLong(mFrmQQ.txt店舗From.Text);
                        gFrm.gPara基本[3].lngTo = Conversions.ToLong(mFrmQQ.txt店舗To.Text);
                    }
                    mFrmQQ = null;
                }
                else
                {
                    gFrm.gPara基本[3].blnWhereFlag = true;
                    gFrm.gPara基本[3].lngFrom = gintIni処理店舗;
                    gFrm.gPara基本[3].lngTo = gintIni処理店舗;
                }
            }

            // 日付項目作成
            gFrm.gPara基本[1].blnWhereFlag = true;
            gFrm.gPara基本[1].lngFrom = gintDateS;
            gFrm.gPara基本[1].lngTo = gintDateE;

            // 部門項目作成

            gFrm.gPara基本[6].blnWhereFlag = true;

            // Department free mode: mintBUMON_Free_MAX is set to 3, the length of the array filled
            // below.
            gFrm.mblnBumonFree = true;
            gFrm.mintBUMON_Free_MAX = 3;
            gFrm.mudtBUMON_SET = new int[3];
            gFrm.mudtBUMON_SET[0] = 9914;
            gFrm.mudtBUMON_SET[1] = 9915;
            gFrm.mudtBUMON_SET[2] = 9903;

            gFrm = null;
        }

        /// <summary>
        /// Same store-list build as sub店舗_範囲_To_集計_M, but writing to gFrm集計明細; the department fetch
        /// and the A410 fetch both call it.
        /// </summary>
        private void sub店舗_範囲_To_集計()
        {
            int i, intIDX, intTENPO_Max;
            var gFrm = gFrm集計明細;
            intTENPO_Max = gFrmプリント範囲.gFrm店舗選択.mintTenpo_Max;
            intIDX = -1;

            gFrm.gPara基本[3].blnWhereFlag = true;

            gFrm.mudtTENPO_SET = new int[0];
            gFrm.mintTENPO_Free_MAX = 0;
            gFrm.mblnTenpoFree = true;
            var loopTo = intTENPO_Max - 1;
            for (i = 0; i <= loopTo; i++)
            {
                if (gFrmプリント範囲.gFrm店舗選択.mudtTENPO_SET[i].blnTSEL)
                {
                    intIDX = intIDX + 1;
                    gFrm.mintTENPO_Free_MAX = intIDX + 1;
                    gFrm.mudtTENPO_SET = (int[])Utils.CopyArray(gFrm.mudtTENPO_SET, new int[intIDX + 1]);
                    gFrm.mudtTENPO_SET[intIDX] = gFrmプリント範囲.gFrm店舗選択.mudtTENPO_SET[i].intCd;
                }
            }

            gFrm = null;
        }

        /// <summary>
        /// Prepares the third fetch on gFrm集計明細. The reset, columns, hint, store and date rules
        /// match the department fetch, but it groups only by indexes 1, 3 and 20, has no department
        /// filter, and fixes gPara基本[C_得意先] to a single code. Its rows feed sub明細Data_Syori_A410.
        /// </summary>
        private void sub集計明細_共通項目作成_A410()
        {
            var gFrm = gFrm集計明細;

            // 初期化
            gFrm.subPara_new();

            gFrm.gintDataTableNo = 1;
            gFrm.gintBaraType = C_基本;
            gFrm.gblnFrmDisp = true;

            // グループ項目
            gFrm.gPara基本[1].intGroup = 0;
            gFrm.gPara基本[3].intGroup = 1;
            gFrm.gPara基本[20].intGroup = 2;

            gFrm.gPara取得[51].blnGetFlag = true;

            gFrm.gPara明細[1].blnGetFlag = true;
            gFrm.gPara明細[12].blnGetFlag = true;

            // ヒント句をつけてSQL作る
            gFrm.gParaヒント[4].strHinto = " /*+ INDEX(urtzT urtzT_idx_1) */ ";

            // 範囲指定で取得
            if (gudt項目Data[C_店舗].mintFlag == mFrmプリント範囲.C_店舗自由選択1 | gudt項目Data[C_店舗].mintFlag == mFrmプリント範囲.C_店舗自由選択2)
            {
                sub店舗_範囲_To_集計();
            }
            else if (gudt項目Data[C_店舗].mintFlag == 1)
            {
                if (gintIni処理店舗 == 99999)
                {
                    var mFrmQQ = gFrmプリント範囲;
                    if (Conversions.ToLong(mFrmQQ.txt店舗From.Text) == 0L & Conversions.ToLong(mFrmQQ.txt店舗To.Text) >= 99999L)
                    {
                        gFrm.gPara基本[3].blnWhereFlag = false;
                    }
                    else
                    {
                        gFrm.gPara基本[3].blnWhereFlag = true;
                        gFrm.gPara基本[3].lngFrom = Conversions.ToLong(mFrmQQ.txt店舗From.Text);
                        gFrm.gPara基本[3].lngTo = Conversions.ToLong(mFrmQQ.txt店舗To.Text);
                    }
                    mFrmQQ = null;
                }
                else
                {
                    gFrm.gPara基本[3].blnWhereFlag = true;
                    gFrm.gPara基本[3].lngFrom = gintIni処理店舗;
                    gFrm.gPara基本[3].lngTo = gintIni処理店舗;
                }
            }

            // 日付項目作成
            gFrm.gPara基本[1].blnWhereFlag = true;
            gFrm.gPara基本[1].lngFrom = gintDateS;
            gFrm.gPara基本[1].lngTo = gintDateE;

            // C_得意先 (10) is reused as the gPara基本 index. From and To hold the same code, a range
            // of one.
            gFrm.gPara基本[C_得意先].blnWhereFlag = true;
            gFrm.gPara基本[C_得意先].lngFrom = 2000000056715L;  // 現金売
            gFrm.gPara基本[C_得意先].lngTo = 2000000056715L;  // 現金売
            gFrm = null;
        }
        //==========================================================
        // 関数名 : subPDFFile_Out() As Integer
        // 処理説明 : PDFファイルを出力する。
        // 　            引　数：
        // 　　　　戻り値：０－正常、１－キャンセル、１以上 エラー
        //           備　考：
        //==========================================================
        private int subPDFFile_Out()
        {
            int fncPDFFile_Out;

            gobjCommDB.mstrCSV_Write_Title = Strings.Replace(Strings.Replace(gHeaderTitle, "　", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) + "ＰＤＦ書出し";
            gobjCommDB.mstrCSV_Write_Path = gstrIniPDF_PATH;
            gobjCommDB.mstrCSV_Write_Name = Strings.Replace(Strings.Replace(gHeaderTitle, "　", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary), " ", "", 1, -1, Microsoft.VisualBasic.CompareMethod.Binary) + "_" + gstrPGMID + ".PDF";
            gobjCommDB.mstrCSV_Write_Filter = "PDFファイル(*.pdf)|*.PDF";
            gobjCommDB.mstrCSV_Write_Filter_Chk = ".PDF";
            // Every mstrCSV_Write_ input is set before pfcCSV_Write_Main runs, and the chosen file
            // name and the status are read back right after it.
            gobjCommDB.pfcCSV_Write_Main();
            string WorkPath = gobjCommDB.mstrCSV_Write_File_Name;
            int Rtn = gobjCommDB.mintCSV_Write_Status;

            // Status 0 shows message 29, 1 shows message 21, 2 shows message 22, and any other
            // value message 20.
            if (Rtn == 0)
            {
                // ファイル出力
                var gobj = gobjCommDB;
                if (gobj.FncGET_MSG(29, 29) == true)
                    gFrmプリント範囲.CntFP.mcntFPstrMsg = gobj.mstrMsg_1;
                gobj = null;
                gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
            }
            else if (Rtn == 1)
            {
                // PDf取消
                var gobj = gobjCommDB;
                if (gobj.FncGET_MSG(21, 21) == true)
                    gFrmプリント範囲.CntFP.mcntFPstrMsg = gobj.mstrMsg_1;
                gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
                gobj = null;
            }
            else if (Rtn == 2)
            {
                // ＰＤＦフォルダ未設定
                var gobj = gobjCommDB;
                if (gobj.FncGET_MSG(22, 22) == true)
                    gFrmプリント範囲.CntFP.mcntFPstrMsg = gobj.mstrMsg_1;
                gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
                gobj = null;
            }
            else
            {
                // エラー
                var gobj = gobjCommDB;
                if (gobj.FncGET_MSG(20, 20) == true)
                    gFrmプリント範囲.CntFP.mcntFPstrMsg = gobj.mstrMsg_1;
                gFrmプリント範囲.CntFP.cntsubFP_Disp(5);
                gobj = null;
            }

            // The raw status is returned, and the caller tests it against 0.
            fncPDFFile_Out = Rtn;

            return fncPDFFile_Out;
        }
    }
}
