namespace surface {
	using bririlin.unity.surface;

	/// <summary>
	/// A touch effect: a short animation the framework plays where the player touched (type 0 an
	/// arrow sliding by vx_, 1 a tab lighting up, 2 the sign cursor on a person, 3 a map cell).
	/// The renderer draws nothing; the effect moves and ends as it would.
	/// </summary>
	public class TouchEffect {
		public const int LIFE = 10;

		public int type_;
		public int x_;
		public int y_;
		/// <summary>The sprite frame to show, -1 for the effect's own.</summary>
		public int frame_;
		public TouchComponent component_;
		/// <summary>The caller's arguments for the effect (e.g. which person the cursor marks).</summary>
		public int[] arg_;
		/// <summary>Horizontal speed per frame.</summary>
		public int vx_;
		private int time_;

		public TouchEffect(int type, int x, int y, int frame, TouchComponent component) {
			type_ = type;
			x_ = x;
			y_ = y;
			frame_ = frame;
			component_ = component;
		}

		/// <summary>One frame on; false once the effect is over.</summary>
		public bool Step() {
			x_ += vx_;
			return ++time_ < LIFE;
		}
	}
}
