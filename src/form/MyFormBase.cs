namespace form {
	using bririlin.unity.form;
	using bririlin.unity.io;
	using bririlin.unity.surface;
	using bririlin.unity.ui;
	using bririlin.unity.util;
	using main;
	using surface;

	/// <summary>
	/// ゲームの全フォーム(Title/Game/Sub/Boot/Keyboard)の基底クラス
	/// </summary>
	/// <remarks>
	/// FormManager が Init / Update / Draw / Resume / Finish を呼び、GameView がタッチを
	/// OnTouchEvent / GetTouchValue / SetTouchValue に渡す。
	/// </remarks>
	public class MyFormBase : FormBase {

		/// <summary>
		/// DrawWindow が返す座標配列の添字 : 中の箱の上・右・下・左
		/// ※0..3 はウィンドウ枠の上・右・下・左、4,5 は幅・高さ
		/// </summary>
		public const int WNDRET_BOX_TOP = 6;
		public const int WNDRET_BOX_RIGHT = 7;
		public const int WNDRET_BOX_BOTTOM = 8;
		public const int WNDRET_BOX_LEFT = 9;

		/// <summary>
		/// タッチ値の種類(上位16bit) : 設定画面の画面品質・スピード・BGM・効果音
		/// (SubForm.CONFIG_VALUES と同じ並び)
		/// </summary>
		private const int TOUCH_CONFIG_QUALITY = 0x60000;
		private const int TOUCH_CONFIG_SPEED = 0x70000;
		private const int TOUCH_CONFIG_BGM = 0x80000;
		private const int TOUCH_CONFIG_SE = 0x90000;

		/// <summary>
		/// 会話の行(GameForm.AddKaiwa が作る。1ページ3行)
		/// </summary>
		public static string[] KaiwaLine;
		/// <summary>
		/// 会話の はい/いいえ の選択(0:はい 1:いいえ、-1:選択肢なし)
		/// </summary>
		public static int EventYesNo = -1;

		/// <summary>
		/// ゲーム画面(タッチ領域と画面サイズ)
		/// </summary>
		protected GameView view_;
		/// <summary>
		/// 動作中のアプリ(画面サイズと向き)
		/// </summary>
		protected IApplication app_;

		public MyFormBase(int id) : base(id) {
		}

		/// <summary>
		/// 共通リソース(AppData が持つ)
		/// </summary>
		protected ResourceManager resCom_ {
			get { return AppData.GetInstance().resCom_; }
		}

		/// <summary>
		/// 初期化 : FormManager がスタックに積むときに呼ぶ
		/// </summary>
		public virtual bool Init() {
			view_ = GameView.GetInstance();
			app_ = IApplication.GetCurrentApp();
			return true;
		}

		/// <summary>
		/// 1フレームの処理 : 一番上のフォームだけが呼ばれる
		/// </summary>
		public virtual bool Update() {
			return true;
		}

		/// <summary>
		/// 描画 : スタックの全フォームが下から順に呼ばれる
		/// </summary>
		public virtual void Draw(Graphics g) {
		}

		/// <summary>
		/// 上のフォームが取り除かれ、再び一番上になった : このフォームのソフトキー表示に戻す
		/// </summary>
		public virtual bool Resume() {
			SetSoftLabel(softLabel_[0], softLabel_[1], null, null);
			return true;
		}

		/// <summary>
		/// 終了 : スタックから取り除かれた
		/// </summary>
		public virtual bool Finish() {
			return true;
		}

		/// <summary>
		/// タッチイベント
		/// </summary>
		/// <returns>false : このフォームで処理した / true : 既定の処理(タッチ値・キー)に任せる</returns>
		public virtual bool OnTouchEvent(TouchEvent e) {
			return true;
		}

		/// <summary>
		/// タッチ用の値を取得する(上位16bitが種類) : 基底では設定画面の値
		/// </summary>
		public virtual int GetTouchValue(int type, int index) {
			AppData apdat = AppData.GetInstance();
			switch (type & unchecked((int) 0xFFFF0000)) {
			case TOUCH_CONFIG_QUALITY:
				return apdat.save_.ints[AppData.SAVEI_QUALITY2];
			case TOUCH_CONFIG_SPEED:
				return apdat.save_.ints[AppData.SAVEI_GAME_SPEED];
			case TOUCH_CONFIG_BGM:
				return apdat.sysSave_.ints[AppData.SYSSAVEI_BGM_LEVEL];
			case TOUCH_CONFIG_SE:
				return apdat.sysSave_.ints[AppData.SYSSAVEI_SE_LEVEL];
			default:
				return 0;
			}
		}

		/// <summary>
		/// タッチ用の値を設定する : 基底では設定画面の値(すぐに画面・音量へ反映)
		/// </summary>
		public virtual void SetTouchValue(int type, int value) {
			AppData apdat = AppData.GetInstance();
			SoundPlayer sp = SoundPlayer.GetInstance();
			switch (type & unchecked((int) 0xFFFF0000)) {
			case TOUCH_CONFIG_QUALITY:
				apdat.save_.ints[AppData.SAVEI_QUALITY2] = value;
				Canvas.GetInstance().SetLinearFilterEnable(value == 1);
				break;
			case TOUCH_CONFIG_SPEED:
				apdat.save_.ints[AppData.SAVEI_GAME_SPEED] = value;
				break;
			case TOUCH_CONFIG_BGM:
				// 音量は TitleForm.Init と同じく 1段階 = 51、0 でミュート
				apdat.sysSave_.ints[AppData.SYSSAVEI_BGM_LEVEL] = value;
				sp.SetVolume(0, value * 51);
				sp.SetMute(0, value == 0);
				break;
			case TOUCH_CONFIG_SE:
				apdat.sysSave_.ints[AppData.SYSSAVEI_SE_LEVEL] = value;
				sp.SetVolume(1, value * 51);
				sp.SetMute(1, value == 0);
				break;
			}
		}

		/// <summary>
		/// メイン画面かどうか(サブ画面は false を返す)
		/// </summary>
		public virtual bool CheckMainWindow() {
			return true;
		}

		/// <summary>
		/// このフォームが一番上(入力を受け付ける)かどうか
		/// </summary>
		public bool Active() {
			return FormManager.GetInstance().GetTopForm() == this;
		}

		/// <summary>
		/// フォームを上に積む
		/// </summary>
		public bool Push(MyFormBase form) {
			return FormManager.GetInstance().Push(form);
		}

		/// <summary>
		/// このフォームを取り除く
		/// </summary>
		public bool Pop() {
			return FormManager.GetInstance().Pop(this);
		}

		/// <summary>
		/// このフォームのソフトキーのラベル(左・右)。一番上に戻ったとき Resume が表示し直す
		/// </summary>
		private readonly string[] softLabel_ = new string[2];

		/// <summary>
		/// ソフトキーのラベル : 左・右 (3つ目以降のキーは無いので null を渡す)
		/// </summary>
		public void SetSoftLabel(string left, string right, string left2, string right2) {
			softLabel_[0] = left;
			softLabel_[1] = right;
			Canvas canvas = Canvas.GetInstance();
			canvas.SetSoftLabel(0, left);
			canvas.SetSoftLabel(1, right);
		}

		/// <summary>
		/// 表示テキスト : 言語に合わせた文
		/// </summary>
		public static string LT(string text) {
			return Language.LT(text, string.Empty);
		}

		/// <summary>
		/// 表示テキスト : 文中の &lt;0&gt; &lt;1&gt; ... をタブ区切りの args の各項目で置き換える
		/// 例 : LT("&lt;0&gt;年&lt;1&gt;月", "3\t4") → "3年4月"
		/// </summary>
		public static string LT(string text, object args) {
			string s = LT(text);
			string[] items = ("" + args).Split('\t');
			for (int i = 0; i < items.Length; i++) {
				s = s.Replace("<" + i + ">", items[i]);
			}
			return s;
		}

		/// <summary>
		/// 文字の配置指定("サイズ,dx,dy,...") : 全言語で同じ指定を使う
		/// </summary>
		public static string LF(string layout) {
			return layout;
		}

		/// <summary>
		/// 日本語表示かどうか
		/// </summary>
		public static bool Jp() {
			return IsJapanese_LanguageCode();
		}

		/// <summary>
		/// 端末の言語コードが日本語かどうか
		/// </summary>
		public static bool IsJapanese_LanguageCode() {
			return Language.Japanese();
		}

		/// <summary>
		/// タッチ値 : 種類(上位16bit)と値(下位16bit)
		/// </summary>
		public int Tv(int type, int value) {
			return (type & unchecked((int) 0xFFFF0000)) | (value & 0xFFFF);
		}

		/// <summary>
		/// お金の表記 : "1,234円"
		/// </summary>
		public static string YEN(long value) {
			return YEN("円", value);
		}

		/// <summary>
		/// お金の表記(単位付き) : YEN("万円", 5) → "5万円"
		/// </summary>
		public static string YEN(string unit, long value) {
			return AppData.CommaSeparate(value) + unit;
		}
	}
}
