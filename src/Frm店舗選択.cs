/*
 * Lets the user tick shops from the TENPO table. The caller sets an open mcnnMate and the previous
 * mudtTENPO_SET. On load, the list and the array are rebuilt together in shop-code order, so index
 * i of the list always matches index i of the array. After a close with OK, the ticks are copied
 * back by that index.
 */
using System.Drawing;
using System.Windows.Forms;
using Npgsql;

namespace Frm店舗選択
{
	//================================================================================
	//   クラス名：mFrm店舗選択
	//
	//   機　　　能：店舗マスターの店舗から印字する店舗を選ぶ（店舗自由選択）
	//================================================================================
	public class mFrm店舗選択 : Form
	{
		public struct 店舗選択
		{
			public int intCd;
			public bool blnTSEL;
		}

		public NpgsqlConnection mcnnMate;
		public int mintTenpo_Max;
		public 店舗選択[] mudtTENPO_SET = new 店舗選択[0];

		private readonly CheckedListBox mlstTenpo = new CheckedListBox { Name = "lstTenpo", Location = new Point(10, 10), Size = new Size(300, 300), CheckOnClick = true };

		public mFrm店舗選択()
		{
			Text = "店舗選択";
			ClientSize = new Size(320, 360);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			var btnOK = new Button { Name = "btnOK", Text = "OK", Location = new Point(130, 320), DialogResult = DialogResult.OK };
			var btnCancel = new Button { Name = "btnCancel", Text = "取消", Location = new Point(220, 320), DialogResult = DialogResult.Cancel };
			Controls.AddRange(new Control[] { mlstTenpo, btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Load += (s, e) => sub店舗_Load();
			FormClosed += (s, e) => sub選択_Set();
		}

		// 店舗マスターを並べ、前回の選択を付ける
		private void sub店舗_Load()
		{
			var udtOld = mudtTENPO_SET;
			mlstTenpo.Items.Clear();
			var udtNew = new System.Collections.Generic.List<店舗選択>();
			using (var cmd = new NpgsqlCommand("SELECT TENPO, TENPONM FROM TENPO ORDER BY TENPO", mcnnMate))
			using (var rdr = cmd.ExecuteReader())
			{
				while (rdr.Read())
				{
					int intCd = rdr.GetInt32(0);
					// Previous choices carry over by code, codes no longer in TENPO drop out, and
					// new codes start unticked.
					bool blnSel = System.Array.Exists(udtOld, u => u.intCd == intCd && u.blnTSEL);
					udtNew.Add(new 店舗選択 { intCd = intCd, blnTSEL = blnSel });
					// Each shop shows as its five-digit code and name, so code 42 appears as
					// "00042" followed by the name.
					mlstTenpo.Items.Add(intCd.ToString("00000") + " " + rdr.GetString(1).TrimEnd(), blnSel);
				}
			}
			mudtTENPO_SET = udtNew.ToArray();
			mintTenpo_Max = mudtTENPO_SET.Length;
		}

		// OK の時だけチェックを選択に写す
		private void sub選択_Set()
		{
			// Cancel, or closing the window, keeps the selections as they were loaded.
			if (DialogResult != DialogResult.OK)
				return;
			for (int i = 0; i < mintTenpo_Max; i++)
				mudtTENPO_SET[i].blnTSEL = mlstTenpo.GetItemChecked(i);
		}
	}
}
