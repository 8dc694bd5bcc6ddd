/*
 * Holds the app-wide state and helpers as a lazily created singleton. On the first GetInstance
 * call, Init binds the canvas, sets up the record store, storage, encryption key and asset
 * security, then creates the boot, title and game forms and registers a resume listener. Two
 * Property records carry persistent data: sysSave_ holds settings, high scores and per-slot
 * summaries, and save_ holds the current game. Their default arrays and index constants are
 * declared here. LoadSystem/SaveSystem and LoadGame/SaveGame move these records between the record
 * store and GameForm's serializers, and the *OLD variants retry under MyConfig.OldKey. The rest
 * covers server URL builders, a blocking save-data upload loop, sound playback and drawing
 * helpers.
 */
namespace main {
	using System;
	using System.Threading;
	using java.lang;
	using java.io;
	using java.util;
	using bririlin.common.cfg;
	using bririlin.unity.ui;
	using bririlin.unity.io;
	using bririlin.unity.form;
	using bririlin.unity.util;
	using surface;
	using form;
	using cfg;
	
	public class AppData {
		/// <summary>
		/// Progress marker. Each SendSaveData overload stores its own number here on entry (900,
		/// 910, 920, 930, then 1000 and 1010 inside the main overload), so the value shows how far
		/// the call chain got.
		/// </summary>
		public static int errorFunc_ = 0;
	
		/// <summary>
		/// Registered through RecordStore.SetListener at the end of Init, so it exists once Init
		/// has finished.
		/// </summary>
		class RecordStoreResume : RecordStoreListener {
			/// <summary>
			/// The order matters: the context is marked expired and a system save is attempted
			/// before the forms and JDK layer are torn down. The static references are nulled so
			/// the GC call can reclaim them, and only then does the app finish. A failed save is
			/// logged but does not stop the shutdown. Outside PTW builds, the method throws instead
			/// of finishing.
			/// </summary>
			public virtual void OnResumeRecordStore() {
				Main.context_.SetExpired();
				if (!Main.RequestSysSave()) {
					Log.Info("**保存に失敗しました**");
				}
				form.FormManager.GetInstance().Destroy(false);
				Main.JdkDestroy();
				AppData.instance_ = null;
				AppData.canvas_ = null;
				Main.context_ = null;
				java.lang.JSystem.Gc();
				Log.Info(" * * Request SysSave * * ");
				if (Config.PTW) {
					PTWPlugin.finishApp();
				} else {
					throw new RuntimeException("LAPTW以外非対応");
				}
				;
			}
	
			public RecordStoreResume() {
			}
		}
	
			
		/// <summary>
		/// Created by GetInstance and reset to null by the resume listener, so a later GetInstance
		/// builds and initializes a fresh instance.
		/// </summary>
		private static AppData instance_ = null;
		/// <summary>
		/// Set in Init from Canvas.GetInstance and used by the key, load and drawing helpers; the
		/// resume listener clears it.
		/// </summary>
		private static Canvas canvas_ = null;
		public const int REGIST_WAIT = 30;
		/// <summary>
		/// Both branches give 117, so DEBUG does not change it. The value is sent as "&amp;ver=" in
		/// every server URL and seeds SYSSAVEI_VER in defSysSaveI_.
		/// </summary>
		public static int APPLI_VERSION = (!Config.DEBUG ? 117 : 117);
		public static readonly int[] APPLI_VERSION_RESOURCE = new int[]{0x0000};
		public ext.util.CmBanner cmBanner_;
		public ext.util.CmIcon cmIcon_;
		public bool startPA_;
	
		/// <summary>
		/// Form IDs returned by FormBase.GetId; RemoveAllMenuForms uses FORMID_SUB to find sub
		/// forms.
		/// </summary>
		public const int FORMID_BOOT = 0;
		public const int FORMID_TITLE = 1;
		public const int FORMID_GAME = 2;
		public const int FORMID_RANK = 3;
		public const int FORMID_SUB = 4;
		public const int FORMID_DEBUG = 5;
		public const int FORMID_PRINT = 6;
	
		public form.BootForm frmBoot_;
		public form.TitleForm frmTitle_;
		public form.GameForm frmGame_;
	
		public const int RES_XLS = 0;
		public const int RES_COM = 1;
		public const int RES_TITLE = 2;
		public const int RES_GAME = 3;
		public const int RES_SOUND = 4;
		public const int RES_END = 5;
	
		public ResourceManager resCom_;
		public ResourceManager resGame_;
		public ResourceManager resComTouch_;
		public ResourceManager resAnimal_;
		public ResourceManager resBill_;
		public ResourceManager resBody_;
		public ResourceManager resBodyOp_;
		public ResourceManager resEvent_;
		public ResourceManager resOther_;
		public ResourceManager resFace_;
		public ResourceManager resHome_;
		public ResourceManager resMap_;
		public ResourceManager resSeason_;
		public ResourceManager resSound_; 
		public string[] manualTexts_;
	
		public Image imgOffScreen_;
		public Graphics graOffScreen_;
	
		public Property sysSave_;
		public Property save_;
		public String platform_;
		public bool transparentEnable_;
		/// <summary>
		/// Slot offset, expected to be 0 or 1. It is added to RSSYS_SAVE1 or RSSYS_AUTO1 to pick
		/// the record, and to the *_SAVE1_* or *_AUTO1_* indices to pick the summary entries. Each
		/// of those groups has exactly two adjacent entries, so a larger value would address the
		/// wrong entry.
		/// </summary>
		public static int currentSaveSlot_;
		public static int currentSaveType_;
		/// <summary>
		/// Either SENDSTATE_WAIT or SENDSTATE_CONNECTING. It is read and written by SendSaveData
		/// and also advanced by Draw when FIRE is pulsed.
		/// </summary>
		private int sendState_;
		public int[] addrSC_ = new int[5];
	
		/// <summary>
		/// One shared generator for Random, so successive calls continue the same sequence.
		/// </summary>
		private static java.util.JRandom random_ = new java.util.JRandom();
	
		public const int RS_SYSTEM = 0;
		public const int RS_RESOURCE = 1;
		public const int RSSYS_SYSSAVE = 0;
		public const int RSSYS_SAVE1 = 1;
		public const int RSSYS_SAVE2 = 2;
		public const int RSSYS_AUTO1 = 3;
		public const int RSSYS_AUTO2 = 4;
		public const int RSRES_XLS = 0;
		public const int RSRES_COM = 1;
		public const int RSRES_TITLE = 2;
		public const int RSRES_GAME = 3;
		public const int RSRES_SOUND = 4;
		/// <summary>
		/// Row RS_SYSTEM lists the system record names in RSSYS_* order. Row RS_RESOURCE lists the
		/// resource files in RSRES_* order and is handed to RecordStore.SetResourceFiles in Init.
		/// </summary>
		public static readonly String[][] RSFILENAMESS = new String[][] { new String[] { "system", "save1", "save2", "auto1", "auto2" }, new String[] { "xls", "com", "title", "game", "sound" } };
	
		/// <summary>
		/// Computed once at class load through Graphics.GetColorOfRGB, so they hold platform colour
		/// values rather than raw RGB triples.
		/// </summary>
		public static int DEF_COLOR_BLACK = Graphics.GetColorOfRGB(0x1e, 0x1e, 0x1e);
		public static int DEF_COLOR_WHITE = Graphics.GetColorOfRGB(0xff, 0xff, 0xff);
		public static int DEF_COLOR_BROWN = Graphics.GetColorOfRGB(0x50, 0x27, 0x27);
		public static int DEF_COLOR_BROWN2 = Graphics.GetColorOfRGB(0x48, 0x40, 0x00);
		public static int DEF_COLOR_GRAY5 = Graphics.GetColorOfRGB(0x44, 0x44, 0x44);
		public static int DEF_COLOR_BLUE = Graphics.GetColorOfRGB(0x00, 0x52, 0xf7);
		public static int DEF_COLOR_BLUE2 = Graphics.GetColorOfRGB(0x17, 0x62, 0xff);
		public static int DEF_COLOR_BLUE3 = Graphics.GetColorOfRGB(0x11, 0x9c, 0xff);
		public static int DEF_COLOR_BLUE4 = Graphics.GetColorOfRGB(0x51, 0xad, 0xf5);
	
		/// <summary>
		/// Holds the same five names as RSFILENAMESS[RS_RESOURCE], in RES_XLS..RES_SOUND order.
		/// </summary>
		public static String[] strDatFileName_ = new String[] { "xls", "com", "title", "game", "sound" };
		
		/// <summary>
		/// PlayBgm stops any entry of this list that is in state 2 before starting a new track.
		/// BGM01 and BGM10 sit in SE instead, so PlayBgm does not stop them.
		/// </summary>
		public static readonly int[] BGM = new int[] {
			AppData.RESSOUND_SND_BGM00, AppData.RESSOUND_SND_BGM02, AppData.RESSOUND_SND_BGM03, AppData.RESSOUND_SND_BGM04, AppData.RESSOUND_SND_BGM05, AppData.RESSOUND_SND_BGM06,
			AppData.RESSOUND_SND_BGM07, AppData.RESSOUND_SND_BGM08, AppData.RESSOUND_SND_BGM09
		};
		
		/// <summary>
		/// PlaySe does not read this list; it indexes resSound_.sound directly.
		/// </summary>
		public static readonly int[] SE = new int[] {
			AppData.RESSOUND_SND_BGM01, AppData.RESSOUND_SND_BGM10,
			AppData.RESSOUND_SND_SE00, AppData.RESSOUND_SND_SE01, AppData.RESSOUND_SND_SE02, AppData.RESSOUND_SND_SE03, AppData.RESSOUND_SND_SE04,
			AppData.RESSOUND_SND_SE05, AppData.RESSOUND_SND_SE06, AppData.RESSOUND_SND_SE07, AppData.RESSOUND_SND_SE08, AppData.RESSOUND_SND_SE09,
			AppData.RESSOUND_SND_SE10, AppData.RESSOUND_SND_SE11, AppData.RESSOUND_SND_SE12, AppData.RESSOUND_SND_SE13, AppData.RESSOUND_SND_SE14, AppData.RESSOUND_SND_SE15
		};
	
