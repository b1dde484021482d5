/*
 * Builds and runs a SELECT over the MONITOR table numbered by gintTABLE. Only the columns whose
 * gPara取得T slot has blnGetFlag set are read, and the rows are filtered by the WHERE text that
 * FncWhere builds from the mdicKey items (date, store, register). subSQL作成 fills the command text,
 * and subOutTable_Set receives the result table. subPara_new replaces both parameter arrays with
 * new ones, so set the flags after calling it.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;

namespace Frmモニター明細
{
	//================================================================================
	//   クラス名：mFrmモニター明細
	//
	//   機　　　能：レジのモニター記録（gintTABLE の表）を条件で取得し gdtbOutTableT に入れる
	//================================================================================
	public class mFrmモニター明細 : Frmデータ取得.mFrmデータ取得
	{
		public Para取得[] gPara取得T = new Para取得[50];
		public Para取得[] gPara明細 = new Para取得[50];
		public int gintTABLE;
		public int gintURTZT_Type;
		public bool gblnGeT明細;
		public bool gblnGet合計;
		public DataTable gdtbOutTableT = new DataTable();

		// gPara取得T の番号 → モニターの列
		private static readonly Dictionary<int, string> mdic取得列 = new Dictionary<int, string>
		{
			{ 2, "S_DATE" }, { 3, "TENPO" }, { 4, "REGNO" }, { 5, "UTIME" }, { 6, "TANTO" }, { 9, "KUBN" }, { 10, "DKUBN" },
			{ 11, "DENP" }, { 13, "DATA1" }, { 15, "DATA2" }, { 16, "DATA3" }, { 17, "DATA4" }, { 27, "DATA13" },
		};

		/// <summary>
		/// Supplied through mdicKey as the condition items for FncWhere: item 1 filters S_DATE,
		/// C_店舗 filters TENPO and item 20 filters REGNO.
		/// </summary>
		private static readonly Dictionary<int, string> mdic条件列 = new Dictionary<int, string>
		{
			{ 1, "S_DATE" }, { C_店舗, "TENPO" }, { 20, "REGNO" },
		};

		protected override IDictionary<int, string> mdicKey => mdic条件列;

		public override void subPara_new()
		{
			base.subPara_new();
			gPara取得T = new Para取得[50];
			gPara明細 = new Para取得[50];
		}

		protected override void subSQL作成(NpgsqlCommand cmd)
		{
			// Each flagged item becomes "COL AS \"COL\"". For example, flags 3 and 5 give TENPO AS
			// "TENPO" and UTIME AS "UTIME". The quoted alias keeps the upper-case column name,
			// because PostgreSQL folds unquoted aliases to lower case.
			var lstCol = mdic取得列.Where(c => gPara取得T[c.Key].blnGetFlag).Select(c => c.Value + " AS \"" + c.Value + "\"");
			// The hint text from gParaヒント[4] goes straight after SELECT. The table name is MONITOR
			// followed by gintTABLE, so 34 gives MONITOR34.
			cmd.CommandText = "SELECT " + gParaヒント[4].strHinto + string.Join(", ", lstCol) + " FROM MONITOR" + gintTABLE + FncWhere(cmd);
		}

		protected override void subOutTable_Set(DataTable dtb)
		{
			// The fetched rows are kept only when gblnGet合計 is set; otherwise the old result is
			// replaced by an empty table.
			gdtbOutTableT = gblnGet合計 ? dtb : new DataTable();
		}
	}
}
