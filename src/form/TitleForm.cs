/*
 * Runs the title screen. Init loads the title resource pack, restores sound levels and the last
 * save slot, and enters the menu state. Update moves the petals, the logo and the walking figures,
 * which are kept in static GameForm arrays, and handles input for either the main menu or the
 * two-slot save picker; Draw renders that shared state. GetTouchValue and SetTouchValue key on the
 * upper 16 bits of a touch type to read or write the cursor, the save type or the ad request
 * flags. Choices leave through GameForm.ModeForm, which makes Update push a default SubForm, or
 * through ContinueGame, NewGame and dialogs pushed on the FormManager stack.
 */
namespace form {
	using System;
	using java.lang;
	using java.util;
	using bririlin.common.cfg;
	using bririlin.unity.form;
	using bririlin.unity.io;
	using bririlin.unity.surface;
	using bririlin.unity.ui;
	using bririlin.unity.util;
	using main;
	using surface;

	/// <summary>
	/// Keeps its own state_ (menu or save-slot picker), the selected slot and the save type.
	/// Animation timers and the menu cursor GameForm.StatusY live in GameForm statics that other
	/// forms share.
	/// </summary>
	public class TitleForm : MyFormBase {

		/// <summary>
		/// セブ画像リソース : 背景
		/// </summary>
		private static int RESTITLE_SEB_BG	= 0;
		/// <summary>
		/// セブ画像リソース : 見出し
		/// </summary>
		private static int RESTITLE_SEB_TITLE	= 1;
		/// <summary>
		/// セブ画像リソース : カーソル
		/// </summary>
		private static int RESTITLE_SEB_CURSOR	= 2;
		/// <summary>
		/// セブ画像リソース : 項目
		/// </summary>
		private static int RESTITLE_SEB_MENU	= 3;

		/// <summary>
		/// タイトル画面のステータス
		/// </summary>
		private static int STATE_MENU		= 0;
		/// <summary>
		/// ニューゲームステータス
		/// </summary>
		private static int STATE_NEWGAME	= 1;
		/// <summary>
		/// セーブデータスロットステータス
		/// </summary>
		private static int STATE_SAVESLOT	= 2;
		/// <summary>
		/// キャラクタ情報ステータス
		/// </summary>
		private static int STATE_CHARA		= 3;
		/// <summary>
		/// メニュー項目 : スタート
		/// </summary>
		private static int MENU_START	= 0;
		/// <summary>
		/// メニュー項目 : コンティニュ
		/// </summary>
		private static int MENU_CONTINUE	= 1;
		/// <summary>
		/// メニュー項目 : ランキング
		/// </summary>
		private static int MENU_RANKING	= 2;
		/// <summary>
		/// メニュー項目 : 終了
		/// </summary>
		private static int MENU_END		= 3;
		/// <summary>
		/// アプリ情報
		/// </summary>
		private AppData apdat_;
		/// <summary>
		/// キャンバス
		/// </summary>
		private Canvas canvas_;
		/// <summary>
		/// フォームを管理
		/// </summary>
		private FormManager formMan_;
		/// <summary>
		/// タイトル用に読み込んだリソース
		/// </summary>
		private ResourceManager resTitle_;
		/// <summary>
		/// タイトル画面のステータス
		/// </summary>
		private int state_;
		/// <summary>
		/// 入力可能アニメ用のカウンタ
		/// </summary>
		private int focusAnime;
		/// <summary>
		/// タイトル画面のメニューの選択値
		/// </summary>
		private int selMenu_;
		/// <summary>
		/// タイトル画面の開始前のタッチ回数をカウント
		/// </summary>
		private int POUND_PRESS_CNT;
		/// <summary>
		/// 初期表示から消した星の状態管を管理するフラグ
		/// true :見えない時
		/// </summary>
		private bool STAR;
		/// <summary>
		/// 選択画面で選択しているセーブの種類
		/// 			0	=	中断データ
		/// 			1	=	ゲームデータ
		/// </summary>
		private int selectSaveType_;
		/// <summary>
		/// 繰り返しの回数
		/// 
		/// 繰り返しの例如きループ処理での ループカウンタ
		/// </summary>
		private int loopCounter_;
		/// <summary>
		/// 終了確認ダイアログを表示しているとき、表示中のサブフォーム
		/// ※nullの場合、表示ダイアログなし
		/// </summary>
		private SubForm dialog_;
		/// <summary>
		/// テキスト
		/// </summary>
		private TextLayout textLay_;
		/// <summary>
		/// タイトル文字の座標Y
		/// ※負の値で画面外から表示
		/// </summary>
		private int titleY_;
		/// <summary>
		/// タイトル文字のアニメ用
		/// </summary>
		private int titleFrame_;
		/// <summary>
		/// 太陽（魚？）の座標Y
		/// ※負の値で画面外から表示
		/// </summary>
		private int sunY_;
		/// <summary>
		/// 選択画面で選択しているセーブスロット
		/// </summary>
		public static int selectSave_ = 0;
		/// <summary>
		/// タイトル画面メニューから見た"はじめから"で選択したときの"ゲームデータ"を選択した時のゲームの名前
		/// </summary>
		public String newGameName_;
		/// <summary>
		/// タイトル画面メニューから"はじめから"を選択した時に表示される選択肢の"つよニュ"〇　"つよくない"☓　を選択しているとき選択している情報を格納
		/// </summary>
		public int newGameSelect_;
		public int newGameFrame1_;
		/// <summary>
		/// 未使用
		/// </summary>
		public int newGameFrame2_;
		/// <summary>
		/// メニューの項目の数
		/// </summary>
		private int menuMax_ = 2;
		/// <summary>
		/// Index into apdat_.resSound_.sound that Update polls. Whenever that sound's state is not
		/// 2, the title BGM is started again, so the track keeps playing from frame to frame.
		/// </summary>
		internal int TBGM = 1;
		/// <summary>
		/// Ad request flags set through SetTouchValue (types 1572864 and 1703936). On the next
		/// frame Update handles a set flag, clears it and returns before any other work: cm_ sends
		/// the banner, and cm2_ sends the icon and reshuffles it.
		/// </summary>
		bool cm_, cm2_;
		/// <summary>
		/// Read by Draw for the side arrows of the slot window: frame_ % 20 / 5 gives an offset of
		/// 0 to 3, e.g. frame_ 47 gives 7 / 5 = 1.
		/// </summary>
		internal int frame_;

		/// <summary>
		/// TitleFormクラスのコンストラクタ
		/// </summary>
		public TitleForm():base(1) {
		}

		/// <summary>
		/// エラー確認用の変数
		/// </summary>
		/// <remarks>
		/// 指定の箇所を通過したかどうか確認するための変数。<br/>
		/// </remarks>
		public static int errorFunc_ = 0;

		/// <summary>
		/// 指定の画面ステータスで使われるソフトラベルのテキスト
		/// </summary>
		private static readonly int[][] softLabels_ =  new int[][] {new int[] {11, 2}, new int[] {0, 3}, new int[] {0, 3}};
		
