/*
 * Shows up to twelve header strings from mcntHP_NAME as white labels on a navy strip, the first
 * one in a larger bold font with extra space after it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Frmプリント範囲
{
	//================================================================================
	//   クラス名：mCntHP
	//
	//   機　　　能：画面上部のヘッダー（タイトル、PGMID、Ver、店舗、端末、担当者 …）
	//================================================================================
	public class mCntHP : FlowLayoutPanel
	{
		public string[] mcntHP_NAME = new string[12];
		private readonly Label[] mlblName = new Label[12];

		public mCntHP()
		{
			Dock = DockStyle.Top;
			Height = 48;
			BackColor = Color.Navy;
			Padding = new Padding(8, 8, 8, 0);
			for (int i = 0; i < mlblName.Length; i++)
			{
				mlblName[i] = new Label { Name = "lblHP" + i, AutoSize = true, ForeColor = Color.White, Margin = new Padding(4, 6, 4, 0) };
				Controls.Add(mlblName[i]);
			}
			mlblName[0].Font = new Font(Font.FontFamily, 16f, FontStyle.Bold);
			mlblName[0].Margin = new Padding(4, 0, 40, 0);
		}

		/// <summary>
		/// Clears every slot and redraws at once, so all labels go blank.
		/// </summary>
		public void mcntHP_Init()
		{
			mcntHP_NAME = new string[12];
			mcntHP_Disp();
		}

		public void mcntHP_Disp()
		{
			// Null slots show as empty text, and the array must keep at least twelve entries.
			for (int i = 0; i < mlblName.Length; i++)
				mlblName[i].Text = mcntHP_NAME[i] ?? "";
		}
	}
}
