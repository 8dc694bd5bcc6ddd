namespace form {
	using System.Collections.Generic;
	using bririlin.unity.ui;

	/// <summary>
	/// フォームのスタック(0 が一番下)
	/// </summary>
	/// <remarks>
	/// 毎フレーム、一番上のフォームだけが Update され、全フォームが下から順に Draw される。
	/// 描画先は Canvas の画面(BeginPaint / EndPaint)なので、DrawAllForms に引数は要らない。
	/// </remarks>
	public class FormManager {
		private static FormManager instance_ = null;
		private readonly List<MyFormBase> forms_ = new List<MyFormBase>();

		public static FormManager GetInstance() {
			if (instance_ == null) {
				instance_ = new FormManager();
			}
			return instance_;
		}

		/// <summary>
		/// フォームを一番上に積んで初期化する
		/// </summary>
		public bool Push(MyFormBase form) {
			forms_.Add(form);
			form.Init();
			return true;
		}

		/// <summary>
		/// フォームを(どの位置にあっても)取り除いて終了させる。下のフォームが一番上に戻れば Resume
		/// </summary>
		public bool Pop(MyFormBase form) {
			int index = forms_.IndexOf(form);
			if (index < 0) {
				return false;
			}
			forms_.RemoveAt(index);
			form.Finish();
			if (index == forms_.Count && index > 0) {
				forms_[index - 1].Resume();
			}
			return true;
		}

		/// <summary>
		/// 一番下のフォーム(現在の画面)を入れ替える。上に積まれたフォームはそのまま
		/// </summary>
		/// <param name="capture">切り替え演出用に今の画面を撮るか(画面キャプチャは無いので撮らない)</param>
		public void ChangeCurrentForm(MyFormBase form, bool capture) {
			if (forms_.Count == 0) {
				forms_.Add(form);
			} else {
				MyFormBase old = forms_[0];
				forms_[0] = form;
				old.Finish();
			}
			form.Init();
		}

		/// <summary>
		/// 全フォームを上から取り除く(フォームが無くなるとアプリは終わる)
		/// </summary>
		public bool RemoveAllForms() {
			while (forms_.Count > 0) {
				MyFormBase form = forms_[forms_.Count - 1];
				forms_.RemoveAt(forms_.Count - 1);
				form.Finish();
			}
			return true;
		}

		public MyFormBase GetTopForm() {
			return forms_.Count == 0 ? null : forms_[forms_.Count - 1];
		}

		public MyFormBase GetForm(int index) {
			return forms_[index];
		}

		public int GetFormIndex(MyFormBase form) {
			return forms_.IndexOf(form);
		}

		public int GetFormsNum() {
			return forms_.Count;
		}

		/// <summary>
		/// 全フォームを下から描く。1回で画面全体(描いた文字とタッチ領域)を描き直すので、
		/// 同じフレームで何度呼ばれても最後の描画だけが残る
		/// </summary>
		public void DrawAllForms() {
			Canvas canvas = Canvas.GetInstance();
			Graphics g = canvas.BeginPaint();
			g.BeginFrame();
			surface.GameView.GetInstance().ClearTouchComponent();
			// 描画中に Push / Pop されても、描き始めたときのフォームを描く。
			// 描画中のフォームが、そのとき足されたタッチ領域の持ち主になる
			foreach (MyFormBase form in forms_.ToArray()) {
				surface.GameView.drawingForm_ = form;
				form.Draw(g);
			}
			surface.GameView.drawingForm_ = null;
			canvas.EndPaint();
		}

		/// <summary>
		/// 画面キャプチャ中か : キャプチャはしない
		/// </summary>
		public bool IsCapturing() {
			return false;
		}

		/// <summary>
		/// アプリ終了時 : 全フォームを捨て、マネージャ自身も捨てる
		/// </summary>
		/// <param name="finish">各フォームの Finish を呼ぶか</param>
		public void Destroy(bool finish) {
			if (finish) {
				RemoveAllForms();
			}
			forms_.Clear();
			instance_ = null;
		}
	}
}
