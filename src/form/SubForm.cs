/*
 * Implements a multipurpose pop-up form whose behaviour is chosen by type_, one of the TYPE_
 * constants: dialogs, talk windows, menus, the manual, save screens and wait forms. The static
 * Make* factories set the type and text before the form is shown. Init runs later, caches the app,
 * canvas and form-manager singletons, and builds the menu entries or text layout for that type.
 * Draw works out a screen offset from the type's configData_ row, the screen size and the device
 * side state, then shifts the graphics origin and delegates to _draw. The origin is restored
 * afterwards even if _draw throws.
 */
using System;
using system.form;
using main;
using java.lang;
using bririlin;
using bririlin.unity.ad;
using bririlin.unity.m3d4.util3d;
using bririlin.unity.util;
using bririlin.unity.form;
using bririlin.unity.ui;
using bririlin.unity.graphics;
using surface;
using Object = System.Object;

namespace form {
    public partial class SubForm : MyFormBase, JRunnable {
        /// <summary>
        /// Progress marker that Draw overwrites with a rising code (1000, 1010, up to 1080) before
        /// each stage, so its last value shows how far the most recent draw got.
        /// </summary>
        public static int errorFunc_ = 0;

        /// <summary>
        /// Form kinds held in type_; each value is also the row index into configData_, which has
        /// exactly one row per kind (0 to 12).
        /// </summary>
        public const int TYPE_TALK = 0;
        public const int TYPE_DIALOG = 1;
        public const int TYPE_NO_MYMENU = 2;
        public const int TYPE_MAIN_MENU = 3;
        public const int TYPE_SYSTEM_MENU = 4;
        public const int TYPE_CONFIG = 5;
        public const int TYPE_MANUAL = 6;
        public const int TYPE_SAVE = 7;
        public const int TYPE_WAIT = 8;
        public const int TYPE_DEFAULT = 9;
        public const int TYPE_TEST = 10;
        public const int TYPE_TEST2 = 11;
        public const int TYPE_SAVE_MENU = 12;

        /// <summary>
        /// Menu ids passed to AddMenu; each also indexes MENU_STR, so MENU_EXIT (5) picks the
        /// game-exit label and entry 4 has no id here.
        /// </summary>
        private const int MENU_SYSTEM = 0;
        private const int MENU_SAVE = 1;
        private const int MENU_CONFIG = 2;
        private const int MENU_TUTORIAL = 3;
        private const int MENU_EXIT = 5;
        private const int MENU_INFO = 6;
        private const int MENU_CONTINUE = 7;
        private const int MENU_NEWGAME = 8;
        private const int MENU_DELETE = 9;

        static string CM_URL_APART_JA = 
            "market://details?id=net.welmelia.android.apart_ja" +
            "&referrer=utm_source%3Dappli%26utm_medium%3Dhouse_ad%26utm_content%3Dschool1_ja_title%26utm_campaign%3Dbanner2";
        internal static string CM_URL_KAIROCLUB = 
            "market://details?id=main" +
            "&referrer=utm_source%3Dappli%26utm_medium%3Dhouse_ad%26utm_content%3Dschool1_ja_title%26utm_campaign%3Dbanner";
        
        internal static string CM_URL_KAIROCLUB2 =
            "market://details?id=net.welmelia.android.kairoclub" +
            "&referrer=utm_source%3Dappli%26utm_medium%3Dhouse_ad%26utm_content%3Dschool1_ja_title%26utm_campaign%3Dmaplist";

        /// <summary>
        /// Two button labels separated by a tab; InitDialog splits on tabs, so this yields a
        /// two-button dialog.
        /// </summary>
        public const string BUTTONSTR_HAI_IIE = "はい\tいいえ";

        public const int TITLE_HEIGHT = 16;

        const int KEYBOARDINPUT_ID_CHARANAME = 3;
        const int KEYBOARDINPUT_ID_SCHOOLNAME = 1;

        /// <summary>
        /// Per-type layout row indexed by type_. Columns 0 and 1 are indices into
        /// AppData.softLabels_, read by the save menu. Column 2 is added to the y offset in Draw
        /// when the game form is at slot 0: 13 for most types, but 3 for the main and system menus
        /// (rows 3 and 4).
        /// </summary>
        private static readonly int[][] configData_ = new int[][]       {
            new int[]{ 0, 0, 13,  0},
            new int[]{ 0, 3, 13,  0},
            new int[]{ 0, 0, 13,  0},
            new int[]{ 7, 3,  3,  1},
            new int[]{11, 3,  3,  1},
            new int[]{ 0, 3, 13,  0},
            new int[]{ 0, 3, 13,  0},
            new int[]{ 0, 3, 13,  0},
            new int[]{ 0, 0, 13,  0},
            new int[]{ 0, 0, 13,  0},
            new int[]{ 0, 0, 13,  0},
            new int[]{ 0, 0, 13,  0},
            new int[]{ 0, 3, 13,  0},
        };    

