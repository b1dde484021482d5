/*
 * Reads one company's HAJIME and SIME values from the SYSTM table. The caller clears the array,
 * sets mudtSYSTM[0].mintKAISYA, calls fncシステム_get, then reads the other two fields of that same
 * element.
 */
using Npgsql;

namespace clsSYSTM
{
	//================================================================================
	//   クラス名：mclsSYSTM
	//
	//   機　　　能：システムマスター（会社ごとの期首・締日）
	//================================================================================
	public class mclsSYSTM : clsCommDB.mclsMaster
	{
		public struct システム
		{
			public int mintKAISYA;
			public int mintHAJIME;
			public int mintSIME;
		}

		/// <summary>
		/// Only index 0 is ever read or written.
		/// </summary>
		public システム[] mudtSYSTM = new システム[1];

		public void subシステム_Clear_All()
		{
			// Replacing the array also zeroes mintKAISYA, so the key must be set again after
			// clearing.
			mudtSYSTM = new システム[1];
		}

		// mudtSYSTM[0].mintKAISYA の会社を読む（無い時は False）
		public bool fncシステム_get()
		{
			using (var cmd = new NpgsqlCommand("SELECT HAJIME, SIME FROM SYSTM WHERE KAISYA = @KAISYA", mcnnMate))
			{
				cmd.Parameters.AddWithValue("KAISYA", mudtSYSTM[0].mintKAISYA);
				using (var rdr = cmd.ExecuteReader())
				{
					// No matching row leaves HAJIME and SIME unchanged from before the call.
					if (rdr.Read() == false)
						return false;
					mudtSYSTM[0].mintHAJIME = rdr.GetInt32(0);
					mudtSYSTM[0].mintSIME = rdr.GetInt32(1);
					return true;
				}
			}
		}
	}
}