		/// <summary>
		/// Indices into resSound_.sound: 0 to 10 are the BGM entries and 11 to 26 the SE entries.
		/// </summary>
		public const int RESSOUND_SND_BGM00 = 0;
		public const int RESSOUND_SND_BGM01 = 1;
		public const int RESSOUND_SND_BGM02 = 2;
		public const int RESSOUND_SND_BGM03 = 3;
		public const int RESSOUND_SND_BGM04 = 4;
		public const int RESSOUND_SND_BGM05 = 5;
		public const int RESSOUND_SND_BGM06 = 6;
		public const int RESSOUND_SND_BGM07 = 7;
		public const int RESSOUND_SND_BGM08 = 8;
		public const int RESSOUND_SND_BGM09 = 9;
		public const int RESSOUND_SND_BGM10 = 10;
		public const int RESSOUND_SND_SE00 = 11;
		public const int RESSOUND_SND_SE01 = 12;
		public const int RESSOUND_SND_SE02 = 13;
		public const int RESSOUND_SND_SE03 = 14;
		public const int RESSOUND_SND_SE04 = 15;
		public const int RESSOUND_SND_SE05 = 16;
		public const int RESSOUND_SND_SE06 = 17;
		public const int RESSOUND_SND_SE07 = 18;
		public const int RESSOUND_SND_SE08 = 19;
		public const int RESSOUND_SND_SE09 = 20;
		public const int RESSOUND_SND_SE10 = 21;
		public const int RESSOUND_SND_SE11 = 22;
		public const int RESSOUND_SND_SE12 = 23;
		public const int RESSOUND_SND_SE13 = 24;
		public const int RESSOUND_SND_SE14 = 25;
		public const int RESSOUND_SND_SE15 = 26;
	
		/// <summary>
		/// Indices into softLabels_; IsPushSoftLabel compares the on-screen label text with
		/// softLabels_[index].
		/// </summary>
		public const int SOFT_NONE = 0;
		public const int SOFT_KETTEI = 1;
		public const int SOFT_SYURYOU = 2;
		public const int SOFT_MODORU = 3;
		public const int SOFT_HAI = 4;
		public const int SOFT_IIE = 5;
		public const int SOFT_KAKUNIN = 6;
		public const int SOFT_SAVE = 7;
		public const int SOFT_MENU = 8;
		public const int SOFT_MY = 9;
		public const int SOFT_HIGH_RANK = 10;
		public const int SOFT_SITE = 11;
		
		/// <summary>
		/// Index 0 (SOFT_NONE) is the empty string, so it matches an empty soft label.
		/// </summary>
		public static readonly String[] softLabels_ = new String[] { 
			string.Empty, "決定", "終了", "戻る", "はい", "いいえ", "確認", "ｾｰﾌﾞ", "ﾒﾆｭｰ", "自分", "上位", "ｻｲﾄ"
		};
	
		public const int RESCOM_SEB_BARW = 0;
		public const int RESCOM_SEB_FINGER_L = 1;
		public const int RESCOM_SEB_FINGER_R = 2;
		public const int RESCOM_SEB_TITLEBAR = 3;
		public const int RESCOM_SEB_NUM1 = 4;
		public const int RESCOM_SEB_SAVELOAD = 5;
	
		public const int RESGAME_SEB_TREE = 0;
		public const int RESGAME_SEB_BRIRILIN = 1;
	
		public const int RESCOMTOUCH_SEB_TOUCH_SCR_BAR = 0;
		public const int RESCOMTOUCH_SEB_TOUCH_SCR_ARW = 1;
		public const int RESCOMTOUCH_SEB_TOUCH_ARROW = 2;
	
		/* SysDate */
		public const int SYSSAVEP_END = 0;
		/// <summary>
		/// Positions in sysSave_.ints. Each value must equal its position in defSysSaveI_, and
		/// SYSSAVEI_END (20) equals that array's length.
		/// </summary>
		public const int SYSSAVEI_VER = 0;
		public const int SYSSAVEI_FLAG = 1;
		public const int SYSSAVEI_BGM_LEVEL = 2;
		public const int SYSSAVEI_SE_LEVEL = 3;
		public const int SYSSAVEI_REGIST_WAIT = 4;
		public const int SYSSAVEI_SAVE_EXIST = 5;
		public const int SYSSAVEI_SAVE1_DATE = 6;
		public const int SYSSAVEI_SAVE2_DATE = 7;
		public const int SYSSAVEI_AUTO1_DATE = 8;
		public const int SYSSAVEI_AUTO2_DATE = 9;
		public const int SYSSAVEI_CURRENT_SAVE = 10;
		public const int SYSSAVEI_OPEN_HIGHSPEED = 11;
		public const int SYSSAVEI_SCREEN_ORIENTATION = 12;
		public const int SYSSAVEI_CURRENCY = 13;
		public const int SYSSAVEI_PADMODE = 14;
		public const int SYSSAVEI_CM_CLICK = 15;
		public const int SYSSAVEI_FIRST_BOOT = 16;
		public const int SYSSAVEI_BOOT_COUNT = 17;
		public const int SYSSAVEI_ZENKAI_VER = 18;
		/// <summary>
		/// Unlike its neighbours this index is a static field rather than a const, but its value 19
		/// is still the last slot before SYSSAVEI_END.
		/// </summary>
		public static int SYSSAVEI_INTERSTITIAL = 19;
		public const int SYSSAVEI_END = 20;
		/// <summary>
		/// Bit in sysSave_.ints[SYSSAVEI_FLAG]; ResourceReDownload clears it with BitUtil.Off.
		/// </summary>
		public const int SYSSAVE_FLAG_RES_DOWNLOADED = 0x01;
		/// <summary>
		/// Positions in sysSave_.lngs. NewGame and AddMoney update SYSSAVEL_HIGHSCORE together with
		/// SYSSAVES_HIGHSCORE_NAME.
		/// </summary>
		public const int SYSSAVEL_HIGHSCORE = 0;
		public const int SYSSAVEL_NET_HIGHSCORE = 1;
		public const int SYSSAVEL_MONEY_HIGHSCORE = 2;
		public const int SYSSAVEL_MONEY_NET_HIGHSCORE = 3;
		public const int SYSSAVEL_END = 4;
		/// <summary>
		/// Positions in sysSave_.strs. The SAVE1/SAVE2 and AUTO1/AUTO2 pairs are adjacent so that
		/// adding currentSaveSlot_ selects the slot. SYSSAVES_ERROR is cleared after a successful
		/// upload.
		/// </summary>
		public const int SYSSAVES_HIGHSCORE_NAME = 0;
		public const int SYSSAVES_MONEY_HIGHSCORE_NAME = 1;
		public const int SYSSAVES_SAVE1_NAME = 2;
		public const int SYSSAVES_SAVE2_NAME = 3;
		public const int SYSSAVES_SAVE1_MONEY = 4;
		public const int SYSSAVES_SAVE2_MONEY = 5;
		public const int SYSSAVES_AUTO1_NAME = 6;
		public const int SYSSAVES_AUTO2_NAME = 7;
		public const int SYSSAVES_AUTO1_MONEY = 8;
		public const int SYSSAVES_AUTO2_MONEY = 9;
		public const int SYSSAVES_ERROR = 10;
		public const int SYSSAVES_END = 11;
		/// <summary>
		/// SYSSAVEB_DATA holds the bytes from GameForm.Serialize_sys, rewritten on every
		/// SaveSystem.
		/// </summary>
		public const int SYSSAVEB_DATA = 0;
		public const int SYSSAVEB_BRIRILIN_SERVICE = 1;
		public const int SYSSAVEB_CM_ICON = 2;
		public const int SYSSAVEB_END = 3;
	
		/* GameDate */
		public static readonly Property[] defSysSaveP_ = new Property[] {
		};
	
		/// <summary>
		/// The order must follow the SYSSAVEI_* indices. The -1 date defaults mark slots that have
		/// not yet been written by SaveGame.
		/// </summary>
		public static readonly int[] defSysSaveI_ = new int[] {
			AppData.APPLI_VERSION, // 0.バージョン
			0x00000000, // 1.FLAG
			3, // 2.BGMボリューム
			3, // 3.SEボリューム
			0x00000000, // 4.各コメント表示制限時間
			0x00000000, // 5.SAVEDATA有無
			-1, // 6.SAVEDATA時間1
			-1, // 7.SAVEDATA時間2
			-1, // 8.AUTOSAVEDATA時間1
			-1, // 9.AUTOSAVEDATA時間2
			0x00000000, // 10.currentSaveSlot_
			0x00000000, // 11.オートセーブ倍速スイッチ ０＝OFF １＝ON
			-1, // 12.戻り値をとるアクティビティの向きの帳消し
			0x00000000, // 13.多点タッチ２本指 左利き右利き設定 0：右利き　1：左利き
			0x00000001, // 14.ゲーム画面モード(ゲーム中)
			0x00000000, // 15.CMバナークリック回数
			0x00000000, // 16.1回目の起動かどうか:(0:1回目以降,1:1回目)
			0x00000000, // 17.起動回数
			100,        // 18.初代バージョンアップ用 コメントズレ対応版数(100:初代バージョンアップ未対応)
			0x00000000, // 19.インタースティシャル広告表示回数
		};
	
		/// <summary>
		/// One entry per SYSSAVEL_* index (four entries, SYSSAVEL_END).
		/// </summary>
		public static readonly long[] defSysSaveL_ = new long[] {
			0x00000000, // 0.ハイスコア
			0x00000000, // 1.ハイスコア(通信)
			0x00000000, // 2.所持金ハイスコア
			0x00000000 // 3.所持金ハイスコア(通信)
		};
	
		/// <summary>
		/// Eleven entries, matching SYSSAVES_END. The last one is the SYSSAVES_ERROR text.
		/// </summary>
		public static readonly String[] defSysSaveS_ = new String[] {
			"記録がありません", //0
			"記録がありません", //1
			"都立ふつう高校1", //2
			"都立ふつう高校2", //3
			"103", //4
			"104", //5
			"県立じどう高校1", //6
			"県立じどう高校2", //7
			"105", //8
			"106", //9
			string.Empty
		};
	
		/// <summary>
		/// Built with dimensions {3, 0}, giving one entry per SYSSAVEB_* index (SYSSAVEB_END is 3).
		/// </summary>
		public static readonly byte[][] defSysSaveB_ = JTool.MakeArray<byte[][]>(new int[] { 3, 0 });
	
