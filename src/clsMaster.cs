/*
 * Gives every master class and common screen one shared PostgreSQL connection and the mclsCommDB
 * object, both assigned from outside. The empty classes below inherit only these fields. A caller
 * must assign the connection before any query is run through them.
 */
using Npgsql;

namespace clsCommDB
{
	// マスタークラス共通：Load が接続と共通クラスを渡す
	public class mclsMaster
	{
		/// <summary>
		/// No class here opens or closes this connection; each query just borrows it, so its
		/// lifetime belongs to whoever assigns it.
		/// </summary>
		public NpgsqlConnection mcnnMate;
		/// <summary>
		/// Carries shared settings, such as the system date and output file name, that the screens
		/// read.
		/// </summary>
		public mclsCommDB mobjcommDB;
	}
}

// 本プログラムでは接続を渡されるだけのマスタークラス
namespace clsTENPO { public class mclsTENPO : clsCommDB.mclsMaster { } }
namespace clsDBNRI { public class mclsDBNRI : clsCommDB.mclsMaster { } }
namespace clsBUNRI { public class mclsBUNRI : clsCommDB.mclsMaster { } }
namespace clsBUMON { public class mclsBUMON : clsCommDB.mclsMaster { } }
namespace clsTANTO { public class mclsTANTO : clsCommDB.mclsMaster { } }
namespace clsSIIRE { public class mclsSIIRE : clsCommDB.mclsMaster { } }
namespace clsMAKER { public class mclsMAKER : clsCommDB.mclsMaster { } }
namespace clsSYOHN { public class mclsSYOHN : clsCommDB.mclsMaster { } }
namespace clsKMF { public class mclsKMF : clsCommDB.mclsMaster { } }
namespace clsCLASS { public class mclsCLASS : clsCommDB.mclsMaster { } }
namespace clsREGMF { public class mclsREGMF : clsCommDB.mclsMaster { } }
namespace clsSNAME { public class mclsSNAME : clsCommDB.mclsMaster { } }

// 本プログラムでは接続を渡されるだけの共通画面
namespace FrmMs_Get { public class mFrmMs_Get { public Npgsql.NpgsqlConnection mcnnMate; } }
namespace Frm集計合計 { public class mFrm集計合計 { public Npgsql.NpgsqlConnection gcnnMate; } }
