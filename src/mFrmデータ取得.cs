/*
 * Shared base for the data fetch forms. Subclasses supply mdicKey, subSQL作成 and subOutTable_Set.
 * ShowDialog resets the cancel flags, then either shows this progress dialog or runs the query
 * directly. Once the dialog becomes visible it runs the query on a worker thread and closes
 * itself. subQuery実行 lets subSQL作成 fill the command, where FncWhere can add the WHERE clause and
 * its parameters, then fills a DataTable and passes it to subOutTable_Set. Any failure sets
 * gblnCancel and stores a message that ShowDialog shows after the query ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Npgsql;

namespace Frmデータ取得
{
	//================================================================================
	//   クラス名：mFrmデータ取得
	//
	//   機　　　能：モニター明細・集計明細の共通部分。条件（gPara基本、店舗・部門の
	//               自由選択）から SQL を作り、実行中は進捗画面を出して自分で閉じる。
	//================================================================================
	public abstract class mFrmデータ取得 : Form
	{
		/// <summary>
		/// Indexed by condition item number, the same keys as mdicKey. blnWhereFlag turns on the
		/// lngFrom..lngTo filter for that item.
		/// </summary>
		public struct Para基本
		{
			public bool blnWhereFlag;
			public long lngFrom;
			public long lngTo;
			// -1 はグループ無し、0,1,2 … はグループの順
			public int intGroup;
		}

		public struct Para取得
		{
			public bool blnGetFlag;
		}

		public struct Paraヒント
		{
			public string strHinto;
		}

		public NpgsqlConnection gcnnMate;
		public Para基本[] gPara基本 = new Para基本[100];
		public Paraヒント[] gParaヒント = new Paraヒント[10];
		public int gintBaraType;
		public bool gblnFrmDisp;
		public bool gblnCancel;

		public bool mblnTenpoFree;
		public int mintTENPO_Free_MAX;
		/// <summary>
		/// FncWhere reads only the first mintTENPO_Free_MAX entries, and the same holds for
		/// mudtBUMON_SET with mintBUMON_Free_MAX.
		/// </summary>
		public int[] mudtTENPO_SET = new int[0];
		public bool mblnBumonFree;
		public int mintBUMON_Free_MAX;
		public int[] mudtBUMON_SET = new int[0];

		/// <summary>
		/// Item numbers that switch from a BETWEEN range to list matching when mblnTenpoFree or
		/// mblnBumonFree is set.
		/// </summary>
		protected const int C_店舗 = 3;
		protected const int C_部門 = 6;

		/// <summary>
		/// Holds the running command so the cancel button, on the UI thread, can cancel it during
		/// the fill. It is null outside a query, so a click then does nothing.
		/// </summary>
		private NpgsqlCommand mcmd;
		private bool mblnUserCancel;

		protected mFrmデータ取得()
		{
			Text = "データ取得中";
			ClientSize = new Size(300, 90);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterScreen;
			ControlBox = false;
			var btnCancel = new Button { Name = "btnCancel", Text = "中止", Location = new Point(210, 55) };
			// The flag is set before Cancel so the catch in subQuery実行 treats the exception this
			// causes as a user cancel and stores no error message.
			btnCancel.Click += (s, e) => { mblnUserCancel = true; mcmd?.Cancel(); };
			Controls.Add(new Label { Text = "データを取得しています…", Location = new Point(10, 10), AutoSize = true });
			Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Location = new Point(10, 30), Size = new Size(280, 16) });
			Controls.Add(btnCancel);
			// 閉じるのは DialogResult で行う（ウィンドウマネージャーがまだ前の画面をアクティブに
			// している間は Close が無視され、進捗画面が閉じない）
			VisibleChanged += (s, e) =>
			{
				// subQuery実行 catches every exception, so the continuation always closes the dialog
				// with OK. BeginInvoke moves that close back to the UI thread, and the real
				// outcome is reported through gblnCancel.
				if (Visible)
					Task.Run(() => subQuery実行()).ContinueWith(t => BeginInvoke((Action)(() => DialogResult = DialogResult.OK)));
			};
			// A subclass override of subPara_new runs here, before the derived constructor body
			// has set its own fields.
			subPara_new();
		}

		// 条件の項目番号 → 列名
		protected abstract IDictionary<int, string> mdicKey { get; }

		// SQL を作って cmd に入れる
		protected abstract void subSQL作成(NpgsqlCommand cmd);

		// 結果を出力テーブルに入れる
		protected abstract void subOutTable_Set(DataTable dtb);

		//================================================================================
		//   関　数　名：subPara_new
		//
		//   機　　　能：条件を全て初期化（条件無し、グループ無し、取得無し）
		//================================================================================
		public virtual void subPara_new()
		{
			// A new struct has intGroup 0, which would mean the first group, so every entry is set
			// back to -1.
			gPara基本 = new Para基本[100];
			for (int i = 0; i < gPara基本.Length; i++)
				gPara基本[i].intGroup = -1;
			gParaヒント = new Paraヒント[10];
			gintBaraType = 0;
			mblnTenpoFree = false;
			mintTENPO_Free_MAX = 0;
			mudtTENPO_SET = new int[0];
			mblnBumonFree = false;
			mintBUMON_Free_MAX = 0;
			mudtBUMON_SET = new int[0];
		}

		//================================================================================
		//   関　数　名：ShowDialog
		//
		//   機　　　能：データを取得する（gblnFrmDisp の時は進捗画面を出す）。
		//               失敗・中止の時は gblnCancel = True
		//================================================================================
		public new DialogResult ShowDialog()
		{
			// Reset on every call so that a cancel from an earlier run does not carry over.
			gblnCancel = false;
			mblnUserCancel = false;
			if (gblnFrmDisp)
				base.ShowDialog();
			else
				subQuery実行();
			// The message is shown here, on the UI thread, because subQuery実行 may have run on the
			// worker thread.
			if (mstrErr != null)
				MessageBox.Show(mstrErr, Text);
			// The dialog's own result is ignored; only gblnCancel decides the return value.
			return gblnCancel ? DialogResult.Cancel : DialogResult.OK;
		}

		private string mstrErr;

		private void subQuery実行()
		{
			mstrErr = null;
			try
			{
				// The using disposes the command at the end, and the finally clears mcmd so a
				// later cancel click has no target.
				using (mcmd = new NpgsqlCommand { Connection = gcnnMate })
				{
					subSQL作成(mcmd);
					var dtb = new DataTable();
					using (var adp = new NpgsqlDataAdapter(mcmd))
						adp.Fill(dtb);
					// When gblnFrmDisp is true, this runs on the worker thread.
					subOutTable_Set(dtb);
				}
			}
			catch (Exception ex)
			{
				// Both an error and a user cancel set gblnCancel; only an error leaves a message.
				gblnCancel = true;
				if (mblnUserCancel == false)
					mstrErr = "データを取得できませんでした。" + Environment.NewLine + ex.Message;
			}
			finally
			{
				mcmd = null;
			}
		}

		//================================================================================
		//   関　数　名：FncWhere
		//
		//   機　　　能：条件の WHERE 句（値はパラメーター）
		//================================================================================
		protected string FncWhere(NpgsqlCommand cmd)
		{
			// Example: item 3 flagged with mblnTenpoFree, mudtTENPO_SET {5,7,9} and max 2 gives
			// "col = ANY(@L3)" with the array [5,7]. Item 6 flagged but not free gives "col
			// BETWEEN @F6 AND @T6". The item number in each parameter name keeps the names unique.
			var lstWhere = new List<string>();
			foreach (var objKey in mdicKey)
			{
				int k = objKey.Key;
				if (gPara基本[k].blnWhereFlag == false)
					continue;
				if (k == C_店舗 && mblnTenpoFree)
				{
					lstWhere.Add(objKey.Value + " = ANY(@L" + k + ")");
					// Take stops at the array end if the max is too large. A max of 0 passes an
					// empty array, and ANY over an empty array matches no row.
					cmd.Parameters.AddWithValue("L" + k, mudtTENPO_SET.Take(mintTENPO_Free_MAX).ToArray());
				}
				else if (k == C_部門 && mblnBumonFree)
				{
					lstWhere.Add(objKey.Value + " = ANY(@L" + k + ")");
					cmd.Parameters.AddWithValue("L" + k, mudtBUMON_SET.Take(mintBUMON_Free_MAX).ToArray());
				}
				else
				{
					lstWhere.Add(objKey.Value + " BETWEEN @F" + k + " AND @T" + k);
					cmd.Parameters.AddWithValue("F" + k, gPara基本[k].lngFrom);
					cmd.Parameters.AddWithValue("T" + k, gPara基本[k].lngTo);
				}
			}
			// With nothing flagged the result is empty; otherwise the leading space lets it be
			// appended straight onto the SELECT.
			return lstWhere.Count == 0 ? "" : " WHERE " + string.Join(" AND ", lstWhere);
		}
	}
}