		/* SaveDate */
		public const int SAVEP_END = 0;
		/// <summary>
		/// Positions in save_.ints; they must match defSaveI_. SaveGame overwrites YEAR, MONTH and
		/// WEEK from GameForm.TimeDay.
		/// </summary>
		public const int SAVEI_SAVEDATA_VERSION = 0;
		public const int SAVEI_GAME_SPEED = 1;
		public const int SAVEI_QUALITY = 2;
		public const int SAVEI_QUALITY2 = 3;
		public const int SAVEI_COMMENT_ROAD = 4;
		public const int SAVEI_COMMENT_KENTIKU = 5;
		public const int SAVEI_COMMENT_SCROLL = 6;
		public const int SAVEI_YEAR = 7;
		public const int SAVEI_MONTH = 8;
		public const int SAVEI_WEEK = 9;
		public const int SAVEI_END = 10;
		public const int SAVEL_MONEY = 0;
		public const int SAVEL_END = 1;
		public const int SAVES_NAME = 0;
		public const int SAVES_END = 1;
		public const int SAVEB_GAMEDATA = 0;
		public const int SAVEB_END = 1;
	
		public const int ENDING_YEAR = 15;
	
		private const int SENDSTATE_WAIT = 0;
		private const int SENDSTATE_CONNECTING = 1;
	
		public const int CALL_MODE_ADMOB = 0;
		public const int CALL_MODE_MENU = 1;
		public const int CALL_MODE_MASTER = 2;
	
		public static readonly Property[] defSaveP_ = new Property[] {
		};
	
		/// <summary>
		/// Template for a new save. SAVEI_SAVEDATA_VERSION starts at 0 and SaveGame sets it to 1.
		/// </summary>
		public static readonly int[] defSaveI_ = new int[] {
			0x00000000, // 0.saveDataVersion
			0x00000000, // 1.ゲームスピード
			0x00000001, // 2.品質
			0x00000001, // 3.品質2
			0x00000000, // 4.コメント(0:ON 1:OFF)(道路)
			0x00000000, // 5.コメント(0:ON 1:OFF)(建築)
			0x00000000, // 6.コメント(0:ON 1:OFF)(スクロール)
			0x00000000, // 7.年
			0x00000003, // 8.月
			0x00000003 // 9.週
		};
	
		/// <summary>
		/// Starting money for NewGame. If it exceeds the stored high score, NewGame records it as
		/// the new high score.
		/// </summary>
		public static readonly long[] defSaveL_ = new long[] {
			500123, // 0.所持金
		};
	
		public static readonly String[] defSaveS_ = new String[] {
			string.Empty, //0
		};
	
		/// <summary>
		/// Built with dimensions {1, 0}; the single entry is SAVEB_GAMEDATA, which SaveGame fills.
		/// </summary>
		public static readonly byte[][] defSaveB_ = JTool.MakeArray<byte[][]>(new int[] { 1, 0 });
	
		/// <summary>
		/// Init runs before the first caller receives the instance. Later calls reuse it until the
		/// resume listener clears instance_.
		/// </summary>
		public static AppData GetInstance() {
			if (instance_ == null) {
				instance_ = new AppData();
				instance_.Init();
			}
			return instance_;
		}
	
		/// <summary>
		/// Steps run in a fixed order: platform flags, config, record store, resource file names,
		/// storage, encryption key, asset security, surfaces, the record-store check again, then
		/// the forms and the listener. The forms are created only after storage and keys exist.
		/// </summary>
		private void Init() {
			canvas_ = Canvas.GetInstance();
	
			platform_ = Config.GetPlatform();
			transparentEnable_ = true;
			// Platforms whose name starts with "L" turn transparency off; every other platform
			// keeps it on.
			if (platform_.StartsWith("L")) {
				transparentEnable_ = false;
			}
	
			MyConfig.Init(IApplication.GetProperty("MIDlet-Jar-URL"));
			// When Setup reports false, a new record store is created and the MonkeyForBanhao flag
			// is set. A failure is only logged under Config.PRINT, so Init carries on.
			try {
				if (!RecordStore.Setup()) {
					RecordStore.CreateRecordStore();
					Assets.Scripts.data.MonkeyForBanhao.IsCreateRecordStoreOK = true;
				}
			} catch (Exception ex) {
				if (Config.PRINT) {
					Log.Info(ex);
				}
			}
			RecordStore.SetResourceFiles(RSFILENAMESS[RS_RESOURCE]);
			// The storage path is formed from a fixed prefix plus Config.APPLI_NAME.
			Storage.Setup(2, 8, "welmelia/" + Config.APPLI_NAME);
	
			// The eleven ints are packed into 44 bytes, low byte first. For example, a word
			// 0x01020304 at keys[0] would fill key[0..3] with 04, 03, 02, 01, because byte j takes
			// bits (j % 4) * 8 of keys[j / 4].
			int[] keys = new int[11];
			byte[] key = new byte[keys.Length * 4];
			for (int j = 0; j < key.Length; j++) {
				key[j] = (byte)(((uint)keys[j / 4]) >> (j % 4 * 8) & 0xff);
			}
			// The key is installed before PreferencesToFile and before any record is read.
			// MyConfig receives the same bytes; the *OLD loaders call MyConfig.OldKey before
			// reading and MyConfig.ResetKey afterwards.
			Encrypter.SetEncryptionKey(key);
			MyConfig.BackupKey(key);
			RecordStore.PreferencesToFile();
			// Debug builds that are not PTW pass null keys with the flag true; all other builds
			// pass a 32-entry array.
			if (Config.DEBUG && !Config.PTW) {
				/* デバッグ時はセキュリティ無効*/
				AssetReader.SetSecurity(null, true);
			} else {
				long[] securityKeys = new long[32];
				AssetReader.SetSecurity(securityKeys, true);
			}
			SurfaceManager.Setup();
	
			// Repeats the setup check from above, now after the encryption key, asset security and
			// surfaces have been set up.
			try {
				if (!RecordStore.Setup()) {
					RecordStore.CreateRecordStore();
					Assets.Scripts.data.MonkeyForBanhao.IsCreateRecordStoreOK = true;
				}
			} catch (Exception ex) {
				if (Config.PRINT) {
					Log.Info(ex);
				}
			}
	
			frmBoot_ = new BootForm();
			frmTitle_ = new TitleForm();
			frmGame_ = new GameForm();
	
			// The listener is registered last, so its shutdown path only runs against a fully
			// built instance.
			RecordStore.SetListener(new RecordStoreResume());
		}
	
		/// <summary>
		/// Builds the URL as URL_DATA + optional "dir/" + file + ".dat". For example, dir "img" and
		/// file "a" give URL_DATA + "img/a.dat", while a null dir gives URL_DATA + "a.dat". All
		/// arrays from Http.Connect are returned.
		/// </summary>
		public byte[][] PhpDlFile(String dir, String file) {
			String url = Config.URL_DATA + (dir != null ? dir + "/" : string.Empty) + file + ".dat";
			return Http.Connect(url, null, false, true);
		}
	
		/// <summary>
		/// Same URL as PhpDlFile but with the last Http.Connect flag false; only the first array of
		/// the result is returned.
		/// </summary>
		public byte[] PhpDlFile2(String dir, String file) {
			String url = Config.URL_DATA + (dir != null ? dir + "/" : string.Empty) + file + ".dat";
			return Http.Connect(url, null, false, false)[0];
		}
	
		/// <summary>
		/// Null arguments are left out of the query by MakeQuery. For example, CgiRegistURL("x",
		/// null) yields URL_REGIST + "&amp;ver=117&amp;cm=x".
		/// </summary>
		public byte[] CgiRegist(String cm, String r) {
			String url = CgiRegistURL(cm, r);
			return Http.Connect(url, null, true);
		}
	
		public String CgiRegistURL(String cm, String r) {
			cm = MakeQuery("&cm=", cm);
			r = MakeQuery("&r=", r);
			String url = Config.URL_REGIST + "&ver=" + AppData.APPLI_VERSION + cm + r;
			return url;
		}
	
		/// <summary>
		/// The score, ranking and get-score calls all follow one pattern: a *URL method adds
		/// "&amp;ver=" and each non-null parameter, and the matching call passes that URL to
		/// Http.Connect with no body.
		/// </summary>
		public byte[] CgiRegistScore(String m, String s, String r) {
			String url = CgiRegistScoreURL(m, s, r);
			return Http.Connect(url, null, false);
		}
	
		public String CgiRegistScoreURL(String m, String s, String r) {
			m = MakeQuery("&m=", m);
			s = MakeQuery("&s=", s);
			r = MakeQuery("&r=", r);
			String url = Config.URL_REGIST_SCORE + "&ver=" + AppData.APPLI_VERSION + m + s + r;
			return url;
		}
	
		public byte[] CgiGetScore(String m) {
			String url = CgiGetScoreURL(m);
			return Http.Connect(url, null, false);
		}
	
		public String CgiGetScoreURL(String m) {
			m = MakeQuery("&m=", m);
			String url = Config.URL_GET_SCORE + "&ver=" + AppData.APPLI_VERSION + m;
			return url;
		}
	
		public byte[] CgiRanking(String m, String r, String p) {
			String url = CgiRankingURL(m, r, p);
			return Http.Connect(url, null, false);
		}
	
		public String CgiRankingURL(String m, String r, String p) {
			m = MakeQuery("&m=", m);
			r = MakeQuery("&r=", r);
			p = MakeQuery("&p=", p);
			String url = Config.URL_RANKING + "&ver=" + AppData.APPLI_VERSION + m + r + p;
			return url;
		}
	
		/// <summary>
		/// Only null suppresses the parameter. An empty string still appends the bare key, so
		/// MakeQuery("&amp;m=", "") gives "&amp;m=".
		/// </summary>
		public static String MakeQuery(String query, String param) {
			if (param == null) {
				return string.Empty;
			}
			return query + param;
		}
	
		/// <summary>
		/// The upper bound is applied first and the lower bound second. When min &gt; max the
		/// result is therefore min: Clamp(5, 10, 3) becomes 3 and then 10.
		/// </summary>
		public static int Clamp(int val, int min, int max) {
			if (val > max) {
				val = max;
			}
			if (val < min) {
				val = min;
			}
			return val;
		}
	
		/// <summary>
		/// Same order as the int version: max first, then min, so min wins if the bounds are
		/// inverted.
		/// </summary>
		public static float Clamp(float val, float min, float max) {
			if (val > max) {
				val = max;
			}
			if (val < min) {
				val = min;
			}
			return val;
		}
	
		public static long Clamp(long val, long min, long max) {
			if (val > max) {
				val = max;
			}
			if (val < min) {
				val = min;
			}
			return val;
		}
	
		/// <summary>
		/// One-sided bounds. ClampMin raises val up to min, and ClampMax lowers val down to max.
		/// </summary>
		public static int ClampMin(int val, int min) {
			if (val < min) {
				return min;
			}
			return val;
		}
	
		public static int ClampMax(int val, int max) {
			if (val > max) {
				return max;
			}
			return val;
		}
	