        private AppData apdat_;
        private Canvas canvas_;
        private FormManager formMan_;

        Offscreen miniMap;

        private int debugFukidashiId;

        private int ZenkaiForm = -1;
        bool cm_;
        bool cm2_;

        /// <summary>
        /// Selects the branch taken in Init and the configData_ row used in Draw, so it must be set
        /// before Init runs.
        /// </summary>
        public int type_;
        private int select_, scrollMaximum_, scrollValue_;
        public bool untilActiveHide_;
        public int dialogId_ = -1;
        public int result_ = -1;
        private int x_, y_;
        private int loopCounter_;
        private int frame_;
        private int frame2_;

        private TextLayout textLay_;
        private int[][] menus_;
        private string[] selectButtons_;
        private static readonly String[] MENU_STR = { "ｼｽﾃﾑ", "セーブ", "設定変更", "遊び方", "Netﾗﾝｷﾝｸﾞ", "ｹﾞｰﾑ終了", "情報", "続きから", "最初から", "削除する" };

        public int value1_;

        private int mapSelectNo;
        private String text_;

        /// <summary>
        /// Talk text split into pages on tabs; textIdx_ is the page currently loaded into textLay_.
        /// </summary>
        private String[] textAry_;
        private int textIdx_;
        private int textYValue = 0;
        /// <summary>
        /// Index into apdat_.manualTexts_ read by Init for the manual type, so it must be a valid
        /// index before Init.
        /// </summary>
        public int page_;

        private SubForm dialog_;
        KeyboardForm keyboard_;

        private JThread th_;

        private int saveState_;
        public int arg1_;
        public int arg2_;
        public int wait_;
        /// <summary>
        /// When non-zero, Draw clears the GameView touch components for 500 ms after this
        /// millisecond timestamp.
        /// </summary>
        public long touchInvalidTime_;

        public int TSubMenuX;
        public int TSubMenuY;

        static internal readonly int CONFIG_QUALITY = 0;
        static internal readonly int CONFIG_SPEED = 1;
        static internal readonly int CONFIG_BGM = 2;
        static internal readonly int CONFIG_SE = 3;
        static internal readonly int CONFIG_CURRENCY = 4;
        static internal readonly int CONFIG_ORIENTATION = 5;
        /// <summary>
        /// Parallel config tables indexed by CONFIG_QUALITY through CONFIG_SE (0 to 3). They hold a
        /// display name, value labels, a stored value, a reverse flag and a maximum. BGM and sound
        /// effects have no value labels and a maximum of 6.
        /// </summary>
        static internal readonly string[] CONFIG_NAMES = {
            "画面",
            "ｽﾋﾟｰﾄﾞ",
            "BGM",
            "効果音"
        };
        static internal readonly string[][] CONFIG_VALUE_NAMES = {
            new string[]{ "描画優先", "速度優先" },
            new string[]{ "高速", "普通" },
            new string[]{  },
            new string[]{  }
        };
        static internal readonly int[] CONFIG_VALUES = {
            393216,
            458752,
            524288,
            589824
        };
        static internal readonly bool[] CONFIG_VALUE_REVERSE = {
            true,
            true,
            false,
            false
        };
        static internal readonly int[] CONFIG_VALUE_MAX = {
            2,
            2,
            6,
            6
        };

        private bool gotoTitle_;

        private InterstitialAd interstitial_;

        internal int TDialogSkip;
        internal bool touchDragCamera_;
        internal bool touchBuildDrag_;
        internal int TDragOn;
        internal int TDragStart;
        internal Vector3D touchCameraSpeed_ = new Vector3D();
        internal Vector3D touchCameraDecimal_ = new Vector3D();
        internal FastVector touchCameraPoint_ = new FastVector();

        static internal bool invalid_ = false;

        /// <summary>
        /// Every constructor tags the form with AppData.FORMID_SUB and sets untilActiveHide_.
        /// Fields not set here keep their defaults until a factory or Init fills them.
        /// </summary>
        public SubForm() : base(AppData.FORMID_SUB) {
            untilActiveHide_ = true;
        }

