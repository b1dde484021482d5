/*
 * Looks up the weather name for one company, store and date in the EIGYO table over the connection
 * inherited from mclsMaster. The caller sets mintKAISYA, mintTENPO and mintYMD, calls Fnc日付_３天気名称,
 * then reads mstrTENKINM1.
 */
using Npgsql;

namespace clsEIGYO
{
	//================================================================================
	//   クラス名：mclsEIGYO
	//
	//   機　　　能：営業日マスター（会社・店舗・日付ごとの天気）
	//================================================================================
	public class mclsEIGYO : clsCommDB.mclsMaster
	{
		public int mintKAISYA;
		public int mintTENPO;
		public int mintYMD;
		public string mstrTENKINM1 = "";

		// mintKAISYA・mintTENPO・mintYMD の天気名称（その日の行が無い時は False）
		public bool Fnc日付_３天気名称()
		{
			// Cleared first so that a failed lookup never leaves the previous day's name behind.
			mstrTENKINM1 = "";
			using (var cmd = new NpgsqlCommand("SELECT TENKINM1 FROM EIGYO WHERE KAISYA = @KAISYA AND TENPO = @TENPO AND YMD = @YMD", mcnnMate))
			{
				cmd.Parameters.AddWithValue("KAISYA", mintKAISYA);
				cmd.Parameters.AddWithValue("TENPO", mintTENPO);
				cmd.Parameters.AddWithValue("YMD", mintYMD);
				object objNM = cmd.ExecuteScalar();
				if (objNM == null)
					return false;
				// A row whose name is NULL still counts as found and gives an empty string;
				// trailing padding is trimmed.
				mstrTENKINM1 = objNM is System.DBNull ? "" : ((string)objNM).TrimEnd();
				return true;
			}
		}
	}
}
