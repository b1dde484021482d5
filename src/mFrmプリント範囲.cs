/*
 * Range input screen built at Load from definition arrays the caller fills in. gudt項目Data becomes
 * rows of From/To NnsTextBox pairs, and the check and radio data fill fixed, prebuilt button
 * groups. Each box is checked on Leave against its item's bounds. A failing box takes the focus
 * back unless a reset or refocus is in progress. User actions go to the owner as events carrying
 * an item number, a key code or a function number. F1–F12, Shift+F1–F12 and bar clicks pass
 * through Fkey, F3 resets all inputs and Shift+F1 changes the staff code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Npgsql;

namespace Frmプリント範囲
{
	//================================================================================
	//   クラス名：mFrmプリント範囲
	//
	//   機　　　能：プリント範囲画面（範囲入力、チェックボックス・ラジオボタン、
	//               ヘッダー、ファンクションバー）。画面定義の配列から項目を配置する。
	//================================================================================
	public class mFrmプリント範囲 : Form
	{
		/// <summary>
		/// One screen item, indexed by item number with slot 0 never placed. mintFlag 0 hides the
		/// item, mintNoteFlag 2 makes it a date, and mintToTxtFlag 1 shows the To box.
		/// mlngInitFrom/To are both the initial values and the validation bounds. mintNnsMaxByte
		/// sets the box width, and mstrMemo1 is the hint shown on entry.
		/// </summary>
		public struct 項目
		{
			public string mstrName;
			public int mintFlag;
			public int mintKey;
			public int mintPosX;
			public int mintPosY;
			public int mintIndex;
			public int mintTabStop;
			public int mintHome;
			public int mintOrder;
			public int mintNoteFlag;
			public string mstrNoteContents;
			public int mintToTxtFlag;
			public long mlngInitFrom;
			public long mlngInitTo;
			public int mintNnsMaxByte;
			public int mintCopyFlag;
			public string mstrMemo1;
			public string mstrMemo2;
		}

		/// <summary>
		/// One group box with up to six buttons. Suffixes 1–6 map to button slots 1–6, and the X/Y
		/// values are relative to the group box. mintFlag 1 shows the box.
		/// </summary>
		public struct チェックボックス項目
		{
			public int mintFlag;
			public string mstrGbxNm;
			public int mintLocationX;
			public int mintLocationY;
			public int mintSizeWidth;
			public int mintSizeHeight;
			public bool mblnchkNm1Flag;
			public int mintchkNm1_X;
			public int mintchkNm1_Y;
			public string mstrchkNm1;
			public bool mblnchkNm1_Chk;
			public bool mblnchkNm2Flag;
			public int mintchkNm2_X;
			public int mintchkNm2_Y;
			public string mstrchkNm2;
			public bool mblnchkNm2_Chk;
			public bool mblnchkNm3Flag;
			public int mintchkNm3_X;
			public int mintchkNm3_Y;
			public string mstrchkNm3;
			public bool mblnchkNm3_Chk;
			public bool mblnchkNm4Flag;
			public int mintchkNm4_X;
			public int mintchkNm4_Y;
			public string mstrchkNm4;
			public bool mblnchkNm4_Chk;
			public bool mblnchkNm5Flag;
			public int mintchkNm5_X;
			public int mintchkNm5_Y;
			public string mstrchkNm5;
			public bool mblnchkNm5_Chk;
			public bool mblnchkNm6Flag;
			public int mintchkNm6_X;
			public int mintchkNm6_Y;
			public string mstrchkNm6;
			public bool mblnchkNm6_Chk;
		}

		public struct Command項目
		{
			public string mstrConnand;
		}

		/// <summary>
		/// The int argument is the item number for Txtchg, Lost and Got, the key code for TxtIn,
		/// the function number for Out, and the button number for Chk and Rbn.
		/// </summary>
		public delegate void Frmプリント範囲_ShownGoEventHandler();
		public delegate void Frmプリント範囲_Disp_New_GoEventHandler();
		public delegate void Frmプリント範囲_OutEventHandler(int e);
		public delegate void Frmプリント範囲_TxtInEventHandler(int e);
		public delegate void Frmプリント範囲_TxtchgEventHandler(int e);
		public delegate void Frmプリント範囲_LostEventHandler(int e);
		public delegate void Frmプリント範囲_GotEventHandler(int e);
		public delegate void Frmプリント範囲_Rbn1ChgEventHandler(int e);
		public delegate void Frmプリント範囲_Rbn2ChgEventHandler(int e);
		public delegate void Frmプリント範囲_Rbn3ChgEventHandler(int e);
		public delegate void Frmプリント範囲_Chk1ChgEventHandler(int e);
		public delegate void Frmプリント範囲_Chk2chgEventHandler(int e);

		public event Frmプリント範囲_ShownGoEventHandler Frmプリント範囲_ShownGo;
		public event Frmプリント範囲_Disp_New_GoEventHandler Frmプリント範囲_Disp_New_Go;
		public event Frmプリント範囲_OutEventHandler Frmプリント範囲_Out;
		public event Frmプリント範囲_TxtInEventHandler Frmプリント範囲_TxtIn;
		public event Frmプリント範囲_TxtchgEventHandler Frmプリント範囲_Txtchg;
		public event Frmプリント範囲_LostEventHandler Frmプリント範囲_Lost;
		public event Frmプリント範囲_GotEventHandler Frmプリント範囲_Got;
		public event Frmプリント範囲_Rbn1ChgEventHandler Frmプリント範囲_Rbn1Chg;
		public event Frmプリント範囲_Rbn2ChgEventHandler Frmプリント範囲_Rbn2Chg;
		public event Frmプリント範囲_Rbn3ChgEventHandler Frmプリント範囲_Rbn3Chg;
		public event Frmプリント範囲_Chk1ChgEventHandler Frmプリント範囲_Chk1Chg;
		public event Frmプリント範囲_Chk2chgEventHandler Frmプリント範囲_Chk2chg;

		public NpgsqlConnection mcnnMate;
		public clsCommDB.mclsCommDB gobjCommDB;
		public long glngIni担当者;
		public string mstr画面定義_File;
		public bool mblnChk_Cancel;
		public bool mblnERR_On;
		/// <summary>
		/// Indexed by function number 1–24, with slot 0 unused. A false entry blocks both the key
		/// and the bar click.
		/// </summary>
		public bool[] Fkey = new bool[25];

		/// <summary>
		/// The check data needs indexes 1 and 2. The radio data may have at most four entries,
		/// since mrbnBox only has groups 1–3.
		/// </summary>
		public 項目[] gudt項目Data;
		public チェックボックス項目[] gudtチェックボックス項目Data;
		public チェックボックス項目[] gudtラジオボックス項目Data;
		public Command項目[] gudtCommandData;

		/// <summary>
		/// Item 1 reuses the store boxes and item 3 the date boxes, so the owner can reach them by
		/// name.
		/// </summary>
		public NnsTextBox.NnsTextBox txt店舗From = new NnsTextBox.NnsTextBox { Name = "txt店舗From" };
		public NnsTextBox.NnsTextBox txt店舗To = new NnsTextBox.NnsTextBox { Name = "txt店舗To" };
		public NnsTextBox.NnsTextBox txt日付From = new NnsTextBox.NnsTextBox { Name = "txt日付From" };
		public NnsTextBox.NnsTextBox txt日付To = new NnsTextBox.NnsTextBox { Name = "txt日付To" };

		/// <summary>
		/// Public aliases for mchkBox and mrbnBox slots 1–8; subGroup_配置 places only slots 1–6.
		/// </summary>
		public CheckBox chk1_1, chk1_2, chk1_3, chk1_4, chk1_5, chk1_6, chk1_7, chk1_8;
		public CheckBox chk2_1, chk2_2, chk2_3, chk2_4, chk2_5, chk2_6, chk2_7, chk2_8;
		public RadioButton rbn1_1, rbn1_2, rbn1_3, rbn1_4, rbn1_5, rbn1_6, rbn1_7, rbn1_8;
		public RadioButton rbn2_1, rbn2_2, rbn2_3, rbn2_4, rbn2_5, rbn2_6, rbn2_7, rbn2_8;
		public RadioButton rbn3_1, rbn3_2, rbn3_3, rbn3_4, rbn3_5, rbn3_6, rbn3_7, rbn3_8;

		public mCntHP CntHP = new mCntHP { Name = "CntHP" };
		public mCntFP CntFP = new mCntFP { Name = "CntFP" };

		/// <summary>
		/// A single instance is reused on every click of the store selection button.
		/// </summary>
		public Frm店舗選択.mFrm店舗選択 gFrm店舗選択 = new Frm店舗選択.mFrm店舗選択();

		/// <summary>
		/// Item number of the store row. C_店舗自由選択1/2 are mintFlag values on that row that switch it
		/// to free selection.
		/// </summary>
		private const int C_店舗 = 1;
		public const int C_店舗自由選択1 = 10;
		public const int C_店舗自由選択2 = 11;
		private const int C_日付Note = 2;

		// 入力欄（項目番号 → From, To）とその初期値
		private readonly SortedDictionary<int, NnsTextBox.NnsTextBox[]> mdicTxt = new SortedDictionary<int, NnsTextBox.NnsTextBox[]>();
		/// <summary>
		/// Text of each box after Load, including a fixed store; sub中止 restores these values.
		/// </summary>
		private readonly Dictionary<NnsTextBox.NnsTextBox, string> mdicInit = new Dictionary<NnsTextBox.NnsTextBox, string>();
		private readonly Panel mpnlMain = new Panel { Dock = DockStyle.Fill };
		private readonly Label mlbl店舗選択 = new Label { Name = "lbl店舗選択", AutoSize = true };
		/// <summary>
		/// Indexed [group][button], with group 0 and button 0 left null so numbers match the
		/// control names.
		/// </summary>
		private CheckBox[][] mchkBox;
		/// <summary>
		/// True only while a failed box takes the focus back, so the Leave of the box being left
		/// skips validation.
		/// </summary>
		private bool mblnRefocus;
		private RadioButton[][] mrbnBox;

		public mFrmプリント範囲()
		{
			ClientSize = new Size(1000, 680);
			StartPosition = FormStartPosition.CenterScreen;
			KeyPreview = true;
			Controls.Add(mpnlMain);
			Controls.Add(CntFP);
			Controls.Add(CntHP);
			// Sized 3 and 4 so check groups 1–2 and radio groups 1–3 can be indexed directly.
			mchkBox = new CheckBox[3][];
			mrbnBox = new RadioButton[4][];
			for (int g = 1; g <= 2; g++)
			{
				mchkBox[g] = new CheckBox[9];
				for (int n = 1; n <= 8; n++)
				{
					// Copied because a for loop variable is shared by all closures; without the
					// copy every handler would see g=3 and n=9.
					int intG = g, intN = n;
					mchkBox[g][n] = new CheckBox { Name = "chk" + g + "_" + n, AutoSize = true, Visible = false };
					mchkBox[g][n].CheckedChanged += (s, e) => subChk_Chg(intG, intN);
				}
			}
			for (int g = 1; g <= 3; g++)
			{
				mrbnBox[g] = new RadioButton[9];
				for (int n = 1; n <= 8; n++)
				{
					int intG = g, intN = n;
					mrbnBox[g][n] = new RadioButton { Name = "rbn" + g + "_" + n, AutoSize = true, Visible = false };
					// CheckedChanged fires for both the button being cleared and the one being
					// selected; the test raises the event only for the selected one.
					mrbnBox[g][n].CheckedChanged += (s, e) => { if (mrbnBox[intG][intN].Checked) subRbn_Chg(intG, intN); };
				}
			}
			chk1_1 = mchkBox[1][1]; chk1_2 = mchkBox[1][2]; chk1_3 = mchkBox[1][3]; chk1_4 = mchkBox[1][4];
			chk1_5 = mchkBox[1][5]; chk1_6 = mchkBox[1][6]; chk1_7 = mchkBox[1][7]; chk1_8 = mchkBox[1][8];
			chk2_1 = mchkBox[2][1]; chk2_2 = mchkBox[2][2]; chk2_3 = mchkBox[2][3]; chk2_4 = mchkBox[2][4];
			chk2_5 = mchkBox[2][5]; chk2_6 = mchkBox[2][6]; chk2_7 = mchkBox[2][7]; chk2_8 = mchkBox[2][8];
			rbn1_1 = mrbnBox[1][1]; rbn1_2 = mrbnBox[1][2]; rbn1_3 = mrbnBox[1][3]; rbn1_4 = mrbnBox[1][4];
			rbn1_5 = mrbnBox[1][5]; rbn1_6 = mrbnBox[1][6]; rbn1_7 = mrbnBox[1][7]; rbn1_8 = mrbnBox[1][8];
			rbn2_1 = mrbnBox[2][1]; rbn2_2 = mrbnBox[2][2]; rbn2_3 = mrbnBox[2][3]; rbn2_4 = mrbnBox[2][4];
			rbn2_5 = mrbnBox[2][5]; rbn2_6 = mrbnBox[2][6]; rbn2_7 = mrbnBox[2][7]; rbn2_8 = mrbnBox[2][8];
			rbn3_1 = mrbnBox[3][1]; rbn3_2 = mrbnBox[3][2]; rbn3_3 = mrbnBox[3][3]; rbn3_4 = mrbnBox[3][4];
			rbn3_5 = mrbnBox[3][5]; rbn3_6 = mrbnBox[3][6]; rbn3_7 = mrbnBox[3][7]; rbn3_8 = mrbnBox[3][8];
			// Bar clicks take the same route as function keys, so Fkey gates both.
			CntFP.FuncClick += subFunc_Go;
			Load += mFrmプリント範囲_Load;
			// ShownGo fires after Load has placed every item and the form is first shown.
			Shown += (s, e) => Frmプリント範囲_ShownGo?.Invoke();
			KeyDown += mFrmプリント範囲_KeyDown;
		}

		//================================================================================
		//   関　数　名：subFkey_Function
		//
		//   機　　　能：Fkey[] の可不可をファンクションバーに反映する
		//================================================================================
		public void subFkey_Function()
		{
			// Slot 0 is not copied.
			for (int n = 1; n <= 24; n++)
				CntFP.mcntFPintF_FUNC[n] = Fkey[n];
			CntFP.cntsubFP_Disp(1);
		}

		// 画面定義から項目を配置
		private void mFrmプリント範囲_Load(object sender, EventArgs e)
		{
			// The configured staff code must be numeric, or Load throws.
			glngIni担当者 = long.Parse(gobjCommDB.Xml初期設定.Xml担当者);
			// Items with mintFlag 0 get no boxes and no mdicTxt entry, so Fnc範囲Text would throw
			// KeyNotFoundException for them.
			for (int i = 1; i < gudt項目Data.Length; i++)
			{
				if (gudt項目Data[i].mintFlag != 0)
					sub項目_配置(i);
			}
			for (int g = 1; g <= 2; g++)
				subGroup_配置(gudtチェックボックス項目Data[g], mchkBox[g]);
			for (int g = 1; g < gudtラジオボックス項目Data.Length; g++)
				subGroup_配置(gudtラジオボックス項目Data[g], mrbnBox[g]);

			// 処理店舗固定
			int intTenpo = int.Parse(gobjCommDB.Xml初期設定.Xml処理店舗);
			// Any value other than 99999 fixes both store boxes to that store and disables them.
			// mdicInit is updated so F3 restores the fixed store instead of the definition value.
			if (intTenpo != 99999)
			{
				txt店舗From.Text = intTenpo.ToString();
				txt店舗To.Text = intTenpo.ToString();
				txt店舗From.Enabled = false;
				txt店舗To.Enabled = false;
				mdicInit[txt店舗From] = txt店舗From.Text;
				mdicInit[txt店舗To] = txt店舗To.Text;
			}
			// Focus goes to the lowest-numbered item whose From box is enabled and visible, since
			// mdicTxt is sorted by item number.
			subFocus_Home();
		}

		private void sub項目_配置(int intI)
		{
			項目 udt = gudt項目Data[intI];
			var txtFrom = intI == C_店舗 ? txt店舗From : intI == 3 ? txt日付From : new NnsTextBox.NnsTextBox { Name = "txt" + intI + "From" };
			var txtTo = intI == C_店舗 ? txt店舗To : intI == 3 ? txt日付To : new NnsTextBox.NnsTextBox { Name = "txt" + intI + "To" };
			// The label ends 10 px left of the box. With mintPosX 300 it spans 120 to 290, with
			// its text right-aligned.
			mpnlMain.Controls.Add(new Label { Text = udt.mstrName, Location = new Point(udt.mintPosX - 180, udt.mintPosY + 3), Width = 170, TextAlign = ContentAlignment.MiddleRight });
			bool bln日付 = udt.mintNoteFlag == C_日付Note;
			// Date boxes are 100 px. Others are 10 px per byte plus 20, at least 60: 4 bytes gives
			// 60 and 6 bytes gives 80.
			int intWidth = bln日付 ? 100 : Math.Max(60, udt.mintNnsMaxByte * 10 + 20);
			string strFrom, strTo;
			if (bln日付)
			{
				// Date items start at the system date for both boxes, while mlngInitFrom/To still
				// bound validation.
				strFrom = Strings日付(gobjCommDB.mintSYSDATE);
				strTo = strFrom;
			}
			else
			{
				strFrom = udt.mlngInitFrom.ToString();
				strTo = udt.mlngInitTo.ToString();
			}
			NnsTextBox.NnsTextBox[] txtPair = { txtFrom, txtTo };
			for (int n = 0; n <= 1; n++)
			{
				var txt = txtPair[n];
				txt.mintIndex = intI;
				txt.Width = intWidth;
				// The To box sits intWidth+40 to the right. With PosX 300 and width 60, To is at
				// 400 and the "～" at 370.
				txt.Location = new Point(udt.mintPosX + n * (intWidth + 40), udt.mintPosY);
				txt.Text = n == 0 ? strFrom : strTo;
				mdicInit[txt] = txt.Text;
				txt.Enter += subTxt_Enter;
				txt.Leave += subTxt_Leave;
				txt.KeyDown += subTxt_KeyDown;
				txt.TextChanged += (s, e) => Frmプリント範囲_Txtchg?.Invoke(((NnsTextBox.NnsTextBox)s).mintIndex);
				mpnlMain.Controls.Add(txt);
			}
			// With the To box hidden, validation copies the From value into To.
			txtTo.Visible = udt.mintToTxtFlag == 1;
			var lblKara = new Label { Text = "～", Location = new Point(udt.mintPosX + intWidth + 10, udt.mintPosY + 3), AutoSize = true, Visible = txtTo.Visible };
			mpnlMain.Controls.Add(lblKara);
			mdicTxt[intI] = txtPair;

			// The hidden boxes stay in mdicTxt, so subFocus_Home skips them and Fnc範囲Text returns
			// the label text instead.
			if (intI == C_店舗 && (udt.mintFlag == C_店舗自由選択1 || udt.mintFlag == C_店舗自由選択2))
			{
				// 店舗自由選択：範囲入力の代わりに選択ボタンと選択結果
				txtFrom.Visible = false;
				txtTo.Visible = false;
				lblKara.Visible = false;
				var btn = new Button { Name = "btn店舗選択", Text = "店舗選択", Location = new Point(udt.mintPosX, udt.mintPosY - 2), Width = 90 };
				btn.Click += (s, e) => Sub店舗自由選択();
				mlbl店舗選択.Location = new Point(udt.mintPosX + 100, udt.mintPosY + 3);
				mpnlMain.Controls.Add(btn);
				mpnlMain.Controls.Add(mlbl店舗選択);
			}
		}

		/// <summary>
		/// Serves both check and radio groups through ButtonBase. The arrays start with a dummy
		/// slot 0 so index n matches field suffix n.
		/// </summary>
		private void subGroup_配置(チェックボックス項目 udt, ButtonBase[] objBox)
		{
			bool[] blnFlag = { false, udt.mblnchkNm1Flag, udt.mblnchkNm2Flag, udt.mblnchkNm3Flag, udt.mblnchkNm4Flag, udt.mblnchkNm5Flag, udt.mblnchkNm6Flag };
			bool[] blnChk = { false, udt.mblnchkNm1_Chk, udt.mblnchkNm2_Chk, udt.mblnchkNm3_Chk, udt.mblnchkNm4_Chk, udt.mblnchkNm5_Chk, udt.mblnchkNm6_Chk };
			string[] strNm = { "", udt.mstrchkNm1, udt.mstrchkNm2, udt.mstrchkNm3, udt.mstrchkNm4, udt.mstrchkNm5, udt.mstrchkNm6 };
			int[] intX = { 0, udt.mintchkNm1_X, udt.mintchkNm2_X, udt.mintchkNm3_X, udt.mintchkNm4_X, udt.mintchkNm5_X, udt.mintchkNm6_X };
			int[] intY = { 0, udt.mintchkNm1_Y, udt.mintchkNm2_Y, udt.mintchkNm3_Y, udt.mintchkNm4_Y, udt.mintchkNm5_Y, udt.mintchkNm6_Y };
			var gbx = new GroupBox { Text = udt.mstrGbxNm, Location = new Point(udt.mintLocationX, udt.mintLocationY), Size = new Size(udt.mintSizeWidth, udt.mintSizeHeight), Visible = udt.mintFlag == 1 };
			for (int n = 1; n <= 6; n++)
			{
				var box = objBox[n];
				box.Text = (strNm[n] ?? "").Trim();
				box.Location = new Point(intX[n], intY[n]);
				box.Visible = blnFlag[n];
				// Handlers are already wired, so a default of true raises the Chk or Rbn event
				// during Load.
				if (box is CheckBox chk)
					chk.Checked = blnChk[n];
				else
					((RadioButton)box).Checked = blnChk[n];
				gbx.Controls.Add(box);
			}
			mpnlMain.Controls.Add(gbx);
		}

		private static string Strings日付(int intYMD)
		{
			// The custom numeric format inserts slashes after the fourth and sixth digits of an
			// eight-digit number.
			return intYMD.ToString("0000/00/00", CultureInfo.InvariantCulture);
		}

		private void subFocus_Home()
		{
			foreach (var txtPair in mdicTxt.Values)
				if (txtPair[0].Enabled && txtPair[0].Visible)
				{
					ActiveControl = txtPair[0];
					txtPair[0].SelectAll();
					return;
				}
		}

		private void subTxt_Enter(object sender, EventArgs e)
		{
			var txt = (NnsTextBox.NnsTextBox)sender;
			// While an error is showing, entering a box leaves the error hint in place.
			if (mblnERR_On == false)
				subMsg_Disp(gudt項目Data[txt.mintIndex].mstrMemo1);
			Frmプリント範囲_Got?.Invoke(txt.mintIndex);
		}

		private void subTxt_Leave(object sender, EventArgs e)
		{
			var txt = (NnsTextBox.NnsTextBox)sender;
			// Skipped during a reset and during the refocus itself, so neither triggers a second
			// check.
			if (mblnChk_Cancel == false && mblnRefocus == false)
			{
				if (fnc入力チェック(txt) == false)
				{
					mblnERR_On = true;
					// The error hint is the item's own mstrMemo1 text.
					subMsg_Disp(gudt項目Data[txt.mintIndex].mstrMemo1);
					// The refocus is queued so it runs after the current focus change has
					// finished. BeginInvoke needs a live handle.
					if (IsHandleCreated && IsDisposed == false)
						BeginInvoke((Action)(() =>
						{
							// 戻す時に離れる項目はチェックしない
							mblnRefocus = true;
							txt.Focus();
							txt.SelectAll();
							mblnRefocus = false;
						}));
				}
				else
				{
					mblnERR_On = false;
				}
			}
			// Lost is raised whether or not the check passed.
			Frmプリント範囲_Lost?.Invoke(txt.mintIndex);
		}

		private void subTxt_KeyDown(object sender, KeyEventArgs e)
		{
			var txt = (NnsTextBox.NnsTextBox)sender;
			// Every key raises TxtIn with its key code as an int.
			Frmプリント範囲_TxtIn?.Invoke((int)e.KeyCode);
			if (e.KeyCode == Keys.Enter)
			{
				// Enter moves forward to the next tab stop, wrapping at the end; suppressing the
				// key press drops the character and beep.
				SelectNextControl(txt, true, true, true, true);
				e.SuppressKeyPress = true;
			}
		}

		//================================================================================
		//   関　数　名：fnc入力チェック
		//
		//   機　　　能：数字・範囲・日付・From≦To のチェック
		//================================================================================
		private bool fnc入力チェック(NnsTextBox.NnsTextBox txt)
		{
			// Example: bounds 0..999 with From "10" and To "5" pass both range checks but fail
			// From ≤ To. An empty box or a date string with month 13 also fails.
			項目 udt = gudt項目Data[txt.mintIndex];
			var txtPair = mdicTxt[txt.mintIndex];
			long[] lngVal = new long[2];
			for (int n = 0; n <= 1; n++)
			{
				if (n == 1 && udt.mintToTxtFlag != 1)
				{
					// Single-box items compare From with itself, so the final test passes.
					lngVal[1] = lngVal[0];
					break;
				}
				string strText = txtPair[n].Text.Trim();
				if (udt.mintNoteFlag == C_日付Note)
				{
					DateTime dtm;
					if (DateTime.TryParseExact(strText, "yyyy/MM/dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtm) == false)
						return false;
					// The date becomes a yyyyMMdd number so it compares with bounds kept in that
					// same form.
					lngVal[n] = long.Parse(dtm.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
				}
				else
				{
					// Trimming digit characters from both ends leaves any non-digit behind, for
					// example "1a2" leaves "a". Eighteen digits at most always fits in a long.
					if (strText.Length == 0 || strText.Length > 18 || strText.Trim("0123456789".ToCharArray()).Length > 0)
						return false;
					lngVal[n] = long.Parse(strText);
				}
				// Each value must lie within mlngInitFrom..mlngInitTo inclusive.
				if (lngVal[n] < udt.mlngInitFrom || lngVal[n] > udt.mlngInitTo)
					return false;
			}
			return lngVal[0] <= lngVal[1];
		}

		private void subMsg_Disp(string strMsg)
		{
			// A null memo clears the message area.
			CntFP.mcntFPstrMsg = strMsg ?? "";
			CntFP.cntsubFP_Disp(5);
		}

		private void subChk_Chg(int intG, int intN)
		{
			if (intG == 1)
				Frmプリント範囲_Chk1Chg?.Invoke(intN);
			else
				Frmプリント範囲_Chk2chg?.Invoke(intN);
		}

		private void subRbn_Chg(int intG, int intN)
		{
			if (intG == 1)
				Frmプリント範囲_Rbn1Chg?.Invoke(intN);
			else if (intG == 2)
				Frmプリント範囲_Rbn2Chg?.Invoke(intN);
			else
				Frmプリント範囲_Rbn3Chg?.Invoke(intN);
		}

		// F1～F12 は 1～12、Shift+F1～F12 は 13～24
		private void mFrmプリント範囲_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode < Keys.F1 || e.KeyCode > Keys.F12)
				return;
			// Shift+F1 gives 0+1+12 = 13, and F12 gives 12.
			int intNo = e.KeyCode - Keys.F1 + 1 + (e.Shift ? 12 : 0);
			// Marked handled even when Fkey then blocks the function.
			e.Handled = true;
			subFunc_Go(intNo);
		}

		private void subFunc_Go(int intNo)
		{
			if (Fkey[intNo] == false)
				return;
			// Out is raised before the built-in action, so the owner sees F3 before the reset
			// runs.
			Frmプリント範囲_Out?.Invoke(intNo);
			switch (intNo)
			{
				case 3:
					sub中止();
					break;
				case 13:
					sub担当者変更();
					break;
			}
		}

		//================================================================================
		//   関　数　名：sub中止
		//
		//   機　　　能：入力を初期値に戻す（離れる項目のチェックはしない）
		//================================================================================
		private void sub中止()
		{
			// Set so Leave events caused by the text and focus changes skip validation, and
			// cleared once the reset is done.
			mblnChk_Cancel = true;
			foreach (var objInit in mdicInit)
				objInit.Key.Text = objInit.Value;
			mblnERR_On = false;
			subMsg_Disp("");
			subFocus_Home();
			mblnChk_Cancel = false;
			// Tells the owner the screen has been reset to its initial values.
			Frmプリント範囲_Disp_New_Go?.Invoke();
		}

		//================================================================================
		//   関　数　名：sub担当者変更
		//
		//   機　　　能：担当者コードを入力させ、担当者マスターにあれば切り替える
		//================================================================================
		private void sub担当者変更()
		{
			string strCode = FncInputBox("担当者コードを入力してください。", "担当者");
			if (strCode == null)
				return;
			long lngCode;
			object objNM = null;
			// A non-numeric code skips the query and falls through to the not-registered message.
			if (long.TryParse(strCode.Trim(), out lngCode))
			{
				using (var cmd = new NpgsqlCommand("SELECT TANTONM FROM TANTO WHERE TANTO = @TANTO", mcnnMate))
				{
					cmd.Parameters.AddWithValue("TANTO", lngCode);
					objNM = cmd.ExecuteScalar();
				}
			}
			// ExecuteScalar gives null only when no row exists; a row with a NULL name still
			// counts as registered.
			if (objNM == null)
			{
				subMsg_Disp("担当者コード " + strCode.Trim() + " は登録されていません。");
				return;
			}
			glngIni担当者 = lngCode;
			// The code is padded to five digits, for example 42 becomes "00042".
			CntHP.mcntHP_NAME[8] = lngCode.ToString("00000");
			CntHP.mcntHP_Disp();
		}

		private string FncInputBox(string strPrompt, string strTitle)
		{
			using (var frm = new Form { Text = strTitle, ClientSize = new Size(320, 100), FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false })
			{
				var txt = new TextBox { Name = "txtInput", Location = new Point(10, 34), Width = 300 };
				var btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(150, 66) };
				var btnCancel = new Button { Name = "btnCancel", Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(235, 66) };
				frm.Controls.AddRange(new Control[] { new Label { Text = strPrompt, Location = new Point(10, 10), AutoSize = true }, txt, btnOK, btnCancel });
				frm.AcceptButton = btnOK;
				frm.CancelButton = btnCancel;
				// Enter and Escape act through AcceptButton and CancelButton. Cancel or closing
				// the box returns null, and OK returns the text untrimmed.
				return frm.ShowDialog(this) == DialogResult.OK ? txt.Text : null;
			}
		}

		//================================================================================
		//   関　数　名：Fnc範囲Text
		//
		//   機　　　能：項目の From・To の表示（店舗自由選択は選んだ店舗）
		//================================================================================
		public string[] Fnc範囲Text(int intI)
		{
			// Free selection is detected by the label having been added to the panel, which only
			// the free-select branch does. The To part is then empty.
			if (mlbl店舗選択.Parent != null && intI == C_店舗)
				return new[] { mlbl店舗選択.Text, "" };
			return new[] { mdicTxt[intI][0].Text, mdicTxt[intI][1].Text };
		}

		//================================================================================
		//   関　数　名：Sub店舗自由選択
		//
		//   機　　　能：店舗選択画面を開き、選んだ店舗を表示する
		//================================================================================
		public void Sub店舗自由選択()
		{
			// The connection is passed again before every opening.
			gFrm店舗選択.mcnnMate = mcnnMate;
			gFrm店舗選択.ShowDialog(this);
			var lstCd = new List<string>();
			// Only the first mintTenpo_Max entries are examined, and selected codes are listed in
			// array order.
			for (int i = 0; i < gFrm店舗選択.mintTenpo_Max; i++)
				if (gFrm店舗選択.mudtTENPO_SET[i].blnTSEL)
					lstCd.Add(gFrm店舗選択.mudtTENPO_SET[i].intCd.ToString());
			mlbl店舗選択.Text = lstCd.Count == 0 ? "（未選択）" : string.Join(", ", lstCd);
		}
	}
}