        public SubForm(int type) : base(AppData.FORMID_SUB) {
            type_ = type;
            select_ = 0;
            untilActiveHide_ = true;
        }

        public SubForm(int type, int x, int y) : base(AppData.FORMID_SUB) {
            type_ = type;
            x_ = x;
            y_ = y;
            select_ = 0;
            untilActiveHide_ = true;
        }

        public override string ToString() {
            return "SubForm:" + type_;
        }

        /// <summary>
        /// Resets position and selection, then stores the text. An empty buttons string falls back
        /// to a single localized acknowledge button. Otherwise each tab-separated part becomes one
        /// button, so "A\tB" gives two.
        /// </summary>
        public void InitDialog(String text, String buttons) {
            x_ = 0;
            y_ = 0;
            select_ = 0;
            text_ = text;
            if (StringEx.Length(buttons) == 0) {
                buttons = LT("了解");
            }
            selectButtons_ = StringUtil.Split(buttons, "\t");
        }

        public static SubForm MakeDialog(String text, String buttons) {
            SubForm sf = new SubForm();
            sf.type_ = TYPE_DIALOG;
            sf.InitDialog(text, buttons);
            return sf;
        }

        /// <summary>
        /// Passing string.Empty makes InitDialog fall back to the single default button.
        /// </summary>
        public static SubForm MakeDialog(String text) {
            SubForm sf = MakeDialog(text, string.Empty);
            return sf;
        }

        /// <summary>
        /// The selection is set after MakeDialog because InitDialog resets select_ to 0; setting it
        /// earlier would be lost.
        /// </summary>
        public static SubForm MakeDialog(String text, String buttons, int defaultSelect) {
            SubForm sf = MakeDialog(text, buttons);
            sf.select_ = defaultSelect;
            return sf;
        }

        /// <summary>
        /// Builds an ordinary yes/no dialog first, then overwrites type_. InitDialog never touches
        /// type_, so only the type differs from a plain dialog.
        /// </summary>
        public static SubForm MakeNoMymenu(String text) {
            SubForm sf = MakeDialog(text, LT(BUTTONSTR_HAI_IIE));
            sf.type_ = TYPE_NO_MYMENU;
            return sf;
        }

        /// <summary>
        /// A wait form only records wait_; nothing else is prepared before Init.
        /// </summary>
        public static SubForm MakeWait(int wait) {
            SubForm sf;
            sf = new SubForm(TYPE_WAIT);
            sf.wait_ = wait;
            return sf;
        }

        /// <summary>
        /// The talk layout is built here rather than in Init, which has no branch for TYPE_TALK.
        /// </summary>
        public static SubForm MakeTalkForm(String text) {
            SubForm sf;
            sf = new SubForm();
            sf.type_ = TYPE_TALK;
            sf.x_ = 0;
            sf.y_ = 0;
            sf.select_ = 0;

            // Talk pages are split on tabs into textAry_, and the layout starts with the first
            // page.
            sf.textAry_ = StringUtil.Split(text, "\t");
            sf.textIdx_ = 0;
            // The layout is fixed at 172x60 with speed 3000 and four-pixel line spacing, and only
            // the first page is loaded at creation.
            sf.textLay_ = new TextLayout();
            sf.textLay_.SetSize(172, 60);
            sf.textLay_.SetSpeed(3000);
            sf.textLay_.SetColor(Graphics.GetColorOfRGB(07, 07, 07));
            sf.textLay_.SetLineSpace(4);
            sf.textLay_.SetText(sf.textAry_[0]);

            return sf;
        }

