namespace system.form {
	/// <summary>
	/// ダイアログ枠(SubForm.11.cs の using の別名だけが名前を使う)
	/// </summary>
	public class DialogFrame {
	}
}
