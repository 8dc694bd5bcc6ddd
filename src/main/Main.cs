namespace main {
	using System;
	using bririlin.unity.io;
	using bririlin.unity.ui;
	using form;
	using surface;

	/// <summary>
	/// The class Unity runs: Start once, then Update every frame. A frame takes the touches and
	/// keys, updates the top form, then draws every form. The game ends when its last form is
	/// removed (the player quit) or when the app is torn down (JdkDestroy).
	/// </summary>
	public class Main : UnityEngine.MonoBehaviour {

		/// <summary>
		/// The app's running context; it expires when the app is torn down.
		/// </summary>
		public class Context {
			public bool expired_;

			public void SetExpired() {
				expired_ = true;
			}
		}

		public static Context context_ = new Context();

		/// <summary>The jingle playing over the music, and the frames it has left.</summary>
		private static SoundClip jingle_;
		private static int jingleFrames_;
		private static bool destroyed_;

		private bool started_;

		public void Start() {
			AppData apdat = AppData.GetInstance();
			FormManager.GetInstance().ChangeCurrentForm(apdat.frmBoot_, false);
			started_ = true;
		}

		public void Update() {
			if (IsFinished()) {
				return;
			}
			Canvas canvas = Canvas.GetInstance();
			GameView view = GameView.GetInstance();
			FormManager formMan = FormManager.GetInstance();

			view.Update();
			canvas.DecideKeyState();
			if (jingleFrames_ > 0 && --jingleFrames_ == 0) {
				if (jingle_ != null) {
					jingle_.Stop();
				}
				jingle_ = null;
			}
			MyFormBase top = formMan.GetTopForm();
			if (top != null) {
				top.Update();
			}
			if (formMan.GetFormsNum() == 0) {
				return;
			}
			formMan.DrawAllForms();
		}

		/// <summary>True once the game has ended: its forms are gone or the app was torn down.</summary>
		public bool IsFinished() {
			return destroyed_ || started_ && FormManager.GetInstance().GetFormsNum() == 0;
		}

		/// <summary>Saves the system data; false when it could not be saved.</summary>
		public static bool RequestSysSave() {
			try {
				AppData.GetInstance().SaveSystem();
				return true;
			} catch (Exception) {
				return false;
			}
		}

		/// <summary>Tears the app down: no frame runs after this.</summary>
		public static void JdkDestroy() {
			destroyed_ = true;
		}

		/// <summary>Plays a jingle for the given number of frames; the sound ends after them.</summary>
		public static void SetJingle(SoundClip sound, int frames) {
			if (jingle_ != null && jingle_ != sound) {
				jingle_.Stop();
			}
			jingle_ = sound;
			jingleFrames_ = frames;
		}
	}
}