		public static long ClampMin(long val, long min) {
			if (val < min) {
				return min;
			}
			return val;
		}
	
		public static long ClampMax(long val, long max) {
			if (val > max) {
				return max;
			}
			return val;
		}
	
		/// <summary>
		/// When the values are equal, Max returns v1 and Min returns v2; the result is the same
		/// either way.
		/// </summary>
		public static int Max(int v1, int v2) {
			if (v1 < v2) {
				return v2;
			}
			return v1;
		}
	
		public static int Min(int v1, int v2) {
			if (v1 < v2) {
				return v1;
			}
			return v2;
		}
	
		/// <summary>
		/// Starts a fresh Property from the sysSave defaults. On "ap" platforms with Config.MUTE_SE
		/// set, the SE level is forced to 0. Both loaders call this before Load, and LoadSystem
		/// also calls it when every attempt fails.
		/// </summary>
		public void InitSystemSaveData() {
			sysSave_ = new Property(defSysSaveP_, defSysSaveI_, defSysSaveL_, defSysSaveS_, defSysSaveB_);
			if (Config.MUTE_SE) {
				if (platform_.StartsWith("ap")) {
					sysSave_.ints[SYSSAVEI_SE_LEVEL] = 0;
				}
			}
		}
	
		/// <summary>
		/// Returns false when the system store has no records; in that case sysSave_ is left
		/// untouched. Returns true after the record is loaded and GameForm's system state is
		/// restored. An IllegalFileException moves to LoadSystemOLD, and if that also returns false
		/// the defaults are rebuilt. Exceptions thrown by LoadSystemOLD reach the caller.
		/// </summary>
		public bool LoadSystem() {
			if (Config.PRINT) {
				Log.Info("LoadSystem(Start)");
			}
			RecordStore loadSystem_rs = null;
			ByteArrayInputStream loadSystem_in = null;
			try {
				loadSystem_rs = RecordStore.OpenRecordStore(RS_SYSTEM);
				if (Config.PRINT) {
					Log.Info("loadSystem_rs.getNumRecords()=" + loadSystem_rs.GetNumRecords());
				}
				if (loadSystem_rs.GetNumRecords() == 0) {
					return false;
				}
				byte[] loadSystem_sys = RecordStore.ReadRecord(RS_SYSTEM, RSSYS_SYSSAVE);
				InitSystemSaveData();
				sysSave_.Load(loadSystem_sys);
				if (Config.PRINT) {
					Log.Info("loadSystem_プロパティに収納");
				}
				// The bins can only be read after sysSave_.Load, because SYSSAVEB_DATA comes from
				// the loaded record.
				loadSystem_in = new ByteArrayInputStream(sysSave_.bins[SYSSAVEB_DATA]);
				GameForm.Deserialize_sys(loadSystem_in);
				loadSystem_in.Close(); loadSystem_in = null;
			} catch (IllegalFileException ife) {
				if (Config.PRINT) {
					Log.Info("[catch]" + ife);
				}
				if (loadSystem_in != null) {
					loadSystem_in.Close();
				}
				loadSystem_in = null;
				if (loadSystem_rs != null) {
					loadSystem_rs.CloseRecordStore();
				}
				loadSystem_rs = null;
				bool loadSystem_flag;
				loadSystem_flag = LoadSystemOLD();
				if (!loadSystem_flag) {
					InitSystemSaveData();
				}
				return loadSystem_flag;
			} finally {
				if (loadSystem_in != null) {
					loadSystem_in.Close();
				}
				loadSystem_in = null;
				if (loadSystem_rs != null) {
					loadSystem_rs.CloseRecordStore();
				}
				loadSystem_rs = null;
			}
			return true;
		}
	
		/// <summary>
		/// Repeats LoadSystem's steps while MyConfig.OldKey is active. The finally block always
		/// calls MyConfig.ResetKey, even when reading throws. With no catch, an
		/// IllegalFileException here reaches LoadSystem's caller.
		/// </summary>
		public bool LoadSystemOLD() {
			if (Config.PRINT) {
				Log.Info("LoadSystemOLD(Start)");
			}
			RecordStore loadSystemOLD_rs = null;
			ByteArrayInputStream loadSystemOLD_in = null;
			try {
				MyConfig.OldKey();
				loadSystemOLD_rs = RecordStore.OpenRecordStore(RS_SYSTEM);
				if (Config.PRINT) {
					Log.Info("loadSystemOLD_rs.getNumRecords()=" + loadSystemOLD_rs.GetNumRecords());
				}
				if (loadSystemOLD_rs.GetNumRecords() == 0) {
					return false;
				}
				byte[] loadSystemOLD_sys = RecordStore.ReadRecord(RS_SYSTEM, RSSYS_SYSSAVE);
				InitSystemSaveData();
				sysSave_.Load(loadSystemOLD_sys);
				if (Config.PRINT) {
					Log.Info("loadSystemOLD_プロパティに収納");
				}
				loadSystemOLD_in = new ByteArrayInputStream(sysSave_.bins[SYSSAVEB_DATA]);
				GameForm.Deserialize_sys(loadSystemOLD_in);
				loadSystemOLD_in.Close(); loadSystemOLD_in = null;
			} finally {
				if (loadSystemOLD_in != null) {
					loadSystemOLD_in.Close();
				}
				loadSystemOLD_in = null;
				if (loadSystemOLD_rs != null) {
					loadSystemOLD_rs.CloseRecordStore();
				}
				loadSystemOLD_rs = null;
				MyConfig.ResetKey();
			}
			return true;
		}
	
		/// <summary>
		/// GameForm's system state is serialized into SYSSAVEB_DATA first, so the record written to
		/// RSSYS_SYSSAVE always includes it. Requires sysSave_ to exist, so InitSystemSaveData or
		/// LoadSystem must have run first.
		/// </summary>
		public void SaveSystem() {
			RecordStore rs = null;
			try {
				ByteArrayOutputStream out1 = null;
				out1 = new ByteArrayOutputStream();
				GameForm.Serialize_sys(out1);
				sysSave_.bins[SYSSAVEB_DATA] = out1.ToByteArray();
				out1.Close();
				rs = RecordStore.OpenRecordStore(RS_SYSTEM);
				rs.WriteRecord(RSSYS_SYSSAVE, sysSave_.ToByteArray());
			} finally {
				if (rs != null) {
					rs.CloseRecordStore();
				}
				rs = null;
			}
		}
	
		/// <summary>
		/// Builds save_ in memory from the defaults and names it; nothing is written to the store.
		/// Starting money of 500123 replaces the high score and its name when it beats the stored
		/// score. The screen-orientation entry is reset to 0.
		/// </summary>
		public void NewGame(String name) {
			if (Config.PRINT) {
				Log.Info("AppData.newGame_0");
			}
			save_ = new Property(defSaveP_, defSaveI_, defSaveL_, defSaveS_, defSaveB_);
			save_.strs[0] = name;
			if (save_.lngs[SAVEL_MONEY] > sysSave_.lngs[SYSSAVEL_HIGHSCORE]) {
				sysSave_.strs[SYSSAVES_HIGHSCORE_NAME] = save_.strs[0];
				sysSave_.lngs[SYSSAVEL_HIGHSCORE] = save_.lngs[SAVEL_MONEY];
			}
			if (Config.PRINT) {
				Log.Info("AppData.newGame_1");
			}
			sysSave_.ints[SYSSAVEI_SCREEN_ORIENTATION] = 0;
		}
	
		public void SaveGame() {
			SaveGame(false);
		}
	
		/// <summary>
		/// Runs in this order: GameForm.HiScoreSave, mark the save as version 1, serialize the game
		/// into SAVEB_GAMEDATA, derive the date, money and name, write the slot record, copy the
		/// summaries into sysSave_, then SaveSystem persists those summaries. With
		/// GameDefines.ISSaveOut set, the same bytes are also exported.
		/// </summary>
		public void SaveGame(bool auto) {
			RecordStore rs = null;
			ByteArrayOutputStream out1 = null;
			try {
				GameForm.HiScoreSave();
				save_.ints[SAVEI_SAVEDATA_VERSION] = 1;
				out1 = new ByteArrayOutputStream();
				GameForm.Serialize(out1);
				save_.bins[SAVEB_GAMEDATA] = out1.ToByteArray();
				out1.Close();
				// 48 days make a year, 4 make a month and 12 months make a year. For example,
				// TimeDay 53 gives year 53 / 48 + 1 = 2, month (53 / 4) % 12 + 1 = 2, and week 53
				// % 4 + 1 = 2.
				save_.ints[SAVEI_YEAR] = GameForm.TimeDay / 48 + 1;
				save_.ints[SAVEI_MONTH] = GameForm.TimeDay / 4 % 12 + 1;
				save_.ints[SAVEI_WEEK] = GameForm.TimeDay % 4 + 1;
				save_.lngs[SAVEL_MONEY] = GameForm.Shikin;
				save_.strs[SAVES_NAME] = GameForm.SchoolName;
				rs = RecordStore.OpenRecordStore(RS_SYSTEM);
				// Picks the record by mode and slot. A manual save in slot 1 writes record
				// RSSYS_SAVE1 + 1 = 2 ("save2"), and an auto save in slot 0 writes record 3
				// ("auto1").
				rs.WriteRecord((!auto ? RSSYS_SAVE1 : RSSYS_AUTO1) + currentSaveSlot_, save_.ToByteArray());
				// The date is packed as year * 10000 + month * 100 + week, so year 2, month 2,
				// week 2 is stored as 20202. This replaces the -1 that marks an empty slot.
				sysSave_.ints[(!auto ? SYSSAVEI_SAVE1_DATE : SYSSAVEI_AUTO1_DATE) + currentSaveSlot_] = save_.ints[SAVEI_YEAR] * 100 * 100 + save_.ints[SAVEI_MONTH] * 100 + save_.ints[SAVEI_WEEK];
				sysSave_.strs[(!auto ? SYSSAVES_SAVE1_MONEY : SYSSAVES_AUTO1_MONEY) + currentSaveSlot_] = JString.ValueOf(save_.lngs[SAVEL_MONEY]);
				sysSave_.strs[(!auto ? SYSSAVES_SAVE1_NAME : SYSSAVES_AUTO1_NAME) + currentSaveSlot_] = save_.strs[SAVES_NAME];
				SaveSystem();
				if (GameDefines.ISSaveOut) {
					Assets.Scripts.data.MonkeyData.SaveDataToAndroidExternDir(save_.ToByteArray());
				};
	
			} finally {
				if (out1 != null) {
					out1.Close();
				}
				out1 = null;
				if (rs != null) {
					rs.CloseRecordStore();
				}
				rs = null;
			}
		}
	
