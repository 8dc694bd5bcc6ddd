namespace surface {
	/// <summary>
	/// The on-screen pad's display switches: the version label on the title, and the debug outline
	/// of the map's touch ranges.
	/// </summary>
	public class GamePad {
		public static bool versionVisible_;

		private static GamePad instance_;

		public bool visibleTouchRange_;

		public static GamePad GetInstance() {
			if (instance_ == null) {
				instance_ = new GamePad();
			}
			return instance_;
		}
	}
}
