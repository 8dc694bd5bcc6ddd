/*
 * Stands in for the movie ad: ShowMovieAd only logs that none exists.
 */
using System;

namespace system.form {
	/// <summary>
	/// 動画広告(Tapjoy)の代わり : 広告は無いので何も表示しない
	/// </summary>
	public static class TapjoyForm {
		public static void ShowMovieAd() {
			Console.WriteLine("TAPJOY movie ad: none");
		}
	}
}
