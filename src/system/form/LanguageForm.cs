using System.Threading;
using bririlin.unity.surface;
using bririlin.unity.ui;

namespace system.form {
	/// <summary>
	/// 言語切り替えボタン : この版には切り替えられる言語が無いので、何も描かずタッチも使わない
	/// </summary>
	public static class LanguageForm {
		/// <param name="onChange">言語を変えたあとに呼ぶ処理</param>
		public static void DrawButton(Graphics g, ThreadStart onChange, int y) {
		}

		/// <returns>false : ボタンがタッチを使った / true : 使っていない</returns>
		public static bool OnTouchEvent(TouchEvent e) {
			return true;
		}
	}
}