		/// <summary>
		/// Store page targets opened with Canvas.OpenBrowser. The third menu item uses the iOS
		/// entry on iOS, and otherwise picks the Japanese or the English entry by
		/// IsJapanese_LanguageCode.
		/// </summary>
		private static String CM_URL_APART_JA = "market://details?id=com.example.android.apart_ja&referrer=utm_source%3Dappli%26utm_medium%3Dhouse_ad%26utm_content%3Dschool1_ja_title%26utm_campaign%3Dbanner";
		internal static String CM_URL_KAIROCLUB = "market://details?id=main&referrer=utm_source%3Dappli%26utm_medium%3Dhouse_ad%26utm_content%3Dschool1_ja_title%26utm_campaign%3Dbanner";
		private static String CM_URL_SCHOOL2_JA = "market://details?id=com.example.android.school2_ja&referrer=utm_source%3Dappli%26utm_medium%3Dhouse_ad%26utm_content%3school1_ja_title%26utm_campaign%3Dbanner";
		private static String CM_URL_SCHOOL2_EN = "market://details?id=com.example.android.school2_en&referrer=utm_source%3Dappli%26utm_medium%3Dhouse_ad%26utm_content%3school1_ja_title%26utm_campaign%3Dbanner";
		internal static String CM_URL_KAIROCLUB2 = "market://details?id=com.example.android.memberclub&referrer=utm_source%3Dappli%26utm_medium%3Dhouse_ad%26utm_content%3Dschool1_ja_title%26utm_campaign%3Dmaplist"; // 2019/1/10追加
		private static String CM_URL_SCHOOL2_JA_IOS = "https://itunes.apple.com/jp/app/id000000000?mt=8"; // 2019/4/8 追加

		/// <summary>
		/// Reports the current state number, e.g. "TitleForm:2" while the save-slot picker is
		/// shown.
		/// </summary>
		public override System.String ToString() {
			return "TitleForm:" + state_;
		}

		/// <summary>
		/// 初期化
		/// </summary>
		/// <returns><c>true</c>, if init was successful, <c>false</c> otherwise.</returns>
		public override bool Init() {
			// Init writes checkpoints 1000 to 1500 into errorFunc_; if a step throws, the last
			// value written shows which step it reached.
			errorFunc_ = 1000;
			// The base initialisation runs first, before the singletons are fetched and the canvas
			// is configured.
			base.Init();
			// アプリ情報を取得
			apdat_ = AppData.GetInstance();
			// キャンバスを取得
			canvas_ = Canvas.GetInstance();
			// フォームを管理
			formMan_ = FormManager.GetInstance();

			// 背景に白を使用
			canvas_.SetBackground(Graphics.GetColorOfRGB(255, 255, 255));
			// キー状態判定
			canvas_.DecideKeyState();

			// タイトル用のリソースを読み込み
			errorFunc_ = 1100;
			// The manager is created with no attached parts and then filled from title.dat in
			// storage area 3; Finish disposes it.
			resTitle_ = new ResourceManager(null, null, null, null, null, null, null);
			resTitle_.Load(Storage.Read(3, false, "title.dat"), 3);
			// イベント用リソースの一部をコピー
			GameForm.imgEvent[0] = resTitle_.img[0];
			// Title images 0, 1 and 2 go into event slots 0, 1 and 3. Draw uses slot 0 as the
			// background, slot 1 for the menu buttons and the intro band, and slot 3 for the
			// scaled title logo. Slot 2 is left for the high score screen, which Update fills from
			// resEvent_.
			GameForm.imgEvent[1] = resTitle_.img[1];
			GameForm.imgEvent[3] = resTitle_.img[2];
			// 新規ゲームには名前がないので、テストとする
			errorFunc_ = 1200;

			// Default name for a new game run, passed through LT like every other shown text.
			newGameName_ = LT("テスト");
			errorFunc_ = 1210;

			// メニュー表示遷移
			ChangeState(STATE_MENU);
			errorFunc_ = 1220;

			// タイトル画面
			GameForm.MainMode = 5;
			// タイトル文字の初期位置を画面外
			titleY_ = -120;
			// 太陽（魚？）の初期位置を画面外
			sunY_ = 220;
			errorFunc_ = 1230;
			// メニュー選択を初期化
			selMenu_ = 0;
			// 0番目のスロットの選択状態に変更
			selectSave_ = 0;
			// selectSave_ is first reset to 0 and then replaced by system save int 10, the slot
			// chosen last time; selectSaveType_ 1 starts the picker on game data.
			errorFunc_ = 1240;
			// 前回選択したセーブスロット
			selectSave_ = apdat_.sysSave_.ints[10];
			// ゲームデータを選択状態にする
			selectSaveType_ = 1;
			errorFunc_ = 1300;
			// SEの音量と、１行目SEのミュートをセットする
			SoundPlayer sp = SoundPlayer.GetInstance();
			// Levels are stored as small steps and scaled by 51, e.g. level 5 gives volume 255 and
			// level 2 gives 102; a level of 0 also mutes the channel. Channel 0 reads int 2 and
			// channel 1 reads int 3.
			sp.SetVolume(0, apdat_.sysSave_.ints[2] * 51);
			sp.SetMute(0, apdat_.sysSave_.ints[2] == 0);
			// BGMの音量と、２行目BGMのミュートをセットする
			sp.SetVolume(1, apdat_.sysSave_.ints[3] * 51);
			sp.SetMute(1, apdat_.sysSave_.ints[3] == 0);
			// Resets the press counter and the flag for this visit to the title.
			POUND_PRESS_CNT = 0;
			STAR = false;

			titleFrame_ = 0;
			errorFunc_ = 1400;
			// 解像度が低い場合、補間を有効にする
			canvas_.SetLinearFilterEnable(app_.GetWidth() * app_.GetHeight() <= 409920);
			// Decides whether the ad banner can show. TitleCMMode becomes 1 when Rndm(100) returns
			// below 33, otherwise 2. Draw draws the banner only while the mode is above 0 and
			// TitleCMTime has reached 16.
			GameForm.TitleCMMode = 0;
			if (GameForm.Rndm(100) < 33)
				GameForm.TitleCMMode = 1;
			else
				GameForm.TitleCMMode = 2;
			// startページが有効ならばメニュー数を増やす
			menuMax_ = apdat_.startPA_ ? 3 : 2;
			// menuMax_ is 3, which adds the download item, only when apdat_.startPA_ is set. The
			// MyConfig flag tested here forces it back to 2.
			if (cfg.MyConfig.AMAZON) {
				menuMax_ = 2;
			}
			errorFunc_ = 1500;
			return true;
		}

