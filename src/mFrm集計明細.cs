/*
 * Sums URTZT sales grouped by the chosen condition items. A condition item becomes a GROUP BY
 * column when its gPara基本 entry has an intGroup of 0 or more, and the columns are ordered by
 * intGroup. Each group column is aliased with its mdicGroup名 name. Slot 51 of gPara取得 adds the
 * quantity and sales sums. The WHERE text comes from FncWhere over the same mdic条件列 items, and the
 * result is kept in gudtOutTable_1 only when gintDataTableNo is 1.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;

namespace Frm集計明細
{
	//================================================================================
	//   クラス名：mFrm集計明細
	//
	//   機　　　能：売上集計 URTZT を条件で絞り、グループ別に合計して gudtOutTable_1 に入れる
	//================================================================================
	public class mFrm集計明細 : Frmデータ取得.mFrmデータ取得
	{
		public Para取得[] gPara取得 = new Para取得[100];
		public Para取得[] gPara明細 = new Para取得[50];
		public int gintDataTableNo;
		public DataTable gudtOutTable_1 = new DataTable();

		/// <summary>
		/// Slot in gPara取得 whose flag adds the URIALL_KOSU and URIALL_URKEIS sums to the select
		/// list.
		/// </summary>
		private const int C_全売上 = 51;

		// 条件の項目番号 → URTZT の列（グループ列名は G + 名前）
		private static readonly Dictionary<int, string> mdic条件列 = new Dictionary<int, string>
		{
			{ 1, "SDATE" }, { C_店舗, "TENPO" }, { C_部門, "BUMON" }, { 10, "TOKUI" }, { 20, "REGNO" }, { 29, "KISETU" },
		};

		private static readonly Dictionary<int, string> mdicGroup名 = new Dictionary<int, string>
		{
			{ 1, "GDATE" }, { C_店舗, "GTENPO" }, { C_部門, "GBUMON" }, { 10, "GTOKUI" }, { 20, "GREGNO" }, { 29, "GKISETU" },
		};

		protected override IDictionary<int, string> mdicKey => mdic条件列;

		public override void subPara_new()
		{
			base.subPara_new();
			gPara取得 = new Para取得[100];
			gPara明細 = new Para取得[50];
		}

		protected override void subSQL作成(NpgsqlCommand cmd)
		{
			// Example: if item 1 has intGroup 0, C_店舗 has 1 and all others are below 0, the list
			// is [1, C_店舗]. This gives the columns SDATE AS "GDATE" and TENPO AS "GTENPO",
			// followed by GROUP BY SDATE, TENPO ORDER BY SDATE, TENPO.
			var lstGroup = mdic条件列.Keys.Where(k => gPara基本[k].intGroup >= 0).OrderBy(k => gPara基本[k].intGroup).ToList();
			var lstCol = lstGroup.Select(k => mdic条件列[k] + " AS \"" + mdicGroup名[k] + "\"").ToList();
			if (gPara取得[C_全売上].blnGetFlag)
				lstCol.Add("SUM(KOSU) AS \"URIALL_KOSU\", SUM(URKEIS) AS \"URIALL_URKEIS\"");
			string strGroup = string.Join(", ", lstGroup.Select(k => mdic条件列[k]));
			// When no item is grouped, GROUP BY and ORDER BY are left out, so the sums cover every
			// row that passes the WHERE text.
			cmd.CommandText = "SELECT " + gParaヒント[4].strHinto + string.Join(", ", lstCol) + " FROM URTZT" + FncWhere(cmd)
				+ (strGroup == "" ? "" : " GROUP BY " + strGroup + " ORDER BY " + strGroup);
		}

		protected override void subOutTable_Set(DataTable dtb)
		{
			// Only data table number 1 is kept; any other number leaves an empty table.
			gudtOutTable_1 = gintDataTableNo == 1 ? dtb : new DataTable();
		}
	}
}