		public void LoadGame(int slot) {
			LoadGame(slot, false);
		}
	
		/// <summary>
		/// The slot choice is stored and persisted through SaveSystem before reading, so it is
		/// saved even if the load then fails. An IllegalFileException switches to LoadGameOLD with
		/// the same arguments; any other exception reaches the caller.
		/// </summary>
		public void LoadGame(int slot, bool auto) {
			if (Config.PRINT) {
				Log.Info("LoadGame(" + slot + "," + auto + ")");
			}
			RecordStore rs = null;
			ByteArrayInputStream in1 = null;
			currentSaveSlot_ = slot;
			sysSave_.ints[SYSSAVEI_CURRENT_SAVE] = slot;
			SaveSystem();
			try {
				rs = RecordStore.OpenRecordStore(RS_SYSTEM);
				byte[] a = RecordStore.ReadRecord(RS_SYSTEM, (!auto ? RSSYS_SAVE1 : RSSYS_AUTO1) + currentSaveSlot_);
				save_ = new Property(defSaveP_, defSaveI_, defSaveL_, defSaveS_, defSaveB_);
				save_.Load(a);
				if (Config.PRINT) {
					Log.Info("--読み込み完了--");
					Log.Info("DATE  " + (save_.ints[SAVEI_YEAR] * 100 * 100 + save_.ints[SAVEI_MONTH] * 100 + save_.ints[SAVEI_WEEK]));
					Log.Info("MONEY " + JString.ValueOf(save_.lngs[SAVEL_MONEY]));
					Log.Info("NAME  " + save_.strs[SAVES_NAME]);
				}
				in1 = new ByteArrayInputStream(save_.bins[SAVEB_GAMEDATA]);
				GameForm.Deserialize(in1);
				in1.Close(); in1 = null;
				if (Config.PRINT) {
					Log.Info("ゲームデータ読み込み完了 " + save_.ints[SAVEI_QUALITY2]);
				}
				// Linear filtering is turned on only when SAVEI_QUALITY2 is 1.
				canvas_.SetLinearFilterEnable(save_.ints[SAVEI_QUALITY2] == 1);
			} catch (IllegalFileException e) {
				if (Config.PRINT) {
					Log.Info("[catch]" + e);
				}
				if (in1 != null) {
					in1.Close();
				}
				in1 = null;
				if (rs != null) {
					rs.CloseRecordStore();
				}
				rs = null;
				// The stream and store are closed and nulled first, so the old-key path opens its
				// own handle and the finally block has nothing left to close.
				LoadGameOLD(slot, auto);
			} finally {
				if (in1 != null) {
					in1.Close();
				}
				in1 = null;
				if (rs != null) {
					rs.CloseRecordStore();
				}
				rs = null;
			}
		}
	
		/// <summary>
		/// Repeats LoadGame's steps while MyConfig.OldKey is active, with MyConfig.ResetKey in
		/// finally. Failures here propagate because there is no catch.
		/// </summary>
		public void LoadGameOLD(int slot, bool auto) {
			if (Config.PRINT) {
				Log.Info("LoadGameOLD(" + slot + "," + auto + ")");
			}
			RecordStore loadGameOLD_rs = null;
			ByteArrayInputStream loadGameOLD_in = null;
				
			currentSaveSlot_ = slot;
			sysSave_.ints[SYSSAVEI_CURRENT_SAVE] = slot;
			SaveSystem();
			try {
				MyConfig.OldKey();
				loadGameOLD_rs = RecordStore.OpenRecordStore(RS_SYSTEM);
				byte[] loadGameOLD_sav = RecordStore.ReadRecord(RS_SYSTEM, (!auto ? RSSYS_SAVE1 : RSSYS_AUTO1) + currentSaveSlot_);
				save_ = new Property(defSaveP_, defSaveI_, defSaveL_, defSaveS_, defSaveB_);
				save_.Load(loadGameOLD_sav);
				if (Config.PRINT) {
					Log.Info("--読み込み完了--");
					Log.Info("DATE  " + (save_.ints[SAVEI_YEAR] * 100 * 100 + save_.ints[SAVEI_MONTH] * 100 + save_.ints[SAVEI_WEEK]));
					Log.Info("MONEY " + JString.ValueOf(save_.lngs[SAVEL_MONEY]));
					Log.Info("NAME  " + save_.strs[SAVES_NAME]);
				}
				loadGameOLD_in = new ByteArrayInputStream(save_.bins[SAVEB_GAMEDATA]);
				GameForm.Deserialize(loadGameOLD_in);
				loadGameOLD_in.Close(); loadGameOLD_in = null;
				if (Config.PRINT) {
					Log.Info("ゲームデータ読み込み完了 " + save_.ints[SAVEI_QUALITY2]);
				}
				canvas_.SetLinearFilterEnable(save_.ints[SAVEI_QUALITY2] == 1);
			} finally {
				if (loadGameOLD_in != null) {
					loadGameOLD_in.Close();
				}
				loadGameOLD_in = null;
				if (loadGameOLD_rs != null) {
					loadGameOLD_rs.CloseRecordStore();
				}
				loadGameOLD_rs = null;
				MyConfig.ResetKey();
			}
		}
	
		public bool IsPushSoftLabel(int softlabel) {
			return IsPushSoftLabel(softlabel, 0);
		}
	
		/// <summary>
		/// Returns true when the left label shows softLabels_[softlabel] and key 2097152 pulses, or
		/// when the right label shows it and KEY_BIT_BACK_PAGE pulses. A pulse of key also returns
		/// true on its own in either test, because the || binds outside the label comparison.
		/// </summary>
		public bool IsPushSoftLabel(int softlabel, int key) {
			String left = canvas_.GetSoftLabelL();
			String right = canvas_.GetSoftLabelR();
			if ((left.Equals(softLabels_[softlabel])) && (canvas_.CheckKeyPulse(2097152)) || canvas_.CheckKeyPulse(key)) {
				return true;
			}
			if ((right.Equals(softLabels_[softlabel])) && (canvas_.CheckKeyPulse(Canvas.KEY_BIT_BACK_PAGE)) || canvas_.CheckKeyPulse(key)) {
				return true;
			}
			return false;
		}
	
		public void DrawWindow(Graphics g, int width, int height, int top, String title) {
			DrawWindow(g, width, height, top, title, 120);
		}
	
		/// <summary>
		/// Centres the window on a 240 x 240 area and shifts it down by top. For width 200, height
		/// 100 and top 0, the window starts at x = 20, y = 70. A 20-pixel title band is drawn with
		/// the titlebar sprite, and the title is drawn at x = center; the default of 120 is the
		/// middle of the area. The body then starts 18 pixels lower with height 82.
		/// </summary>
		public void DrawWindow(Graphics g, int width, int height, int top, String title, int center) {
			int screenWidth = 240;
			int screenHeight = 240;
		
			int x = (screenWidth - width) / 2;
			int y = (screenHeight - height) / 2 + top;
		
			// A zero or negative size draws nothing. x and y are computed first but are only used
			// after this check.
			if (width <= 0 || height <= 0) {
				return;
			}
		
			g.SetColor(0x2a, 0x28, 0x2e);
			g.FillRect(x - 1, y - 2, width + 2, 20);
			g.SetColor(0xef, 0xe7, 0xd2);
			g.FillRect(x - 1 + 1, y - 2 + 1, width, 19);
	
			// titlebar[1] indexes resCom_.img, and titlebar[5] sets the drawn height of the bar.
			int[] titlebar = resCom_.seb[RESCOM_SEB_TITLEBAR].GetSprite(0, 0);
			g.DrawImage(resCom_.img[titlebar[1]], screenWidth / 2 - width / 2 + 1, screenHeight / 2 - height / 2 + top, 0, 0, width - 2, titlebar[5]);
		
			g.SetColor(0xf6, 0xff, 0xf2);
			g.DrawString(title, center, y + 2, 2);
		
			y += 18;
			height -= 18;
			// When height is 18 or less, only the title band is drawn.
			if (height <= 0) {
				return;
			}
	
			g.SetColor(0x2a, 0x28, 0x2e);
			g.DrawRect(x - 1, y, width + 1, height);
			g.SetColor(0xd1, 0xda, 0x97);
			g.FillRect(x, y, width, height);
			g.SetColor(0x9a, 0xa3, 0x54);
			// The inner outline is skipped when it would have no size.
			if (width - 1 > 0 && height - 1 > 0) {
				g.DrawRect(x, y, width - 1, height - 1);
			}
		}
	
		/// <summary>
		/// Works on the digits of the absolute value and inserts a comma before every third digit
		/// counted from the right. For example, -1234567 becomes "1,234,567" and then "-1,234,567".
		/// Values with three or fewer digits get no comma.
		/// </summary>
		public static String CommaSeparate(long value) {
			bool isNeg = value < 0;
			if (isNeg) {
				value = -value;
			}
			String s = string.Empty + value;
			String ret = string.Empty;
			int cnt = 0;
			for (int i = s.Length - 1; i >= 0; i--) {
				if (cnt > 0 && cnt % 3 == 0) {
					ret = "," + ret;
				}
				ret = s.CharAt(i) + ret;
				cnt++;
			}
			if (isNeg) {
				ret = "-" + ret;
			}
			return ret;
		}
	
		/// <summary>
		/// n must be non-zero. NextInt() % n keeps the sign of the random int, and Abs folds it
		/// back, giving 0 to |n| - 1.
		/// </summary>
		public static int Random(int n) {
			return java.lang.JMath.Abs(random_.NextInt() % n);
		}
	
		/// <summary>
		/// A track already in state 2 is left playing rather than restarted. Otherwise every BGM
		/// entry in state 2 is stopped before the requested sound starts, so at most one track from
		/// the BGM list is left in that state by this method.
		/// </summary>
		public void PlayBgm(int bgm) {
			if (resSound_.sound[bgm].GetState() == 2) {
				return;
			}
			for (int ii = 0; ii < BGM.Length; ii++) {
				if (resSound_.sound[BGM[ii]].GetState() == 2) {
					resSound_.sound[BGM[ii]].Stop();
				}
			}
			SoundPlayer player = SoundPlayer.GetInstance();
			player.Play(resSound_.sound[bgm]);
		}
	
		/// <summary>
		/// A null entry is ignored. The sound is only started when its state is 3 or 0, so a sound
		/// in any other state is not restarted.
		/// </summary>
		public void PlaySe(int se) {
			SoundPlayer player = SoundPlayer.GetInstance();
			if (resSound_.sound[se] != null) {
				if (resSound_.sound[se].GetState() == 3 || resSound_.sound[se].GetState() == 0) {
					player.Play(resSound_.sound[se]);
				};
			}
		}
	
