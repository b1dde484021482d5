using System.Windows.Forms;

namespace NnsTextBox
{
	//================================================================================
	//   クラス名：NnsTextBox
	//
	//   機　　　能：範囲入力用テキストボックス（最大バイト数・項目番号を持つ）
	//================================================================================
	public class NnsTextBox : TextBox
	{
		// 画面定義の項目番号
		public int mintIndex;
	}
}