		/// <summary>
		/// 描画の更新
		/// </summary>
		/// <returns><c>true</c>, if update was successful, <c>false</c> otherwise.</returns>
		public override bool Update() {
			// Update checkpoints run from 4000 to 4800; the save-slot branch writes 4400 to 4800.
			errorFunc_ = 4000;
			base.Update();

			// A pending ad request is handled on its own. The frame sends it, clears the flag and
			// returns before animation or input runs, so one tap yields one send.
			if (cm_) {
				apdat_.cmBanner_.Send();
				cm_ = false;
				return true;
			}
			if (cm2_) {
				apdat_.cmIcon_.Send();
				apdat_.cmIcon_.Shuffle();
				cm2_ = false;
				return true;
			}
			// Counter cycling from 0 to 999; 999 wraps to 0.
			focusAnime = (focusAnime + 1) % 1000;
			// State 2 is treated as playing here and in ContinueGame; any other state restarts the
			// title BGM.
			if (this.apdat_.resSound_.sound[TBGM].GetState() != 2) {
				this.apdat_.PlayBgm(GameForm.BGM_9_TITLE);
			}
			int i;
			// Petal positions and speeds are kept in tenths of a pixel. Live petals (time above 0)
			// move only while ModeForm is 0. A petal is retired once Y/10 passes 170, e.g. Y 1715
			// gives 171.
			for (i = 0; i < GameForm.TitleSakuraTime.Length; i++) {
				if (GameForm.TitleSakuraTime[i] > 0) {
					if (GameForm.ModeForm == 0) {
						GameForm.TitleSakuraTime[i]++;
						GameForm.TitleSakuraX[i] += GameForm.TitleSakuraPowerX[i];
						GameForm.TitleSakuraY[i] += GameForm.TitleSakuraPowerY[i];
					}
					if (GameForm.TitleSakuraY[i] / 10 > 170) {
						GameForm.TitleSakuraTime[i] = 0;
					}
				}
			}
			// TitleMenuTime and TitleTime advance only while ModeForm is 0, so the intro timing
			// pauses while a sub-screen is shown.
			if (GameForm.ModeForm == 0) {
				GameForm.TitleMenuTime++;
				GameForm.TitleTime++;
				if (GameForm.TitleTime >= 125) {
					// From TitleTime 125 on, each free petal slot may spawn on each frame when
					// Rndm(45) returns 0.
					for (i = 0; i < GameForm.TitleSakuraTime.Length; i++) {
						if (GameForm.TitleSakuraTime[i] == 0) {
							if (GameForm.TitleTime == 65 && GameForm.Rndm(20) == 0 || GameForm.TitleTime != 65 && GameForm.Rndm(45) == 0) {
								GameForm.TitleSakuraTime[i] = 1;
								GameForm.TitleSakuraX[i] = GameForm.Rndm(240) * 10;
								// New petals start above the visible top. For a game height of
								// 400, Y is -(160)*10 - 10 = -1610, i.e. 161 pixels above the
								// square's origin. X spreads over Rndm(240)*10, horizontal speed
								// is -10 plus Rndm(20), fall speed is 10 plus Rndm(10), and Omote
								// gets Rndm(2).
								GameForm.TitleSakuraY[i] = -(view_.GetGameHeight() - 240) * 10 - 10;
								GameForm.TitleSakuraPowerX[i] = -10 + GameForm.Rndm(20);
								GameForm.TitleSakuraPowerY[i] = 10 + GameForm.Rndm(10);
								GameForm.TitleSakuraOmote[i] = GameForm.Rndm(2);
							}
						}
					}
				}
			}
			// The logo offset changes by 20 per frame up to TitleTime 20, by 10 up to 45 and by 5
			// up to 50. It then holds until 60 and comes back by 5 per frame up to 65 and by 10
			// per frame up to 75. Over frames 1 to 75 that is -400 - 250 - 25 + 25 + 100 = -550
			// tenths; Draw divides by 10.
			if (GameForm.ModeForm == 0) {
				if (GameForm.TitleTime <= 20) {
					GameForm.TitleStringY -= 20;
				} else if (GameForm.TitleTime <= 45) {
					GameForm.TitleStringY -= 10;
				} else if (GameForm.TitleTime <= 50) {
					GameForm.TitleStringY -= 5;
				} else if (GameForm.TitleTime <= 60) {
				} else if (GameForm.TitleTime <= 65) {
					GameForm.TitleStringY += 5;
				} else if (GameForm.TitleTime <= 75) {
					GameForm.TitleStringY += 10;
				}
			}
			// Figures are scheduled on a 300-frame cycle. Slot 0 enters from the right at phase 25
			// (TitleTime 25, 325, 625 and so on), and slot 1 enters from the left at phase 145.
			if (GameForm.TitleTime % 300 == 25) {
				i = 0;
				GameForm.TitleHumanMode[i] = 0;
				GameForm.TitleHumanTime[i] = 1;
				GameForm.TitleHumanX[i] = 240;
				GameForm.TitleHumanY[i] = 168;
				GameForm.TitleHumanFace[i] = 0;
				GameForm.TitleHumanBody[i] = 0;
			}
			if (GameForm.TitleTime % 300 == 145) {
				i = 1;
				GameForm.TitleHumanMode[i] = 1;
				GameForm.TitleHumanTime[i] = 1;
				GameForm.TitleHumanX[i] = -20;
				GameForm.TitleHumanY[i] = 168;
				GameForm.TitleHumanFace[i] = 35;
				GameForm.TitleHumanBody[i] = 1;
			}
			// At phase 185, slots 2 and 3 enter as a pair from the left, 20 pixels apart. The
			// alternate face and body numbers are used only when TitleTime/300 is 2, i.e. at
			// TitleTime 785.
			if (GameForm.TitleTime % 300 == 185) {
				if (GameForm.TitleTime / 300 == 2) {
					i = 2;
					GameForm.TitleHumanMode[i] = 2;
					GameForm.TitleHumanTime[i] = 1;
					GameForm.TitleHumanX[i] = -20;
					GameForm.TitleHumanY[i] = 169;
					GameForm.TitleHumanFace[i] = 63;
					GameForm.TitleHumanBody[i] = 46;
					i = 3;
					GameForm.TitleHumanMode[i] = 2;
					GameForm.TitleHumanTime[i] = 1;
					GameForm.TitleHumanX[i] = -40;
					GameForm.TitleHumanY[i] = 169;
					GameForm.TitleHumanFace[i] = 24;
					GameForm.TitleHumanBody[i] = 45;
				} else {
					i = 2;
					GameForm.TitleHumanMode[i] = 2;
					GameForm.TitleHumanTime[i] = 1;
					GameForm.TitleHumanX[i] = -20;
					GameForm.TitleHumanY[i] = 169;
					GameForm.TitleHumanFace[i] = 4;
					GameForm.TitleHumanBody[i] = 6;
					i = 3;
					GameForm.TitleHumanMode[i] = 2;
					GameForm.TitleHumanTime[i] = 1;
					GameForm.TitleHumanX[i] = -40;
					GameForm.TitleHumanY[i] = 169;
					GameForm.TitleHumanFace[i] = 24;
					GameForm.TitleHumanBody[i] = 7;
				}
			}
			// Each live figure's timer advances only while ModeForm is 0, and its mode picks the
			// motion. A figure is retired by setting its timer to 0 once it walks past its exit X.
			for (i = 0; i < GameForm.TitleHumanTime.Length; i++) {
				if (GameForm.TitleHumanTime[i] > 0 && GameForm.ModeForm == 0) {
					GameForm.TitleHumanTime[i]++;
					if (GameForm.TitleHumanMode[i] == 0) {
						// Mode 0 stands still from timer 30 to 74, showing frames 6, 3 and 6 in
						// 15-frame steps. Otherwise it walks left 2 pixels a frame and is retired
						// below X -20.
						if (GameForm.TitleHumanTime[i] >= 30 && GameForm.TitleHumanTime[i] < 75) {
							if (GameForm.TitleHumanTime[i] < 45) {
								GameForm.TitleHumanAnime[i] = 6;
							} else if (GameForm.TitleHumanTime[i] < 60) {
								GameForm.TitleHumanAnime[i] = 3;
							} else {
								GameForm.TitleHumanAnime[i] = 6;
							}
						} else {
							GameForm.TitleHumanX[i] -= 2;
							// Walk frames step every 4 timer ticks through WalkAnime's four
							// entries, e.g. timer 9 gives 9/4 % 4 = 2.
							GameForm.TitleHumanAnime[i] = 6 + GameForm.WalkAnime[GameForm.TitleHumanTime[i] / 4 % 4];
							if (GameForm.TitleHumanX[i] < -20) {
								GameForm.TitleHumanTime[i] = 0;
							}
						}
					}
					// Mode 1 walks right from X -20 and is retired past 240.
					if (GameForm.TitleHumanMode[i] == 1) {
						GameForm.TitleHumanX[i] += 2;
						GameForm.TitleHumanAnime[i] = 3 + GameForm.WalkAnime[GameForm.TitleHumanTime[i] / 4 % 4];
						if (GameForm.TitleHumanX[i] > 240) {
							GameForm.TitleHumanTime[i] = 0;
						}
					}
					// Mode 2 walks right and cycles frames 3, 28, 3, 29 every 5 ticks. It is
					// retired only past X 300, so the second figure of the pair, which starts at
					// -40, also gets across the screen.
					if (GameForm.TitleHumanMode[i] == 2) {
						GameForm.TitleHumanX[i] += 2;
						if (GameForm.TitleHumanTime[i] / 5 % 4 == 0) {
							GameForm.TitleHumanAnime[i] = 3;
						} else if (GameForm.TitleHumanTime[i] / 5 % 4 == 1) {
							GameForm.TitleHumanAnime[i] = 28;
						} else if (GameForm.TitleHumanTime[i] / 5 % 4 == 2) {
							GameForm.TitleHumanAnime[i] = 3;
						} else if (GameForm.TitleHumanTime[i] / 5 % 4 == 3) {
							GameForm.TitleHumanAnime[i] = 29;
						}
						if (GameForm.TitleHumanX[i] > 300) {
							GameForm.TitleHumanTime[i] = 0;
						}
					}
				}
			}
			// メニュー操作待ち状態中
			if (state_ == STATE_MENU) {
				// デモ説明中ではない
				if (GameForm.TitleMenuTime < 260 && GameForm.ModeForm == 0) {
					// 上ボタン(厳密には、上ボタンを連続して押しているかどうか）
					if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_UP)) {
						// The cursor is GameForm.StatusY, which Draw and touch type 196608 share;
						// out-of-range values are wrapped further down.
						GameForm.StatusY--;
					}
					// 下ボタン(厳密には、下ボタンを連続して押しているかどうか）
					if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_DOWN)) {
						GameForm.StatusY++;
					}
					// A / OKボタンを押した瞬間であるかどうか
					if (canvas_.CheckKeyPulse(Canvas.KEY_BIT_FIRE)) {
						// 「スタート」を選択
						if (GameForm.StatusY == 0) {
							// Start opens the save-slot picker rather than starting a run
							// directly.
							ChangeState(STATE_SAVESLOT);
							// 「ハイスコア」を選択
						} else if (GameForm.StatusY == 1) {
							// In the trial build, the second item opens the store page for the
							// package name with its last character dropped. Otherwise it sets
							// event image 2 from resEvent_ image 14 and ModeForm 91, which the
							// sub-form push at the end of Update picks up.
							if (Config.TRIAL_VERSION) {
								String pac = IApplication.GetCurrentApp().GetPackageName();
								pac = StringEx.SubstringJ(pac, 0, StringEx.Length(pac) - 1);
								Canvas.OpenBrowser("market://details?id=" + pac);
							} else {
								GameForm.imgEvent[2] = apdat_.resEvent_.img[14];
								GameForm.ModeForm = 91;
								GameForm.StatusX = 0;
								GameForm.StatusY = 0;
							}
							// 「ﾎﾟｹ学2をDL」を選択
						} else if (GameForm.StatusY == 2) {
							if (cfg.MyConfig.IsiOS()) {
								Canvas.OpenBrowser(CM_URL_SCHOOL2_JA_IOS);
							} else {
								Canvas.OpenBrowser( IsJapanese_LanguageCode() ? CM_URL_SCHOOL2_JA : CM_URL_SCHOOL2_EN);
							}
						}
					}
				}

				// 終了を選択
				if (apdat_.IsPushSoftLabel(2)) {
					// 終了確認ダイアログボックスを作成
					// ゲーム開始前の SDK 終了呼び出し対応
					if (GameDefines.B_NeedCallSDKQuit) {
						// When the quit SDK call is required, quitting goes through it and Update
						// returns false without showing a dialog.
						TalkingDataGA.DoSDKCallQuit();
						return false;
					}
					// Otherwise a yes/no dialog is pushed with Yes preselected. When it closes,
					// the dialog_ branch below sees it: value1_ 0 with result_ 0 removes every
					// form, and any other answer just drops the reference.
					dialog_ = SubForm.MakeDialog(LT("ゲームを終了します"), LT("はい\tいいえ"));
					// デフォルト選択肢を「はい」に
					dialog_.value1_ = 0;
					// フォームを管理スタックにプッシュ
					return formMan_.Push(dialog_);

					// 表示中のダイアログがあった場合
				} else if (dialog_ != null) {
					// 「はい」選択
					if (dialog_.value1_ == 0 && dialog_.result_ == 0) {
						// ダイアログ削除
						dialog_ = null;
						// Android 端末の戻るボタンで終了させるには、全ダイアログ削除
						return formMan_.RemoveAllForms();
					} else {
						// ダイアログ削除
						dialog_ = null;
					}
				}
				// サイトを開く
				if (canvas_.CheckKeyPulse(2097152)) {
					Canvas.OpenBrowser(GameDefines.URL_SITE);
				}
				// メニュー項目をアクセスした場合タイトル表示までの時間をカウンタを初期化
				if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_UP) || canvas_.CheckKeyRepeat(Canvas.KEY_BIT_DOWN) || canvas_.CheckKeyState(Canvas.KEY_BIT_FIRE)) {
					// Any cursor move or held fire key resets the idle counter. After 260 idle
					// frames the menu hides, and Draw registers one full-screen touch area
					// instead.
					GameForm.TitleMenuTime = 0;
				}
				// 項目選択が0未満だった場合メニュー内の最大項目にセット （選択肢の上する）
				if (GameForm.StatusY < 0) {
					// Wrap-around: with menuMax_ 2, -1 becomes 1 and 2 becomes 0.
					GameForm.StatusY = menuMax_ - 1;
				}
				// 項目選択がメニュー内の最大項目よりも大きい場合0にセット （選択肢の下する）
				if (GameForm.StatusY > menuMax_ - 1) {
					GameForm.StatusY = 0;
				}
				GameForm.KeyPress = 0;
			} else if (state_ == STATE_SAVESLOT) {
				errorFunc_ = 4400;
				// Advances the selection sprite that Draw shows beside the chosen box.
				apdat_.resCom_.seb[1].Frame();
				// 一つ上のスロットに移動
				if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_LEFT)) {
					// There are two slots. Each step adds 1 or -1 plus 2 before % 2, so moving
					// left from 0 gives 1 and moving right from 1 gives 0. The save type toggles
					// the same way between 0 (suspend data) and 1 (game data).
					selectSave_ = (selectSave_ + -1 + 2) % 2;
				}
				// 一つ下のスロットに移動
				if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_RIGHT)) {
					selectSave_ = (selectSave_ + 1 + 2) % 2;
				}
				// セーブタイプを一つ上に移動
				if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_UP)) {
					selectSaveType_ = (selectSaveType_ + -1 + 2) % 2;
				}
				// セーブタイプを一つ下に移動
				if (canvas_.CheckKeyRepeat(Canvas.KEY_BIT_DOWN)) {
					selectSaveType_ = (selectSaveType_ + 1 + 2) % 2;
				}

				// 選択しているスロットに中断データがない場合、ゲームデータを選択
				if (selectSaveType_ == 0 && apdat_.sysSave_.ints[8 + selectSave_] == -1) {
					// The suspend marker for a slot lives in ints[8 + slot], and -1 means empty,
					// so an empty suspend entry forces game data. Game data markers are at ints[6
					// + slot].
					selectSaveType_ = 1;
				}
				errorFunc_ = 4450;
				// ダイアログを表示中であるかどうか
				if (dialog_ != null) {
					// A dialog_ seen here has already closed. Result 0 continues, 1 starts a new
					// game and 2 deletes; the reference is then cleared and the frame returns
					// false.
					if (Config.PRINT) {
						Log.Info("ダイアログ処理 " + dialog_.result_);
					}
					if (dialog_.result_ == 0) { // 続きから
						this.ContinueGame();
					} else if (dialog_.result_ == 1) { // 新規開始
						this.NewGame();
					} else if (dialog_.result_ == 2) {
						// Deleting marks the entry empty in the system save, saves it while
						// ignoring failures, and overwrites record 3 + slot (suspend) or 1 + slot
						// (game) with zero bytes. For example, game data in slot 1 clears ints[7]
						// and record 2.
						apdat_.sysSave_.ints[ (selectSaveType_ == 0 ? 8 : 6 /* 中断データ <- 8, ゲームデータ <- 6 */) + selectSave_ ] = -1;
						try {
							apdat_.SaveSystem();
						} catch (System.Exception) {}
						RecordStore.WriteRecord(0, (selectSaveType_ == 0 ? 3 : 1 /* 中断データ <- 3, ゲームデータ <- 1 */) + selectSave_, new byte[0]);
					}
					dialog_ = null;
					return false;
					// ダイアログを表示していない場合
				}
				errorFunc_ = 4500;
				// Aボタン / OKボタンを押した瞬間を判定
				if (canvas_.CheckKeyPulse(Canvas.KEY_BIT_FIRE)) {
					// 選択中のスロットにセーブデータがある場合
					if (apdat_.sysSave_.ints[(selectSaveType_ == 0 ? 8 : 6/* 中断データ <- 8, ゲームデータ <- 6 */) + selectSave_] != -1) {
						// 続きからプレイで選択しているのならばスキップ
						if (selectSaveType_ == 0) {
							// An existing suspend entry resumes at once, without a menu.
							this.ContinueGame();
							return true;
						}

						//選択しているのは、ゲームデータ
						dialog_ = new SubForm(SubForm.TYPE_SAVE_MENU, 136, 97 + selectSaveType_ * 47);
						dialog_.value1_ = selectSave_;
						return Push(dialog_);
					}
					// An empty entry goes straight to NewGame.
					this.NewGame();
					return false;
				}
				// キャンセル
				if (apdat_.IsPushSoftLabel(3)) {
					// Soft label 3 returns to the menu; ChangeState also restores the menu's soft
					// labels.
					ChangeState(STATE_MENU);
				}
				errorFunc_ = 4800;
			}
			// シーン遷移
			if (GameForm.ModeForm != 0) {
				// Any non-zero ModeForm, e.g. 91 from the menu, is shown through a default
				// SubForm, which is pushed with blank temporary soft labels.
				if (bririlin.common.cfg.Config.PRINT) { bririlin.unity.util.Log.Info("フォーム変更"); }
				GameForm.SoftLabelTemp1 = " ";
				GameForm.SoftLabelTemp2 = " ";
				// スタックにプッシュ
				return Push(new SubForm(SubForm.TYPE_DEFAULT));
			}
			return true;
		}

		/// <summary>
		/// ゲームを続きから始める
		/// </summary>
		void ContinueGame() {
			// 選択中のスロットにセーブデータがあるかどうか
			if (apdat_.sysSave_.ints[/* 中断データ <- 8, ゲームデータ <- 6 */ (selectSaveType_ == 0 ? 8 : 6) + selectSave_] != -1) {
				// Loading first stops sound 1 if it is playing (state 2). LoadGame then gets the
				// slot and true for suspend data. The calls that follow refresh game state and the
				// BGM before the current form is switched to the game form.
				try {
					JSystem.Gc();
					if (apdat_.resSound_.sound[1].GetState() == 2) {
						apdat_.resSound_.sound[1].Stop();
					}

					apdat_.LoadGame(selectSave_, /* 続きから <- true, ゲームデータ <- false */selectSaveType_ == 0);
					GameForm.SeadonChange();
					GameForm.CheckSchool();
					GameForm.ObjecRefresh = 1;
					GameForm.SoundBGM = GameForm.SoundMainBGM();
					apdat_.PlayBgm(GameForm.SoundBGM);
					GameForm.ModeForm = 0;
					GameForm.MainMode = 0;
					formMan_.ChangeCurrentForm(apdat_.frmGame_, false);
					JSystem.Gc();
				} catch (System.Exception e3) {
					// Any failure clears apdat_.save_ and pushes a load error dialog, so the title
					// form stays current.
					apdat_.save_ = null;
					if (Config.PRINT) {
						Log.Info( e3);
					}
					formMan_.Push(SubForm.MakeDialog(LT("ロードに失敗しました")));
				}
			} else {
				// When the entry is empty, a no-save-data notice is pushed instead.
				formMan_.Push(SubForm.MakeDialog(LT("セーブデータがありません")));
			}
		}

		/// <summary>
		/// 新規ゲームを開始
		/// </summary>
		void NewGame() {
			// Collects the indexes of map fields whose enabled value is 2 or more into
			// GameForm.List. For example, MapFieldEnabled {2, 0, 3} yields List {0, 2} and ListMax
			// 2. It then opens the sub-form for ModeForm 33 on page 1, with road image 1 taken
			// from event image 18.
			try {
				GameForm.StatusY = 0;
				GameForm.FormPageNow = 1;
				GameForm.ListMax = 0;
				int i = 0;
				while (i < GameForm.MapFieldMax) {
					if (GameForm.MapFieldEnabled[i] >= 2) {
						GameForm.List[GameForm.ListMax++] = i;
					}
					i++;
				}
				GameForm.imgRoad[1] = apdat_.resEvent_.img[ 18 ];
				GameForm.ModeForm = 33;
				Push(new SubForm(SubForm.TYPE_DEFAULT));
			} catch (System.Exception e) {
				// On failure the save is cleared and a start-failure dialog is pushed.
				apdat_.save_ = null;
				if (Config.PRINT) {
					Log.Info (e);
				}
				apdat_.save_ = null;
				Push (SubForm.MakeDialog( LT( "ゲーム開始に失敗しました" ) ) );
			}
			return;
		}

		/// <summary>
		/// ゲーム描画中の座標等の初期化処理
		/// </summary>
		/// <param name="g">グラフィックオブジェクト</param>
		public void SmartBeginPaint(Graphics g) {
			// Fills the whole view with blue and moves the origin so the 240 by 240 layout is
			// centred horizontally and aligned to the bottom; e.g. a 320 by 400 view gives origin
			// (40, 160).
			g.SetColor(24, 126, 255);
			g.FillRect(0f, 0f, view_.GetGameWidth(), view_.GetGameHeight());
			g.SetOrigin((view_.GetGameWidth() - 240) / 2, view_.GetGameHeight() - 240);
		}

		/// <summary>
		/// 描画
		/// </summary>
		/// <param name="g">グラフィックオブジェクト</param>
		public override void Draw(Graphics g) {
			Font font = g.GetFont(null);
			g.SetFont(font);
			errorFunc_ = 3000;
			// Counts drawn frames; the banner appears once the count reaches 16.
			GameForm.TitleCMTime++;
			base.Draw(g);
			SmartBeginPaint(g);
			String s = string.Empty;
			// All drawing runs inside one try block, and an exception is only logged when PRINT is
			// set.
			try {
				errorFunc_ = 3010;
				//背景描画
				g.DrawImage(GameForm.imgEvent[0], 0f, 0f, 0, 0, 240, 240);
				GameForm.DrawSakura(g, 0);
				// The clip runs from the top of the view, at -(height - 240) in layout
				// coordinates, down to layout y 141, so the logo can use the extra space above the
				// square.
				g.SetClip(0f, -(view_.GetGameHeight() - 240), 240f, 141 + (view_.GetGameHeight() - 240));
				// The 480 by 236 source is drawn at half size, 240 by 118. Its Y follows
				// TitleStringY in tenths and is raised by a third of the extra height.
				g.DrawScaledImage(GameForm.imgEvent[3], 0f, 2 + GameForm.TitleStringY / 10 - (view_.GetGameHeight() - 240) / 3, 240f, 118f, 0, 0, 480, 236);
				g.ClearClip();
				GameForm.DrawSakura(g, 1);
				// The intro band from image 1 is shown only during the first 50 title frames.
				if (GameForm.TitleTime <= 50) {
					g.DrawImage(GameForm.imgEvent[1], 0f, 78f, 0, 145, 240, 63);
				}
				for (int i = 0; i < GameForm.TitleHumanTime.Length; i++) {
					if (GameForm.TitleHumanTime[i] > 0) {
						GameForm.DrawHuman(g, GameForm.TitleHumanX[i], GameForm.TitleHumanY[i], GameForm.TitleHumanFace[i], GameForm.TitleHumanBody[i], GameForm.TitleHumanAnime[i]);
					}
				}
				// While the form manager is capturing, the ad banner and the overlay buttons are
				// skipped.
				bool b = formMan_.IsCapturing();
				// デバッグモード表示
				if (GameForm.DebugMode[0] >= 1 || GameForm.BririlinServer == 1 || GameForm.DebugEmulator == 1) {
					if (GameForm.DebugTitle == 0) {
						g.SetColor(255, 0, 0);
						g.DrawString(LT("これはデバッグモードです Ver.???"), 8f, 2f);
						g.DrawString(LT("*キーでこの表示を消します"), 8f, 16f);
					}
				}
				// 体験版表示
				if (Config.TRIAL_VERSION) {
					g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
					int i;
					// The trial label sits at y -4, or at y 1 when adding -4 to the origin's Y
					// would give less than 1.
					i = -4;
					if (g.GetOriginY() + i < 1) {
						i = 1;
					}
					g.DrawStringBold(LT("Lite版"), 235f, i, Graphics.GetColorOfRGB(0, 0, 0), 4);
				}
				errorFunc_ = 3200;
				// メニュー操作待ちの場合コンティニュー、ランキングの文字を描画
				if (state_ == STATE_MENU) {
					errorFunc_ = 3300;
					// メニュー項目エリア
					if (GameForm.TitleMenuTime < 260 && GameForm.ModeForm == 0) {
						// Buttons are 27 pixels apart, starting at y 158, and the highlight and
						// arrow follow StatusY; e.g. StatusY 1 draws at y 185. The arrow's x moves
						// 0 to 2 pixels with KeyAnimeT / 5 % 3.
						errorFunc_ = 3310;
						g.DrawImage(GameForm.imgEvent[1], 74f, 158f, 92, 118, 92, 24);
						g.DrawImage(GameForm.imgEvent[1], 74f, 185f, 92, 118, 92, 24);
						// 「ﾎﾟｹ学2をDL」が含まれるか
						if (menuMax_ >= 3) {
							g.DrawImage(GameForm.imgEvent[1], 74f, 212f, 92, 118, 92, 24);
						}
						g.SetColor(240, 240, 240); // 白
						g.DrawString(LT("スタート"), 120f, 158f + 6f, 2);
						g.DrawString(LT("ハイスコア"), 120f, 158f + 33f, 2);
						if (menuMax_ >= 3) {
							g.DrawString(LT("ﾎﾟｹ学2をDL"), 120f, 158f + 60f, 2);
						}
						// 選択中の項目を強調
						g.DrawImage(GameForm.imgEvent[1], 74f, 158 + 27 * GameForm.StatusY, 0, 118, 92, 24);
						g.DrawImage(GameForm.imgMain, 161 + GameForm.KeyAnimeT / 5 % 3, 158 + 27 * GameForm.StatusY + 8, 66, 0, 16, 10);
						// 項目のテキスト色を赤に変更
						g.SetColor(226, 32, 32); // 赤
						if (GameForm.StatusY == MENU_START) {
							g.DrawString(LT("スタート"), 120f, 158f + 6f, 2);
						} else if (GameForm.StatusY == MENU_CONTINUE) {
							g.DrawString(LT("ハイスコア"), 120f, 158f + 33f, 2);
						} else if (GameForm.StatusY == MENU_RANKING && menuMax_ >= 3) {
							g.DrawString(LT("ﾎﾟｹ学2をDL"), 120f, 158f + 60f, 2);
						}
						errorFunc_ = 3350;
						// One touch area is added per item, with the item index as its value,
						// starting at y 158 in 25-pixel steps.
						for (int i = 0; i < menuMax_; i++) {
							surface.GameView.AddTouch(g, 0, 74, 158 + 25 * i, 92, 24, i);
						}
					} else {
						// While the menu is hidden, one area covering the whole screen is
						// registered instead.
						surface.GameView.AddTouch(g, 4, -1000, -1000, 2000, 2000, 0);
					}
					// CMバナー描画
					// Amazon版・体験版以外で、CM表示時間を過ぎている場合
					if (!cfg.MyConfig.AMAZON && !Config.TRIAL_VERSION && (GameForm.TitleCMTime >= 16 && GameForm.TitleCMMode > 0)) {
						// 現在のゲーム描画の原点座標をオフセット値に格納
						int i = g.GetOriginX();
						// The banner is drawn at the top centre in screen coordinates: the origin
						// is saved, set to (0, 0) and then restored. Its touch value 0x180001 has
						// upper bits 0x180000, which equals 1572864, the type SetTouchValue maps
						// to cm_.
						int j = g.GetOriginY();

						// ゲーム描画の原点を(0, 0)へ更新
						g.SetOrigin(0, 0);

						// キャプチャ中でない場合
						if (!b) {
							// バナー画像を取得
							Image kA = apdat_.cmBanner_.GetImage();
							// バナー画像を画面中央に描画
							if (kA != null) {
								int m = (view_.GetGameWidth() - kA.GetWidth()) / 2;
								g.DrawImage(kA, m, 0f);
								surface.GameView.AddTouch(g, 4, m, 0, kA.GetWidth(), kA.GetHeight(), 0x180001);
							}
						}
						// ゲーム描画の原点を（指定位置）へ更新
						g.SetOrigin(i, j);
					}
					errorFunc_ = 3390;
				} else if (state_ == STATE_SAVESLOT && GameForm.ModeForm == 0) {
					// The picker is also centred vertically; e.g. a 400-pixel-high view gives
					// origin y 80. The bottom-aligned origin is restored at the end.
					g.SetOrigin((view_.GetGameWidth() - 240) / 2, (view_.GetGameHeight() - 240) / 2);
					errorFunc_ = 3400;
					int y = 0;
					GameForm.DrawWindow(g, 198, 146, y, LT("セーブスロット") + " " + (!Jp() ? " " : string.Empty) + (selectSave_ + 1) + "/2");
					if (this.Active()) {
						// Side arrows for changing slot, shown only while this form is active.
						surface.GameView.AddTouch(g, 1, 34 - this.frame_ % 20 / 5, 54, apdat_.resCom_.seb[ 0 ] , 3, 16);
						surface.GameView.AddTouch(g, 1, 203 + this.frame_ % 20 / 5, 54, apdat_.resCom_.seb[ 0 ] , 1, 18);
					}
					int y3 = y + 74 + 6;
					errorFunc_ = 3410;
					// 文字描画の数をなるべく減らす
					int y4 = 0;
					// The heading reads resume-from-suspend when selectSaveType_ is 0, and
					// load-save otherwise.
					g.SetColor(60, 100, 200);					if (selectSaveType_ == y4) {
						g.DrawString(LT("中断データから再開"), 120f, y3 + 0 - 11, 2);
					} else {
						g.DrawString(LT("セーブデータを読込"), 120f, y3 + 0 - 11, 2);
					}
					int x = 29;
					int w = 181;
					int h = 41;
					errorFunc_ = 3420;
					y3 += 4;
					// Two boxes 47 pixels apart: i 0 shows the suspend entry (ints[8 + slot]) and
					// i 1 the game data entry (ints[6 + slot]). Boxes register touch type 0x20000
					// | i, whose upper bits give 131072, the type SetTouchValue maps to
					// selectSaveType_ in this state.
					for (int i = 0; i < 2; i++) {
						errorFunc_ = 3430;
						GameForm.DrawBox(g, x, y3, x + w, y3 + h);
						int z = apdat_.sysSave_.ints[(i == 0 ? 8 : 6) + selectSave_];
						if (z == -1 && i == 0) {
							apdat_.resCom_.DrawSeb(g, x + 10, y3 + 15, 5, 1);
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
							g.DrawString(LT("中断データなし"), 7 + x + w / 2, y3 + 15, 2);
							// An empty suspend box is covered by a black fill drawn in render mode
							// 1 with 128, and no touch area is added for it.
							g.SetRenderMode(1, 128);
							g.SetColor(0, 0, 0);
							g.FillRect(x, y3, w, h);
							g.SetRenderMode();
							if (selectSaveType_ == i && apdat_.IsTopForm(this)) {
								apdat_.resCom_.seb[ 1 ] .Draw(g, 7 + x + w - 40, y3 + 21, apdat_.resCom_.img, -1);
							}
						} else if (z == -1 && i == 1) {
							if (selectSaveType_ == i) {
								g.SetColor(Graphics.GetColorOfRGB(200, 200, 255));
								g.FillRect(7 + x + w / 2 - 36 - 5, y3 + 15 - 1, 82f, 14f);
							}
							surface.GameView.AddTouch(g, 3, 0, y3 - 5, 240, h + 10, 0x20000 | i);
							apdat_.resCom_.DrawSeb(g, x + 10, y3 + 15, 5, 0);
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30)); // 黒
							g.DrawString(LT("空きスロット"), 7 + x + w / 2, y3 + 15, 2);
							if (selectSaveType_ == i && apdat_.IsTopForm(this)) {
								apdat_.resCom_.seb[ 1 ] .Draw(g, 7 + x + w - 40, y3 + 21, apdat_.resCom_.img, -1);
							}
						} else {
							if (selectSaveType_ == i) {
								g.SetColor(Graphics.GetColorOfRGB(200, 200, 255)); // 水色
								g.FillRect(7 + x + 90 - 48 - 5 - (!Jp() ? 6 : 0), y3 + 7 - 1, 106 + (!Jp() ? 18 : 0), 14f);
							}
							surface.GameView.AddTouch(g, 3, 0, y3 - 5, 240, h + 10, 0x20000 | i);
							apdat_.resCom_.DrawSeb(g, x + 10, y3 + 6, 5, (i != 0 ? 0 : 1));
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30)); // 黒
							g.DrawString(LF("11,,+1"), apdat_.sysSave_.strs[(i != 0 ? 2 : 6) + selectSave_], 7 + x + 90, y3 + 7, 2);
							// The stored number packs the date as year*10000 + month*100 + week;
							// e.g. 30412 shows year 3, month 4, week 12. The -1 here and the +1
							// below cancel out.
							int Y = z / 10000 - 1;
							int M = z % 10000 / 100 - 1;
							int D = z % 100 - 1;
							g.SetColor(Graphics.GetColorOfRGB(30, 30, 30)); 
							g.PushFont(12);
							g.DrawString(LF("10,,+2"), LT("<0>年<1>月<2>週", StringUtil.FormatString(JString.ValueOf(Y + 1), 2, ' ') + "\t" + StringUtil.FormatString(JString.ValueOf(M + 1), 2, ' ', false) + "\t" + JString.ValueOf(D + 1)), 7 + x + 70 - 72, y3 + 24);
							// The money value is parsed from strs[4 + slot] for game data or from
							// strs[8 + slot] for suspend data, then formatted by YEN. The names
							// come from strs[2 + slot] and strs[6 + slot] in the same way.
							g.DrawString(MyFormBase.YEN(JLong.ParseLong(apdat_.sysSave_.strs[(i != 0 ? 4 : 8) + selectSave_])), x + 172, y3 + 24, 4);
							g.PopFont();
							if (selectSaveType_ == i && apdat_.IsTopForm(this)) {
								apdat_.resCom_.seb[ 1 ] .Draw(g, 7 + x + 151 + (!Jp() ? 12 : 0), y3 + 12, apdat_.resCom_.img, -1);
							}
						}
						y3 += 47;
					}
					errorFunc_ = 3500;
					y3 -= 2;
					g.SetColor(Graphics.GetColorOfRGB(125, 158, 116));
					g.DrawString( LT( "データを選択してください" ), 120f, y3 + 0, 2 );
					// 描画の原点を戻す
					g.SetOrigin((view_.GetGameWidth() - 240) / 2, view_.GetGameHeight() - 240);
				}
				// キャプチャ中でない場合
				if (!b) {
					// Overlays are drawn in screen coordinates, and only while this form is on top
					// in the menu state; the language button gets exitGame as its callback.
					g.SetOrigin(0, 0);
					// メニュー操作中
					if (apdat_.IsTopForm(this) && state_ == STATE_MENU) {
						if (!GameDefines.NoLanguageFrom) {
							system.form.LanguageForm.DrawButton(g, new System.Threading.ThreadStart(() => {
								exitGame();
								return;
							} ), 20);
						}
						// デバッグ文字列表示
						if (Config.DEBUG) {
							g.SetColor(255, 0, 0);
							int x = 58;
							string lang = bririlin.unity.util.Language.GetLanguageCode();
							if( lang == null ) {
								lang = " null ";
							}
							g.DrawString("Debug Mode", 2.0f, x);
							g.DrawString("[" + lang + "]", 2.0f, x + 12);
							g.DrawStringBold ("__BUILD_TIMESTAMP__", view_.GetGameWidth() - 2, x, Graphics.GetColorOfRGB (255, 255, 255), 4);
						}
					}
				}
			} catch (System.Exception e) {
				if (Config.PRINT) {
					Log.Info (e);
				}
			}
			g.ClearClip();
		}

		/// <summary>
		/// ゲーム終了
		/// </summary>
		/// <returns>ダイアログのプッシュ結果</returns>
		public bool exitGame() {
			// 終了確認ダイアログボックスを作成
			// ゲーム開始前の SDK 終了呼び出し対応
			if (GameDefines.B_NeedCallSDKQuit) { 
				// This is the same quit path as soft label 2 in Update, but this dialog has no
				// choice text and value1_ is not preset.
				TalkingDataGA.DoSDKCallQuit();
				return false;
			}
			dialog_ = SubForm.MakeDialog(LT("ゲームを終了します"));
			return formMan_.Push(dialog_);
		}

		/// <summary>
		/// プッシュされスタックの継続可否
		/// </summary>
		/// <returns><c>true</c>, if resume was successful, <c>false</c> otherwise.</returns>
		public override bool Resume() {
			return base.Resume();
		}

		/// <summary>
		/// 終了
		/// </summary>
		/// <returns><c>true</c>, if finish was successful, <c>false</c> otherwise.</returns>
		public override bool Finish() {
			// Disposes the title resources and then nulls the field, so a second Finish skips
			// Dispose. It also hides the version display.
			base.Finish();
			if (resTitle_ != null) {
				resTitle_.Dispose();
			}
			resTitle_ = null;
			// バージョン表示フラグ<バージョン表示を「表示させない」に>
			GamePad.versionVisible_ = false;

			return true;
		}

		/// <summary>
		/// 画面ステータスを変更
		/// </summary>
		/// <param name="state">状態</param>
		private void ChangeState(int state) {
			// Rows are indexed by state. The menu gets labels 11 and 2, and the new-game and
			// save-slot states get 0 and 3, which matches the soft label 2 and 3 checks in Update.
			int[] ary = softLabels_[state];
			if (ary != null) {
				SetSoftLabel(AppData.softLabels_[ary[0]], AppData.softLabels_[ary[1]], null, null);
			}
			state_ = state;
		}

		/// <summary>
		/// タッチ用の値を取得する
		/// </summary>
		/// <returns>The touch value.</returns>
		/// <param name="type">タイプ</param>
		/// <param name="index">インデックス</param>
		public override int GetTouchValue(int type, int index) {
			if (Config.PRINT) {
				Log.Info("getTouchValue(" + type + "," + index + ")");
			}
			// Only the upper 16 bits select the type, e.g. 0x20001 masks to 131072 (0x20000). That
			// type reads selectSaveType_ in the picker, newGameSelect_ in the new-game state and
			// the cm_ flag otherwise. Type 196608 reads the menu cursor and 1703936 reads cm2_.
			type = (int) (type & 4294901760L);
			switch (type) {
			case 196608:
				return GameForm.StatusY;
			case 131072:
				if (state_ == STATE_SAVESLOT) {
					return selectSaveType_;
				}
				if (state_ == STATE_NEWGAME) {
					return newGameSelect_;
				}
				return !cm_ ? 0 : 1;
			case 1572864:
				return !cm_ ? 0 : 1;
			case 1703936:
				return !cm2_ ? 0 : 1;
			default:
				return base.GetTouchValue(type, index);
			}
		}

		/// <summary>
		/// タッチ用の値を設定する
		/// </summary>
		/// <param name="type">タイプ</param>
		/// <param name="value">値</param>
		public override void SetTouchValue(int type, int value) {
			// Writes mirror GetTouchValue after the same mask. Non-zero values set the ad flags,
			// which the next Update consumes and clears.
			type = (int) (type & 4294901760L);
			switch (type) {
			case 196608:
				GameForm.StatusY = value;
				break;
			case 131072:
				if (state_ == STATE_SAVESLOT) {
					selectSaveType_ = value;
				} else if (state_ == STATE_NEWGAME) {
					newGameSelect_ = value;
				}
				break;
			case 1572864:
				cm_ = !(value == 0);
				break;
			case 1703936:
				cm2_ = !(value == 0);
				break;
			default:
				base.SetTouchValue(type, value);
				break;
			}
		}

		/// <summary>
		/// ハッシュ値の算出
		/// </summary>
		/// <returns>ハッシュ値</returns>
		public override int GetHashCode() {
			return base.GetHashCode();
		}

		/// <summary>
		/// スマートフォンのタッチイベント
		/// </summary>
		/// <returns><c>true</c>, if touch event was onped, <c>false</c> otherwise.</returns>
		/// <param name="e">タッチイベント</param>
		public override bool OnTouchEvent(TouchEvent e) {
			// Returns false when LanguageForm.OnTouchEvent returns false for the event, and true
			// otherwise.
			if (!system.form.LanguageForm.OnTouchEvent(e)) {
				return false;
			}
			return true;
		}
	}
}