		/// <summary>
		/// The sound is handed to Main.SetJingle with 20 before it is played through PlaySe, so
		/// PlaySe's state check still applies.
		/// </summary>
		public void PlayJingle(int jingle) {
			Main.SetJingle(resSound_.sound[jingle], 20);
			PlaySe(jingle);
		}
	
		/// <summary>
		/// Http's error text, when present, replaces the localized default message.
		/// </summary>
		public String GetHttpErrorText() {
			String s = Language.LT("通信を許可し電波状態を確認して下さい。", string.Empty);
			if (Http.GetErrorText() != null) {
				s = Http.GetErrorText();
			};
	
			return s;
		}
	
		/// <summary>
		/// The overloads funnel into the (text, int, Exception) version. The bool form maps
		/// scratchpad true to type 1 and false to type 0; th defaults to null.
		/// </summary>
		public void SendSaveData(String text) {
			errorFunc_ = 900;
			SendSaveData(text, false);
		}
	
		public void SendSaveData(String text, bool scratchpad) {
			errorFunc_ = 910;
			SendSaveData(text, scratchpad, null);
		}
	
		public void SendSaveData(String text, bool scratchpad, Exception th) {
			errorFunc_ = 920;
			SendSaveData(text, !scratchpad ? 0 : 1, th);
		}
	
		public void SendSaveData(String text, int type) {
			errorFunc_ = 930;
			SendSaveData(text, type, null);
		}
	
		/// <summary>
		/// Blocks the caller in a loop. While waiting it shows a prompt; once FIRE is pressed it
		/// gathers the save bytes, splits them into 51200-byte parts and posts an info part
		/// followed by each data part. After a complete upload it clears SYSSAVES_ERROR, saves the
		/// system record and shows a completion dialog before breaking out. Errors open a retry
		/// dialog instead.
		/// </summary>
		public void SendSaveData(String text, int type, Exception th) {
			errorFunc_ = 1000;
			// Error details are kept only when Config.APPLI_TYPE is 0; otherwise err stays null
			// and no error panel is drawn.
			if (Config.APPLI_TYPE != 0) {
				th = null;
			}
			text = "dev=" + platform_ + "\nver" + AppData.APPLI_VERSION + "\n" + text;
			Canvas canvas = Canvas.GetInstance();
			canvas.SetSoftLabel(0, string.Empty);
			canvas.SetSoftLabel(1, string.Empty);
			JCalendar calendar = JCalendar.GetInstance();
			errorFunc_ = 1010;
			// Builds a "year.MM.dd_HH.mm.ss" stamp, with every part after the year padded to two
			// digits (for example, 9 h 5 m 3 s becomes "09.05.03"). JCalendar.MONTH is zero-based,
			// hence the + 1.
			calendar.SetTime(new JDate(JSystem.CurrentTimeMillis()));
			String year = string.Empty + (calendar.Get(JCalendar.YEAR));
			String month = string.Empty + (calendar.Get(JCalendar.MONTH) + 1);
			if (month.Length == 1) {
				month = "0" + month;
			}
			String day = string.Empty + (calendar.Get(JCalendar.DATE));
			if (day.Length == 1) {
				day = "0" + day;
			}
			String hour = string.Empty + (calendar.Get(JCalendar.HOUR_OF_DAY));
			if (hour.Length == 1) {
				hour = "0" + hour;
			}
			String minute = string.Empty + (calendar.Get(JCalendar.MINUTE));
			if (minute.Length == 1) {
				minute = "0" + minute;
			}
			String second = string.Empty + (calendar.Get(JCalendar.SECOND));
			if (second.Length == 1) {
				second = "0" + second;
			}
			String cur = string.Empty + year + "." + month + "." + day + "_" + hour + "." + minute + "." + second + string.Empty;

			bool sds_err = false;

			sendState_ = SENDSTATE_WAIT;
			canvas.ClearKeyBuffer();
			String err = null;
			// err starts with the last failed URL reduced to its final segment without extension,
			// followed by the error code. For example, ".../b/get.cgi" with code 500 becomes
			// "get,500". The exception text is then cut to start at the simple type name, and the
			// status of ConnectionException or UIException is appended.
			if (th != null) {
				err = string.Empty;
				if (Http.GetErrorUrl() != null) {
					String url = Http.GetErrorUrl();
					int idx = url.LastIndexOf('/');
					if (idx != -1) {
						url = url.Substring(idx + 1);
					}
					idx = url.LastIndexOf('.');
					if (idx != -1) {
						url = url.Substring(0, idx);
					}
					err += url + "," + Http.GetErrorCode() + "\n";
				}
				String msg = string.Empty + th;
				String name = th.GetType().Name;
				int idx2 = name.LastIndexOf('.');
				if (idx2 != -1) {
					name = name.Substring(idx2 + 1);
				}
				idx2 = msg.IndexOf(name);
				if (idx2 != -1) {
					msg = msg.Substring(idx2);
				}
				if (th is ConnectionException) {
					msg += "," + ((ConnectionException) th).GetStatus();
				}
				if (th is UIException) {
					msg += "," + ((UIException) th).GetStatus();
				}
				err += msg;
			}
			// The panel is drawn once, then the method waits for FIRE to be released. Without
			// this, the press that led here would be read as the confirm pulse.
			if (Config.APPLI_TYPE == 0) {
				Draw(err);
				while ((canvas.GetKeypadState() & Canvas.KEY_BIT_FIRE) != 0) {
					try {
						JThread.Sleep(100);
					} catch (ThreadAbortException) {
					}
				}
			}
		
			// One pass per 100 ms. In WAIT, the prompt and copy hint are drawn and a FIRE pulse
			// switches to CONNECTING; Draw can also make that switch.
			while (true) {
				canvas.DecideKeyState();
				try {
					if (sendState_ == SENDSTATE_WAIT) {
						Draw(err, true);
						if (canvas.CheckKeyPulse(1024)) {
							// 戻る
						} else if (canvas.CheckKeyPulse(Canvas.KEY_BIT_FIRE)) {
							sendState_ = SENDSTATE_CONNECTING;
						}
					} else if (sendState_ == SENDSTATE_CONNECTING) {
						Draw(err);
						byte[] raw = null;
						// Chooses the bytes to send. Type 1 sends scratchpad 0, and type 2 sends
						// scratchpads 0 and 1 joined together. Type 0 sends the current manual
						// save record, falling back to scratchpad 0 if the read fails; the failure
						// text is appended once, guarded by sds_err. With APPLI_TYPE 1 only the
						// record read is attempted.
						if (Config.APPLI_TYPE == 0) {
							if (type == 1) {
								text += "\nscratchpad";
								raw = bririlin.unity.io.ScratchPad.ReadByteArray(0, 0, bririlin.unity.io.ScratchPad.GetSPSize(0));
							} else if (type == 2) {
								text += "\nall-scratchpad";
								byte[] raw1 = bririlin.unity.io.ScratchPad.ReadByteArray(0, 0, bririlin.unity.io.ScratchPad.GetSPSize(0));
								byte[] raw2 = bririlin.unity.io.ScratchPad.ReadByteArray(1, 0, bririlin.unity.io.ScratchPad.GetSPSize(1));
								raw = new byte[raw1.Length + raw2.Length];
								JSystem.Arraycopy(raw1, 0, raw, 0, raw1.Length);
								JSystem.Arraycopy(raw2, 0, raw, raw1.Length, raw2.Length);
							} else if (type == 0) {
								try {
									RecordStore rs = RecordStore.OpenRecordStore(RS_SYSTEM);
									raw = RecordStore.ReadRecord(RS_SYSTEM, RSSYS_SAVE1 + currentSaveSlot_);
									rs.CloseRecordStore();
								} catch (Exception th2) {
									if (!sds_err) {
										text = text + "\nRecordStore[" + th2.ToString() + "]";
									}
									raw = bririlin.unity.io.ScratchPad.ReadByteArray(0, 0, bririlin.unity.io.ScratchPad.GetSPSize(0));
									sds_err = true;
								}
							}
						} else if (Config.APPLI_TYPE == 1) {
							try {
								RecordStore rs = RecordStore.OpenRecordStore(RS_SYSTEM);
								raw = RecordStore.ReadRecord(RS_SYSTEM, RSSYS_SAVE1 + currentSaveSlot_);
								rs.CloseRecordStore();
							} catch (Exception) {
								sds_err = true;
							}
						}
						String url2 = Config.URL_SP + "&ver=" + AppData.APPLI_VERSION;
						// Allocates one info part plus ceil(length / 51200) data parts. For
						// example, 120000 bytes give (120000 + 51199) / 51200 = 3 data parts
						// (51200, 51200 and 17600 bytes), so four entries in total. An empty raw
						// gives only the info part.
						byte[][] raws = new byte[(raw.Length + (51200 - 1)) / 51200 + 1][];
						String[] files = new String[raws.Length];
						String[] indexs = new String[files.Length];
			
						if (Config.DEBUG) {
							String log = (save_ == null ? string.Empty : save_.strs[0]) + "\n" + text + "\n";
							try {
								RecordStore rs = RecordStore.OpenRecordStore(RS_SYSTEM);
								byte[] raw2 = RecordStore.ReadRecord(RS_SYSTEM, RSSYS_SAVE1 + currentSaveSlot_);
								Property save = new Property(defSaveP_, defSaveI_, defSaveL_, defSaveS_, defSaveB_);
								save.Load(raw2);
								rs.CloseRecordStore();
							} catch (Exception) {
							}
							raws[0] = StringEx.GetBytes(log);
						} else {
							raws[0] = StringEx.GetBytes((save_ == null ? string.Empty : save_.strs[0]) + "\n" + text);
						}
						// The info part carries the save name, or an empty string when no save
						// exists, followed by a newline and text; DEBUG builds add a trailing
						// newline.
						files[0] = "info";
						indexs[0] = "0";
			
						// Data parts are named "save", "save-sys" (type 1) or "save-all" (type 2).
						// Their indexes count from 0, so both the info part and the first data
						// part carry index "0".
						int idx3 = 0;
						for (int ii = 0; ii < raws.Length - 1; ii++) {
							int len = raw.Length - idx3;
							if (len > 51200) {
								len = 51200;
							}
							int ii2 = ii + 1;
							raws[ii2] = new byte[len];
							JSystem.Arraycopy(raw, idx3, raws[ii2], 0, len);
							files[ii2] = "save";
							if (type == 1) {
								files[ii2] += "-sys";
							} else if (type == 2) {
								files[ii2] += "-all";
							}
							indexs[ii2] = string.Empty + ii;
							idx3 += len;
						}
						bool retry = false;
						// i advances only after a successful Post. If the retry dialog returns 8,
						// the state goes back to WAIT and continue restarts the whole send after
						// the next confirm. Any other answer keeps i unchanged, so the same part
						// is posted again.
						for (int i = 0; i < raws.Length; ) {
							Draw(err);
							try {
								Post(url2, files[i], indexs[i], cur, raws[i]);
								i++;
							} catch (Exception th3) {
								if (Config.PRINT) {
									Log.Info(th3);
								}
								Dialog d1 = new Dialog(3, "ｴﾗｰ");
								d1.SetText(Language.LT("エラーが発生しました。リトライしますか？", string.Empty));
								if (d1.Show() == 8) {
									while ((canvas.GetKeypadState() & Canvas.KEY_BIT_FIRE) != 0) {
										try {
											JThread.Sleep(100);
										} catch (ThreadAbortException) {
										}
									}
									sendState_ = SENDSTATE_WAIT;
									canvas.ClearKeyBuffer();
									retry = true;
									break;
								}
							}
						}
						if (retry) {
							continue;
						}
						// The stored error text is cleared and persisted before the completion
						// dialog appears.
						sysSave_.strs[SYSSAVES_ERROR] = string.Empty;
						SaveSystem();
						Dialog d2 = new Dialog(0, "完了");
						d2.SetText(Language.LT("送信を完了しました。\nご協力ありがとうございます。\n今後もハルモランドを宜しくお願い致します。", string.Empty));
						d2.Show();
						break;
					}
					JThread.Sleep(100);
				} catch (Exception th2) {
					if (Config.PRINT) {
						Log.Info(th2);
					}
					Dialog d = new Dialog(3, "ｴﾗｰ");
					d.SetText(Language.LT("エラーが発生しました。リトライしますか？", string.Empty));
					if (d.Show() == 8) {
						while ((canvas.GetKeypadState() & Canvas.KEY_BIT_FIRE) != 0) {
							try {
								JThread.Sleep(100);
							} catch (ThreadAbortException) {
							}
						}
						sendState_ = SENDSTATE_WAIT;
						canvas.ClearKeyBuffer();
					}
				}
			}
		}
	