        /// <summary>
        /// Must run after the factories have set type_ and page_, since it branches on type_. The
        /// singletons are cached here for Draw, and frame_ restarts at 0 on each call.
        /// </summary>
        public override bool Init() {
            base.Init();

            apdat_ = AppData.GetInstance();
            canvas_ = Canvas.GetInstance();
            formMan_ = FormManager.GetInstance();

            canvas_.DecideKeyState();

            frame_ = 0;

            if (type_ == TYPE_MAIN_MENU) {
                // Only the main menu clears menus_ before adding, so its entries start fresh: info
                // first, then system.
                menus_ = null;
                AddMenu(MENU_INFO, 1);      //情報
                AddMenu(MENU_SYSTEM, 1);    //システム

            } else if (type_ == TYPE_SYSTEM_MENU) {
                AddMenu(MENU_SAVE, 1);      //セーブ
                AddMenu(MENU_CONFIG, 1);    //設定変更
                AddMenu(MENU_TUTORIAL, 1);  //遊び方
                AddMenu(MENU_EXIT, 1);      //ゲーム終了

            } else if (type_ == TYPE_MANUAL) {
                textLay_ = new TextLayout();
                textLay_.SetSize(146, 124);
                textLay_.SetLineSpace(6);
                textLay_.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                textLay_.SetText(apdat_.manualTexts_[page_]);

                textLay_.Flush();

            } else if (type_ == TYPE_SAVE_MENU) {
                // Row 12 holds 0 and 3 in columns 0 and 1, so softLabels_[0] and softLabels_[3]
                // become the first two soft labels.
                int c = configData_[type_][0];
                int d = configData_[type_][1];
                SetSoftLabel(AppData.softLabels_[c], AppData.softLabels_[d], null, null);

                AddMenu(MENU_CONTINUE, 1);      //続きから
                AddMenu(MENU_NEWGAME, 1);       //最初から
                AddMenu(MENU_DELETE, 1);        //削除する

            } else if (type_ == TYPE_DEFAULT) {
                // Only when GameForm.ModeForm is 9 is value1_ seeded from save_.ints[3]; otherwise
                // it keeps whatever value it already had.
                if (GameForm.ModeForm == 9) {
                    value1_ = apdat_.save_.ints[3];
                }

            } else if (type_ == TYPE_TEST) {

                GameForm.ListMax = 0;
                GameForm.StatusY = 0;
                GameForm.FormY = 0;

                // This fills GameForm.List with 0 to 9 and relies on GameForm.List holding at
                // least 10 entries.
                for (int cc = 0; cc < 10; cc++) {
                    GameForm.List[GameForm.ListMax++] = cc;
                }

            } else if (type_ == TYPE_SAVE) {
                // The save form reuses the dialog text path with the default single button.
                InitDialog(LT("ゲームセーブ中"), string.Empty);
            }
            return true;
        }

        public override void Draw(Graphics g) {
            base.Draw(g);
            errorFunc_ = 1000;

            int localX = x_;
            int localY = y_;

            errorFunc_ = 1010;
            // When the game form sits at slot 0 of the form manager, the type's column 2 offset is
            // added. For example, a dialog moves down 13, while the main menu moves down 3.
            if (formMan_.GetForm(0) == apdat_.frmGame_) {
                localY += configData_[type_][2];
            }
            errorFunc_ = 1011;

            // パソコン対応
            // Screens larger than 240 in either direction centre the 240x240 window layout. For
            // example, width 480 gives an x shift of (480-240)/2 = 120, and height 480 gives a y
            // shift of (480-240-12)/2 = 114; the extra 12 is taken off the height first. The menu
            // form with id 2 is left uncentred.
            if (view_.GetGameWidth() > 240 || view_.GetGameHeight() > 240) {
                errorFunc_ = 1015;
                FormBase fb = formMan_.GetForm(0);
                var topFormId = fb.GetId();
                errorFunc_ = 1020;
                if (topFormId == AppData.FORMID_GAME && IsMenu()) {   // メニュー画面
                } else {
                    localX += (view_.GetGameWidth() - 240) / 2;
                    localY += (view_.GetGameHeight() - 240 - 12) / 2;
                }
                errorFunc_ = 1030;
            }

            errorFunc_ = 1040;
            // b_flag is true when the platform string contains "Android 3". Only when it is false
            // and the app reports side mode do types whose column 2 value is 3 move up by 3. When
            // the game form is on top, this cancels the 3 added earlier.
            string pf = IApplication.GetProperty("Platform");
            bool b_flag = (pf.IndexOf("Android 3") == -1) ? false : true;

            bool b_side = false;
            {
                b_side = IApplication.GetCurrentApp().IsSide();
            }
            if (!b_flag) {
                if (b_side) {
                    if (configData_[type_][2] == 3) {
                        localY -= 3;
                    }
                }

            }
            errorFunc_ = 1070;
            FormBase lv_FormBase = formMan_.GetTopForm();

			// The origin shift lets _draw use window-relative coordinates. The finally block
			// resets it to 0,0 even if _draw throws, so later drawing is not offset.
			g.SetOrigin(localX, localY);
			errorFunc_ = 1080;
			try {
				_draw(g);
			} finally {
				g.SetOrigin(0, 0);
				if (touchInvalidTime_ != 0 && (JSystem.CurrentTimeMillis() - touchInvalidTime_) < 500) {
					GameView.GetInstance().ClearTouchComponent();
				}
			}
		}
    }
}
