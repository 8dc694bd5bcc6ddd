namespace Assets.Scripts.data {
	/// <summary>
	/// 端末ごとのデータ処理
	/// </summary>
	public static class MonkeyData {
		/// <summary>
		/// セーブデータを Android の外部フォルダにも書き出す : この環境には無いので何もしない
		/// (GameDefines.ISSaveOut が false なので呼ばれない)
		/// </summary>
		public static void SaveDataToAndroidExternDir(byte[] data) {
		}
	}
}