		private void Draw(String err) {
			Draw(err, false);
		}
	
		/// <summary>
		/// Draws the upload screen. When err is non-null, boxes and the error text appear in the
		/// upper area, and the status line moves from y = 106 down to y = 186. Each message is
		/// centred at x = 120 using its font width. In WAIT a FIRE pulse also switches sendState_
		/// to CONNECTING, so drawing can advance the state.
		/// </summary>
		private void Draw(String err, bool copy) {
			Canvas canvas = Canvas.GetInstance();
			Graphics g = canvas.BeginPaint();
			Font font = g.GetFont(null);
		
			g.SetColor(Graphics.GetColorOfRGB(0, 0, 64));
			if (err != null) {
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				g.DrawRect(1, 1, 237, 147);
				g.DrawRect(1, 150, 237, 88);
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				g.DrawString(Language.LT("【エラー情報】", string.Empty), 120, 5, 2);
				TextLayout.Draw(g, err, 5, 20, 230, 100, Graphics.GetColorOfRGB(255, 255, 255), 2, 0);
				if (copy) {
					g.SetColor(Graphics.GetColorOfRGB(0, 255, 255));
					g.DrawString(Language.LT("[＊]キーでコピー出来ます", string.Empty), 120, 133, 2);
				}
			}
			int t = 106;
			if (err != null) {
				t = 186;
			}
			if (sendState_ == SENDSTATE_WAIT) {
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				String m = Language.LT("決定キーを押すと送信を開始します。", string.Empty);
				g.DrawString(m, 120 - font.StringWidth(m) / 2, t);
			
				if (canvas.CheckKeyPulse(Canvas.KEY_BIT_FIRE)) {
					sendState_ = SENDSTATE_CONNECTING;
				}
			} else if (sendState_ == SENDSTATE_CONNECTING) {
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				String m = Language.LT("セーブデータの送信中...", string.Empty);
				g.DrawString(m, 120 - font.StringWidth(m) / 2, t);
				m = Language.LT("電源キーを押さないでください。", string.Empty);
				g.DrawString(m, 120 - font.StringWidth(m) / 2, t + 16);
			}
			canvas.EndPaint();
		}
	
		/// <summary>
		/// Sends data as the body, with file, index and the bracketed date added to the query, for
		/// example "&amp;file=save&amp;index=1&amp;date=(...)".
		/// </summary>
		private void Post(String url, String file, String index, String date, byte[] data) {
			Http.Connect(url + "&file=" + file + "&index=" + index + "&date=(" + date + ")", data, true);
		}
	
		/// <summary>
		/// The int amount is added to the long money. When the new total beats the stored high
		/// score, the score and the save's name are copied into sysSave_. These changes stay in
		/// memory until a save writes them.
		/// </summary>
		public long AddMoney(int add) {
			save_.lngs[SAVEL_MONEY] = save_.lngs[SAVEL_MONEY] + add;
			if (save_.lngs[SAVEL_MONEY] > sysSave_.lngs[SYSSAVEL_HIGHSCORE]) {
				sysSave_.strs[SYSSAVES_HIGHSCORE_NAME] = save_.strs[SAVES_NAME];
				sysSave_.lngs[SYSSAVEL_HIGHSCORE] = save_.lngs[SAVEL_MONEY];
			}
			return save_.lngs[SAVEL_MONEY];
		}
	
		/// <summary>
		/// Lowering money never touches the high score, and nothing stops the total from going
		/// below zero.
		/// </summary>
		public long SubMoney(int sub) {
			save_.lngs[SAVEL_MONEY] = save_.lngs[SAVEL_MONEY] - sub;
			return save_.lngs[SAVEL_MONEY];
		}
	
		public void DrawBox(Graphics g, int BoxX1, int BoxY1, int BoxX2, int BoxY2) {
			DrawBox(g, BoxX1, BoxY1, BoxX2, BoxY2, 0);
		}
	
		/// <summary>
		/// Width and height come from the two corners. A filled box gets three outlines, each 1
		/// pixel further in, in the three fill colours.
		/// </summary>
		public void DrawBox(Graphics g, int BoxX1, int BoxY1, int BoxX2, int BoxY2, int head) {
	
			int width = BoxX2 - BoxX1;
			int height = BoxY2 - BoxY1;
			g.SetColor(Graphics.GetColorOfRGB(0xf8, 0xfd, 0xfa));
			g.FillRect(BoxX1, BoxY1, width, height);
			g.SetColor(Graphics.GetColorOfRGB(0xcf, 0xf5, 0xd6));
			g.DrawRect(BoxX1, BoxY1, width - 1, height - 1);
			g.SetColor(Graphics.GetColorOfRGB(0xf8, 0xfd, 0xfa));
			g.DrawRect(BoxX1 + 1, BoxY1 + 1, width - 2 - 1, height - 2 - 1);
			g.SetColor(Graphics.GetColorOfRGB(0xec, 0xfa, 0xef));
			g.DrawRect(BoxX1 + 2, BoxY1 + 2, width - 4 - 1, height - 4 - 1);
		}
	
		public bool IsTopForm(FormBase formBase) {
			FormManager formMan = FormManager.GetInstance();
			return formBase == formMan.GetTopForm();
		}
	
		/// <summary>
		/// Walks from the top index down, so popping a form only shifts entries that have already
		/// been visited. Only sub forms reporting IsMenu are popped. The method always returns
		/// true.
		/// </summary>
		public bool RemoveAllMenuForms() {
			FormManager formManager = FormManager.GetInstance();
			int formsNum = formManager.GetFormsNum();
			for (int i = formsNum - 1; i >= 0; i--) {
				FormBase formbase = formManager.GetForm(i);
				if (formbase.GetId() != AppData.FORMID_SUB) {
					continue;
				}
				SubForm sub = (SubForm) formbase;
				if (sub.IsMenu()) {
					formManager.Pop(sub);
				}
			}
			;
			return true;
		}
	
		/// <summary>
		/// The downloaded flag is cleared first, and SaveSystem runs in finally, so the cleared
		/// flag is stored even if emptying the resource store throws. Errors while closing the
		/// store are ignored.
		/// </summary>
		public void ResourceReDownload() {
			sysSave_.ints[AppData.SYSSAVEI_FLAG] = BitUtil.Off(sysSave_.ints[AppData.SYSSAVEI_FLAG], AppData.SYSSAVE_FLAG_RES_DOWNLOADED);
			RecordStore rs = null;
			try {
				rs = RecordStore.OpenRecordStore(AppData.RS_RESOURCE);
				rs.RemoveAllRecord();
			} finally {
				if (rs != null) {
					try {
						rs.CloseRecordStore();
					} catch (Exception) {
					}
				}
				rs = null;
				SaveSystem();
			}
		}
	
		/// <summary>
		/// Requests a collection, yields, then sleeps 100 ms; an exception from the sleep is
		/// ignored.
		/// </summary>
		public static void Gc() {
			JSystem.Gc();
			JThread.Yield();
			try {
				JThread.Sleep(100);
			} catch (Exception) {
			}
		}
	
		public const int FILL_MARGIN_W = 4;
		public const int FILL_MARGIN_H = 1;
		
		public void DrawNumImage(Graphics g, int seb, long value, int x, int y) {
			DrawNumImage(g, seb, string.Empty, value, string.Empty, x, y, 0, 1);
		}
	
		public void DrawNumImage(Graphics g, int seb, long value, int x, int y, int padding) {
			DrawNumImage(g, seb, string.Empty, value, string.Empty, x, y, padding, 1);
		}
	
		public void DrawNumImage(Graphics g, int seb, long value, int x, int y, int padding, int anchor) {
			DrawNumImage(g, seb, string.Empty, value, string.Empty, x, y, padding, anchor);
		}
	
		public void DrawNumImage(Graphics g, int seb, String header, long value, String footer, int x, int y) {
			DrawNumImage(g, seb, header, value, footer, x, y, 0, 1);
		}
	
		public void DrawNumImage(Graphics g, int seb, String header, long value, String footer, int x, int y, int padding) {
			DrawNumImage(g, seb, header, value, footer, x, y, padding, 1);
		}
	
