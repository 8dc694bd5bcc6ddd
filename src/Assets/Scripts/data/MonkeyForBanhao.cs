namespace Assets.Scripts.data {
	/// <summary>
	/// 版号(中国向け)版の状態
	/// </summary>
	public static class MonkeyForBanhao {
		/// <summary>
		/// レコードストアを作れたか(AppData.Init が作成後に true にする)
		/// </summary>
		public static bool IsCreateRecordStoreOK = true;
	}
}
