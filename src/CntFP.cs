/*
 * Draws the bottom bar of a form: 24 function-key buttons in two rows of twelve, a message line
 * and a progress bar. Callers fill the public arrays and fields, then call cntsubFP_Disp with the
 * part to redraw. Pressing a key raises FuncClick with its number, 1 to 24.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Frmプリント範囲
{
	//================================================================================
	//   クラス名：mCntFP
	//
	//   機　　　能：画面下部のファンクションバー（F1～F12、Shift+F1～F12）、
	//               メッセージ行、プログレスバー
	//================================================================================
	public class mCntFP : Panel
	{
		/// <summary>
		/// All the per-key arrays are indexed 1 to 24 by key number, and slot 0 is never read.
		/// </summary>
		public bool[] mcntFPintF_FUNC = new bool[25];
		public string[] mcntFPstrL_NAME = new string[25];
		public string[] mcntFPstrB_NAME = new string[25];
		public Color[] mcntFPcolBColor = new Color[25];
		public Color[] mcntFPcolFColor = new Color[25];
		public string mcntFPstrMsg = "";
		// [0] 最大値、[1] 現在値
		public int[] mcntFPintPbar = new int[2];

		// ボタンが押された（ファンクション番号）
		public event Action<int> FuncClick;

		private readonly Button[] mbtnFunc = new Button[25];
		private readonly Label mlblMsg = new Label { Name = "lblMsg", Dock = DockStyle.Top, Height = 24, ForeColor = Color.Red, TextAlign = ContentAlignment.MiddleLeft };
		private readonly ProgressBar mpgbBar = new ProgressBar { Name = "pgbBar", Dock = DockStyle.Top, Height = 12 };

		// クリックでフォーカスを奪わないボタン（入力中の項目のチェックを起こさない）
		private class FuncButton : Button
		{
			public FuncButton()
			{
				SetStyle(ControlStyles.Selectable, false);
				TabStop = false;
			}
		}

		public mCntFP()
		{
			Dock = DockStyle.Bottom;
			Height = 136;
			var pnlKeys = new Panel { Dock = DockStyle.Top, Height = 96 };
			for (int n = 1; n <= 24; n++)
			{
				// The number is copied on each pass so each handler raises its own key; a lambda
				// on n itself would see the loop's final value, 25.
				int intNo = n;
				// Key n sits in column (n-1)%12 and row (n-1)/12, so key 13 lands at x 4, y 50,
				// under key 1.
				var btn = new FuncButton { Name = "btnF" + n, Size = new Size(78, 44), Location = new Point(4 + ((n - 1) % 12) * 82, 2 + ((n - 1) / 12) * 48), Visible = false };
				btn.Click += (s, e) => FuncClick?.Invoke(intNo);
				mbtnFunc[n] = btn;
				pnlKeys.Controls.Add(btn);
			}
			// WinForms docks the last-added control first, so the keys end up on top, then the
			// message, then the bar, using 132 of the 136 pixels.
			Controls.Add(mpgbBar);
			Controls.Add(mlblMsg);
			Controls.Add(pnlKeys);
		}

		public void mcntFP_Init()
		{
			// Every key becomes hidden and disabled, but the controls change only on the next
			// cntsubFP_Disp.
			mcntFPintF_FUNC = new bool[25];
			mcntFPstrL_NAME = new string[25];
			mcntFPstrB_NAME = new string[25];
			mcntFPcolBColor = new Color[25];
			mcntFPcolFColor = new Color[25];
			mcntFPstrMsg = "";
			mcntFPintPbar = new int[2];
		}

		/// <summary>1 ボタン表示、5 メッセージ表示、6 プログレスバー表示</summary>
		public void cntsubFP_Disp(int intType)
		{
			switch (intType)
			{
				case 1:
					for (int n = 1; n <= 24; n++)
					{
						var btn = mbtnFunc[n];
						// Visible follows the label name and Enabled follows mcntFPintF_FUNC, so a
						// named key can show greyed out.
						btn.Visible = string.IsNullOrEmpty(mcntFPstrL_NAME[n]) == false;
						btn.Text = (n > 12 ? "Shift+" : "") + (mcntFPstrL_NAME[n] ?? "").Trim() + "\n" + mcntFPstrB_NAME[n];
						btn.BackColor = mcntFPcolBColor[n].IsEmpty ? SystemColors.Control : mcntFPcolBColor[n];
						btn.ForeColor = mcntFPcolFColor[n].IsEmpty ? SystemColors.ControlText : mcntFPcolFColor[n];
						btn.Enabled = mcntFPintF_FUNC[n];
					}
					break;
				case 5:
					mlblMsg.Text = mcntFPstrMsg;
					break;
				case 6:
					// Maximum is set first and kept at least 1 so the clamp uses it: {0, 5} shows
					// 1 of 1, and {10, -3} shows 0.
					mpgbBar.Maximum = Math.Max(mcntFPintPbar[0], 1);
					mpgbBar.Value = Math.Max(0, Math.Min(mcntFPintPbar[1], mpgbBar.Maximum));
					break;
			}
		}
	}
}
