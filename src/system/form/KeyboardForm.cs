/*
 * Collects one line of text from the host keyboard. Once pushed, Init registers the form as the
 * open keyboard, and SetInputText stores the host's text cut to the maximum length. The next
 * Update copies that text into resultText_ and pops the form. Finish clears the open slot only if
 * this form still holds it, so a newer keyboard stays registered.
 */
using System;
using bririlin.unity.ui;
using form;

namespace system.form {
	/// <summary>
	/// 文字入力フォーム(端末のソフトウェアキーボード)
	/// </summary>
	/// <remarks>
	/// 積まれると端末のキーボードが開き、入力された文字がホストから SetInputText で届くと
	/// resultText_ に入れて自分を取り除く。呼んだフォームは resultText_ と inputID_ を読む。
	/// 空の文字が届けば取り消し(呼んだ側は空の結果を使わない)。
	/// </remarks>
	public class KeyboardForm : MyFormBase {
		/// <summary>
		/// フォームID(AppData.FORMID_* の 0..6 の次)
		/// </summary>
		private const int FORMID_KEYBOARD = 7;

		/// <summary>
		/// 開いているキーボード(無ければ null)
		/// </summary>
		private static KeyboardForm open_ = null;

		/// <summary>
		/// 呼んだ側が決める入力の番号
		/// </summary>
		public int inputID_;
		/// <summary>
		/// 確定した文字(確定前は null)
		/// </summary>
		public string resultText_;
		private string title_;
		private string text_;
		private int maxLength_;
		private string input_;

		private KeyboardForm() : base(FORMID_KEYBOARD) {
		}

		/// <param name="id">入力の番号</param>
		/// <param name="title">見出し</param>
		/// <param name="text">最初の文字</param>
		/// <param name="maxLength">最大文字数</param>
		public static KeyboardForm MakeKeyboardForm(int id, string title, string text, int maxLength) {
			KeyboardForm form = new KeyboardForm();
			form.inputID_ = id;
			form.title_ = title;
			form.text_ = text;
			form.maxLength_ = maxLength;
			return form;
		}

		/// <summary>
		/// ホスト(端末のキーボード)から入力された文字が届く
		/// </summary>
		public static void SetInputText(string text) {
			if (open_ == null) {
				Console.WriteLine("KEYBOARD not open");
				return;
			}
			// Cuts longer text to maxLength_: with a maximum of 8, a 10-character text keeps its
			// first 8 characters, and shorter text is stored as is.
			open_.input_ = text.Length > open_.maxLength_ ? text.Substring(0, open_.maxLength_) : text;
		}

		public override bool Init() {
			base.Init();
			open_ = this;
			// Clears any earlier result so that a form pushed again waits for fresh input.
			resultText_ = null;
			input_ = null;
			// 端末ならここでキーボードが開く
			Console.WriteLine("KEYBOARD " + title_ + " [" + text_ + "] max " + maxLength_);
			return true;
		}

		public override bool Update() {
			base.Update();
			// input_ stays null until the host answers, so the form waits frame after frame; an
			// empty string still counts as an answer.
			if (input_ != null) {
				resultText_ = input_;
				return Pop();
			}
			return true;
		}

		public override void Draw(Graphics g) {
			base.Draw(g);
			// Centres the 240-square layout in the view; with the 240x240 game size the origin
			// comes to (0, 0).
			g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);
			g.SetColor(0x2a, 0x28, 0x2e);
			g.FillRect(20, 90, 200, 60);
			g.SetColor(0xf6, 0xff, 0xf2);
			g.DrawString(title_, 120, 96, Graphics.HCENTER);
			g.DrawString(text_, 120, 122, Graphics.HCENTER);
			g.SetOrigin(0, 0);
		}

		public override bool Finish() {
			base.Finish();
			if (open_ == this) {
				open_ = null;
			}
			return true;
		}
	}
}
