namespace bririlin.unity.util {
	/// <summary>
	/// このゲームの設定
	/// </summary>
	public static class GameDefines {
		/// <summary>
		/// 終了時に SDK の終了処理(TalkingDataGA.DoSDKCallQuit)を呼ぶか
		/// </summary>
		public static bool B_NeedCallSDKQuit = false;
		/// <summary>
		/// セーブデータを外部フォルダにも書き出すか(MonkeyData.SaveDataToAndroidExternDir)
		/// </summary>
		public static bool ISSaveOut = false;
		/// <summary>
		/// タイトルに言語切り替えボタン(LanguageForm)を出さないか : 切り替えられる言語は無い
		/// </summary>
		public static bool NoLanguageFrom = true;

		/// <summary>
		/// ゲームのサイト(言語で変わる)
		/// </summary>
		public static string URL_SITE {
			get { return cfg.MyConfig.GetSiteURL(); }
		}
	}
}