		/// <summary>
		/// For example, value -305 gives 3 digits (divider 100) plus one minus glyph. With w = 10
		/// and padding 2, the width is 4 * 12 - 2 = 46, so anchor bit 2 moves x left by 23 and bit
		/// 4 by 46; bits 32 and 64 centre or bottom-align on h. The digits come out as 305 / 100 =
		/// 3, then 5 / 10 = 0, then 5. Header and footer characters select frame c - '0', and
		/// spaces leave a gap.
		/// </summary>
		public void DrawNumImage(Graphics g, int seb, String header, long value, String footer, int x, int y, int padding, int anchor) {
			int[] sprite = resCom_.seb[seb].GetSprite(0, 0);
			int w = sprite[4];
			int h = sprite[5];
			bool minus = value < 0;
			if (value < 0) {
				value *= -1;
			}
			long displayLength = 1;
			long divider = 1;
			long v = value;
			// Counts digits by repeated division; zero still takes one digit.
			while ((v / 10) > 0) {
				v /= 10;
				divider *= 10;
				displayLength++;
			}
		
			long totalNum = displayLength + header.Length + footer.Length;
			if (minus) {
				totalNum++;
			}
			totalNum *= w + padding;
			totalNum -= padding;
			if ((anchor & 2) != 0) {
				x -= (int) totalNum / 2;
			} else if ((anchor & 4) != 0) {
				x -= (int) totalNum;
			}
			if ((anchor & 32) != 0) {
				y -= h / 2;
			} else if ((anchor & 64) != 0) {
				y -= h;
			}
		
			for (int i = 0; i < header.Length; i++) {
				char c = header.CharAt(i);
				if (c != ' ') {
					resCom_.seb[seb].DrawFrame(g, x, y, resCom_.img, (c - '0'), -1);
				}
				x += w + padding;
			}
			if (minus) {
				// Frame 45 is used for the minus sign only when the seb has more frames than that.
				// Otherwise a white-shadowed black "-" string is drawn in its place.
				if (45 < resCom_.seb[seb].GetMaxFrame()) {
					resCom_.seb[seb].DrawFrame(g, x, y, resCom_.img, 45, -1);
				} else {
					g.SetColor(Graphics.GetColorOfRGB(0xff, 0xff, 0xff));
					g.DrawString("-", x + 1, y + 1, 17);
					g.SetColor(Graphics.GetColorOfRGB(0x00, 0x00, 0x00));
					g.DrawString("-", x, y, 17);
				}
				x += w + padding;
			}
			v = value;
			for (int i = 0; i < displayLength; i++) {
				resCom_.seb[seb].DrawFrame(g, x, y, resCom_.img, (int) (v / divider), -1);
				v %= divider;
				divider /= 10;
				x += w + padding;
			}
		
			for (int i = 0; i < footer.Length; i++) {
				char c = footer.CharAt(i);
				if (c != ' ') {
					resCom_.seb[seb].DrawFrame(g, x, y, resCom_.img, (c - '0'), -1);
				}
				x += w + padding;
			}
		}
	
		public int DrawNumImage(Graphics g, int seb, String value, int x, int y) {
			return DrawNumImage(g, seb, value, x, y, 0, 17);
		}
	
		public int DrawNumImage(Graphics g, int seb, String value, int x, int y, int padding) {
			return DrawNumImage(g, seb, value, x, y, padding, 17);
		}
	
		/// <summary>
		/// Lays out each character as frame c - '0' and returns the total width. For example, "12"
		/// with w = 8 and padding 1 is 2 * 9 - 1 = 17 pixels wide. The default anchor is 17.
		/// </summary>
		public int DrawNumImage(Graphics g, int seb, String value, int x, int y, int padding, int anchor) {
			int[] sprite = resCom_.seb[seb].GetSprite(0, 0);
			int w = sprite[4];
			int h = sprite[5];
			int totalNum = value.Length * (w + padding) - padding;
			if ((anchor & 2) != 0) {
				x -= totalNum / 2;
			} else if ((anchor & 4) != 0) {
				x -= totalNum;
			}
			if ((anchor & 32) != 0) {
				y -= h / 2;
			} else if ((anchor & 64) != 0) {
				y -= h;
			}
		
			for (int i = 0; i < value.Length; i++) {
				char c = value.CharAt(i);
				if (c != ' ') {
					resCom_.seb[seb].DrawFrame(g, x, y, resCom_.img, (c - '0'), -1);
				}
				x += w + padding;
			}
		
			return totalNum;
		}
	
		/// <summary>
		/// Shared result buffer: each call to GetEvenlyDivisionArea overwrites the array returned
		/// by the previous call.
		/// </summary>
		private int[] getEvenlyDivisionArea_tmp_ = new int[2];
	
		/// <summary>
		/// Splits left..right into max equal cells with padding gaps between them. For example,
		/// 0..100 with padding 5 and max 3 gives width (100 - 10) / 3 = 30, so index 1 is [35, 65].
		/// Any remainder from the division ends up after the last cell. max must be non-zero.
		/// </summary>
		public int[] GetEvenlyDivisionArea(int left, int right, int padding, int index, int max) {
			int width = (right - left - padding * (max - 1)) / max;
			getEvenlyDivisionArea_tmp_[0] = left + index * (width + padding);
			getEvenlyDivisionArea_tmp_[1] = left + index * (width + padding) + width;
			return getEvenlyDivisionArea_tmp_;
		}
	
		/// <summary>
		/// Draws every sprite of the frame, skipping those with a negative image index in
		/// sprite[1]. Each is offset by sprite[6] and sprite[7]. A width or height of -1 falls back
		/// to the sprite's own sprite[4] or sprite[5].
		/// </summary>
		public void DrawSebScale(Graphics g, int x, int y, Seb seb, int frame, int width, int height) {
			ResourceManager manager = seb.GetManager();
			foreach (int[] sprite in seb.GetSprites(frame)) {
				if (sprite[1] < 0) {
					continue;
				}
				int w = width;
				int h = height;
				if (w == -1) {
					w = sprite[4];
				}
				if (h == -1) {
					h = sprite[5];
				}
				Image image = manager.img[sprite[1]];
				g.DrawScaledImage(image, x + sprite[6], y + sprite[7], w, h, sprite[2], sprite[3], sprite[4], sprite[5]);
			}
		}
	
		/// <summary>
		/// Each of the target size and source rectangle values may be -1 independently, which
		/// selects the sprite's own value for that field.
		/// </summary>
		public void DrawSebScale(Graphics g, int x, int y, int width, int height, Seb seb, int frame, int sx, int sy, int swidth, int sheight) {
			ResourceManager manager = seb.GetManager();
			foreach (int[] sprite in seb.GetSprites(frame)) {
				if (sprite[1] < 0) {
					continue;
				}
				int w = width != -1 ? width : sprite[4];
				int h = height != -1 ? height : sprite[5];
				int sx2 = sx != -1 ? sx : sprite[2];
				int sy2 = sy != -1 ? sy : sprite[3];
				int swidth2 = swidth != -1 ? swidth : sprite[4];
				int sheight2 = sheight != -1 ? sheight : sprite[5];
				Image image = manager.img[sprite[1]];
				g.DrawScaledImage(image, x + sprite[6], y + sprite[7], w, h, sx2, sy2, swidth2, sheight2);
			}
		}
		
		/// <summary>
		/// Draws only the sprite at the given line of the frame, with the same -1 fallbacks; a
		/// negative image index draws nothing.
		/// </summary>
		public void DrawSebScale(Graphics g, int x, int y, int width, int height, Seb seb, int frame, int line, int sx, int sy, int swidth, int sheight) {
			ResourceManager manager = seb.GetManager();
			int[][] sprites = seb.GetSprites(frame);
			int[] sprite = seb.GetSprite(frame, line);
			if (sprite[1] < 0) {
			   return;
			}
			int w = width != -1 ? width : sprite[4];
			int h = height != -1 ? height : sprite[5];
			int sx2 = sx != -1 ? sx : sprite[2];
			int sy2 = sy != -1 ? sy : sprite[3];
			int swidth2 = swidth != -1 ? swidth : sprite[4];
			int sheight2 = sheight != -1 ? sheight : sprite[5];
			Image image = manager.img[sprite[1]];
			g.DrawScaledImage(image, x + sprite[6], y + sprite[7], w, h, sx2, sy2, swidth2, sheight2);
		}
	
		/// <summary>
		/// Winding count against a horizontal ray; the polygon must have at least one point, and i
		/// % Length closes it from the last point back to the first. For the square (0,0), (10,0),
		/// (10,10), (0,10): point (5,5) crosses only the right edge, giving +1, so it is inside.
		/// Point (15,5) has every vertex to its left, giving 0, so it is outside.
		/// </summary>
		public bool CheckPointInPolygon(int x, int y, int[][] aPoint) {
			int crossNum = 0;
			int[] p = aPoint[0];
			bool px = x <= p[0];
			bool py = y <= p[1];
			for (int i = 1; i < aPoint.Length + 1; i++) {
				int[] p2 = aPoint[i % aPoint.Length];
				bool p2x = x <= p2[0];
				bool p2y = y <= p2[1];
				if (py != p2y) {
					if (px == p2x) {
						if (px) {
							crossNum += !py ? 1 : -1;
						}
					} else {
						// When the edge spans the point in x, the test takes the x where the edge
						// meets height y (integer division) and counts the crossing only if the
						// point lies on or left of it.
						if (x <= p[0] + (p2[0] - p[0]) * (y - p[1]) / (p2[1] - p[1])) {
							crossNum += !py ? 1 : -1;
						}
					}
				}
				p = p2;
				px = p2x;
				py = p2y;
			}
			return 0 != crossNum;
		}
	
		/// <summary>
		/// Returns true regardless of its arguments.
		/// </summary>
		public static bool CallTwitter(String title, String text, int mode) {
			return true;
		}
	
		public static void DrawString(Graphics g, int val, float x, float y, int color, int anchor, int fontSize) {
			DrawString(g, JString.ValueOf(val), x, y, color, anchor, fontSize);
		}
	
		/// <summary>
		/// Draws with a sized copy of the current font, then restores the caller's font in finally,
		/// so the font is unchanged even when drawing throws. The exception is rethrown.
		/// </summary>
		public static void DrawString(Graphics g, String text, float x, float y, int color, int anchor, int fontSize) {
			Font old = g.GetFont(null);
			try {
				Font font = new Font(old);
				font.SetSize(fontSize, true);
				g.SetFont(font);
				g.SetColor(color);
				g.DrawString(text, x, y, anchor);
			} catch (Exception th) {
				throw th;
			} finally {
				g.SetFont(old);
			}
		}
	}
}
