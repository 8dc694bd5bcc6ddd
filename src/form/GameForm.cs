/*
 * Holds the core state of the game form: per-instance fields for its state index, sub forms,
 * offscreen surface and touch or build dragging, plus many static fields that every GameForm
 * instance and every piece of this partial class share. Constructing a form first runs the
 * instance field initializers, which allocate the per-human arrays and build the slope outline
 * table through MakeTakasaBox. It then passes AppData.FORMID_GAME to MyFormBase and caches the
 * AppData, Canvas and FormManager singletons. Static counters start at zero, and static arrays,
 * images and strings start at null until assigned. JClass turns a packed grade and class code into
 * the arguments of a display string.
 */
using java.util;
using bririlin.unity.graphics;
using bririlin.unity.m3d4.util3d;
using bririlin.unity.ui;
using bririlin.unity.util;
using main;

namespace form
{
    public partial class GameForm : MyFormBase
    {
        #region content

        /// <summary>
        /// A public const, so any assembly that reads it copies the value 40 when it is compiled;
        /// changing the value here needs those assemblies rebuilt to take effect.
        /// </summary>
        public const int PINCH_SACLE_PADDING = 40;

        /// <summary>
        /// Public and mutable. Int fields default to zero, so it starts equal to STATE_MAIN.
        /// softLabels_ has exactly one row, so 0 is the only value that indexes it without going
        /// out of range.
        /// </summary>
        public int state_;
        /// <summary>
        /// dialog_ and menu_ have no initializer and the constructor does not set them, so both
        /// stay null after construction until some code assigns a SubForm.
        /// </summary>
        private SubForm dialog_;
        private SubForm menu_;
        /// <summary>
        /// frame_ starts at 0. time is a long rather than an int, so values past 2,147,483,647
        /// still fit in it.
        /// </summary>
        private int frame_;
        private long time;
        /// <summary>
        /// Static, but the instance constructor writes it. Each new GameForm stores
        /// AppData.GetInstance() again, so the last form built decides the value. Static code that
        /// reads it before any GameForm exists sees null.
        /// </summary>
        private static AppData apdat_;
        private Image img;
        /// <summary>
        /// canvas_ and formMan_ are set in the constructor body. Instance field initializers run
        /// before that body, so they are still null while MTakasaBox, TDownPo and the other
        /// initializers are built.
        /// </summary>
        private Canvas canvas_;
        private FormManager formMan_;

        /// <summary>
        /// The only state constant. Its value 0 is also the index of the single null row in
        /// softLabels_.
        /// </summary>
        public const int STATE_MAIN = 0;

        /// <summary>
        /// Starts at -1, which is outside the index range of any array. Code that uses select_ as
        /// an index has to treat -1 separately.
        /// </summary>
        public int select_ = -1;
        /// <summary>
        /// Static, unlike pinchScaleValue_: a single scale value is shared by every GameForm
        /// instance, and it is 0 until something assigns it.
        /// </summary>
        public static int scale_;
        public int pinchScaleValue_;
        /// <summary>
        /// oldGameWidth_ and oldGameHeight_ belong to each instance and are kept apart from the
        /// static GameWidth and GameHeight. All four start at 0.
        /// </summary>
        private int oldGameWidth_;
        private int oldGameHeight_;

        /// <summary>
        /// VIEW_X and VIEW_Y are fixed at zero at compile time. VIEW_W and VIEW_H, declared further
        /// down, are mutable statics that stay 0 until set.
        /// </summary>
        public const int VIEW_X = 0;
        public const int VIEW_Y = 0;

        /// <summary>
        /// offGameScreen_ starts null and resetOffscreen_ starts false, the default for a bool
        /// field.
        /// </summary>
        private Offscreen offGameScreen_;
        private bool resetOffscreen_;
        /// <summary>
        /// The build-tracking flags, build positions and buildLock_ are public and mutable, and
        /// each starts at its default: false for the flags and 0 for the coordinates and
        /// touchBuildDragFrame_.
        /// </summary>
        public bool buildTrackX_;
        public bool buildTrachY_;
        public bool isBuildTrack_;
        public int buildDownX_;
        public int buildDownY_;
        public bool buildLock_;
        public int touchBuildDragFrame_;
        /// <summary>
        /// These touch fields are internal, so any code in the assembly can read and write them
        /// through a GameForm reference without going through a method.
        /// </summary>
        internal bool touchDragCamera_;
        internal int TDownX;
        internal int TDownY;
        /// <summary>
        /// Built by JTool.MakeArray with the dimensions 4 and 4. As a field initializer it runs
        /// anew for each GameForm, before the base constructor, so no two forms share these rows.
        /// </summary>
        internal int[][] TDownPo =
           JTool.MakeArray<int[][]>(new int[] { 4, 4 });
        /// <summary>
        /// TDragOn, TDragStart and TRoadSkip are plain int fields that start at 0. touchBuildDrag_
        /// and touchSkip_ start false.
        /// </summary>
        internal int TDragOn;
        internal int TDragStart;
        internal int TRoadSkip;
        internal bool touchBuildDrag_;
        public bool touchSkip_;
        /// <summary>
        /// Each form creates its own Vector3D and FastVector objects here, so touch camera values
        /// start out unshared between instances.
        /// </summary>
        internal Vector3D touchCameraSpeed_ = new Vector3D();
        internal Vector3D touchCameraDecimal_ = new Vector3D();
        internal FastVector touchCameraPoint_ = new FastVector();

        /// <summary>
        /// Static, so one image is shared by all forms. It is null until loaded, and drawing with
        /// it before then has nothing to draw.
        /// </summary>
        public static Image imgComTouch_;

        /// <summary>
        /// A public bool, so it starts false and any holder of a GameForm reference can switch it.
        /// </summary>
        public bool autoSave_;

        /// <summary>
        /// In C# the instance field initializers, including MakeTakasaBox and the HUMAN_SIZE
        /// arrays, run before the base(AppData.FORMID_GAME) call, and the three singleton lookups
        /// in the body run after it.
        /// </summary>
        public GameForm() : base(AppData.FORMID_GAME)
        {
            // This writes a static from the instance constructor, so creating a second GameForm
            // replaces the reference that the first one stored.
            apdat_ = AppData.GetInstance();
            canvas_ = Canvas.GetInstance();
            formMan_ = FormManager.GetInstance();
        }
        #endregion
        #region メンバ変数

        /// <summary>
        /// Rnd and G2 are static and null until assigned. Every form reads and writes the same
        /// random source and graphics object through them.
        /// </summary>
        internal static JRandom Rnd;

        internal static Graphics G2;

        /** * サーバタイプ */
        internal static int BririlinServer;

        /** * ポインティングデバイスを移動した回数 */
        internal static int PointingDeviceOn;

        /** * ゲームスピード */
        internal static int GameSpeed;

        /** * したうごき後に移動する方の画面 */
        internal static int ModeFormBack;

        /** * 最初の画面 */
        internal static int MainForm;

        /** * 今の画面 */
        internal static int ModeForm;

        /** * 半透明テキストを書かない処理 501021追加 */
        internal static int ModeNoAlpha;

        /** * からだ表示の入れ替え反応をタグに見えるようにしに写しにするカウント 510310追加 */
        internal static int RefreshMode;

        /** * 残像が残らないモード 初期値＝０ 残像あり＝１ */
        internal static int FormZyuminBack; //modify 530501

        //往復ボタンのように、一画面に複数機能がついているものに使う
        internal static int FormPageMax;

        /// <summary>
        /// Sits next to FormPageMax, which has the comment above it. Both are static ints that
        /// start at 0.
        /// </summary>
        internal static int FormPageNow;

        /// <summary>
        /// FormX and FormY are static, so all GameForm instances share one pair of values.
        /// </summary>
        internal static int FormX;
        internal static int FormY;

        /// <summary>
        /// MenuSubY, ModeMenu, MenuSubTime, ModeCaption, YesNoX and MainMode have no initializer,
        /// so each is 0 until first assigned.
        /// </summary>
        internal static int MenuSubY;

        internal static int ModeMenu;

        internal static int MenuSubTime;

        internal static int ModeCaption;

        internal static int YesNoX;

        internal static int MainMode;

        /// <summary>
        /// None of these images has an initializer. Each stays null until loaded, and all GameForm
        /// instances share each one.
        /// </summary>
        internal static Image imgBririlin;
        internal static Image imgDataIcon;
        internal static Image imgCMIcon;
        internal static Image imgCMBririlinClub;
        internal static Image imgCursorNo;
        internal static Image imgDestruct;
        internal static Image imgGariben;
        internal static Image imgFuki;
        public static Image imgMain;
        internal static Image imgInterface;
        internal static Image imgKouzi;
        internal static Image imgFire;
        internal static Image imgGrass;
        internal static Image imgFence;
        internal static Image imgYorokobi;
        internal static Image imgHumanBack;
        public static Image imgSeason;

        /// <summary>
        /// Each Debug field is a static int that starts at 0. A value read before anything sets it
        /// gives 0.
        /// </summary>
        internal static int DebugBodyIndex;

        internal static int DebugFaceIndex;

        internal static int DebugVisNumber;

        internal static int DebugVisSyurui;

        internal static int DebugTerminate;

        internal static int DebugCode;

        internal static int DebugSubCode;

        internal static int DebugBackForm;

        internal static int DebugEventX;

        internal static int DebugEventStartX;

        internal static int DebugFormY;

        internal static int DebugStatusY;

        internal static int DebugZougakuX;

        internal static int DebugEmulator;

        internal static int DebugSave;

        internal static int DebugObjecDraw;

        internal static int DebugDrawFlag;

        internal static int DebugAlphaDraw;

        internal static int DebugDCopyMode;

        internal static int DebugHumanPataX;

        internal static int DebugHumanPataY;

        /** * 描画用のbitmapに書きだしていくモード */
        internal static int OffScreenMode;

        /** * 同じ吹き出しを何回使っているかカウント生成の間隔を詰める */
        internal static int FukiMax;

        /** * からだにはいくつフェイスがあるのかしるため 170804追加 */
        internal static int BodyFaceMax;

        /** * 週間ボーナスを与えるために使う */
        internal static int ClearPointTotal;

        /// <summary>
        /// A static Font reference that stays null until assigned.
        /// </summary>
        internal static Font font;

        #endregion

        /// <summary>
        /// GameStart and NewGameSet are static ints without initializers, so they read 0 until
        /// first written.
        /// </summary>
        internal static int GameStart;

        /** ** インストール初回時の起動か **/
        internal static int GameInstall;

        /** ** 追加リソースのダウンロード処理完了か **/
        internal static int GameDownload;

        internal static int NewGameSet;

        internal static int ImageSizeMax;

        internal static int ImageSizeTotal;

        internal static int DDCount;

        internal static int TimeBarTime;

        /// <summary>
        /// String statics such as TimeBarString, NetRank, TargetBoxText and NewsTitle start null,
        /// not empty. Code that reads their Length before assignment throws NullReferenceException.
        /// </summary>
        internal static string TimeBarString;

        internal static int MapDrawFlag;

        /// <summary>
        /// CameraX and CameraY are public and static. CameraZenkaiX, further down, is an instance
        /// field, so its value is kept separately for each form.
        /// </summary>
        public static int CameraX;
        public static int CameraY;
        internal static int CameraZenkaiY;
        internal static int BombTime;
        internal static int BombKatati;
        internal static int BombX;
        internal static int BombY;
        public static int PointX;
        public static int PointY;
        internal static int PointerMode;
        public static int PointerIndex;
        internal static int PointerTime;
        internal static int PointerX;
        internal static int PointerY;
        internal static int PointerZenkaiX;
        internal static int PointerZenkaiY;
        internal static int PointerTimeHuman;
        internal static int HosokuTime;
        internal static int HosokuSX;
        internal static int HosokuSY;
        internal static int HosokuGX;
        internal static int HosokuGY;
        internal static int TTakaOK;
        internal static int KentikuStep;
        internal static int KentikuHanten;
        internal static int KentikuX;
        internal static int KentikuY;
        internal static int KentikuX2;
        internal static int KentikuY2;
        internal static int KentikuIndex;
        internal static int KentikuAddLevel;
        internal static int KentikuMax;
        public static int KenPlusMax; //C++の時は、undefine
        internal static int BillMax;

        internal static int BillIndex;

        internal static int GameWidth;
        internal static int GameHeight;
        internal static int PlantMax;
        internal static int PlantIndex;
        internal static int PlantOKListMax;
        internal static int DreamMax;
        internal static int DreamIndex;
        internal static int DreamGokakuMax;
        internal static int OfferMax;
        internal static int OfferIndex;
        internal static int SisterMax;
        internal static int SisterIndex;
        internal static int SisterSuccess;
        /// <summary>
        /// sbyte fields hold -128 to 127 and short fields hold -32,768 to 32,767. Arithmetic on
        /// them yields int, so storing a result back needs a cast, and in an unchecked context that
        /// cast wraps an out-of-range value: 128 becomes -128.
        /// </summary>
        internal static sbyte SisterGoDayNow;
        internal static sbyte SisterGoDayMax;
        internal static sbyte SisterGoIndex;
        internal static short SisterGoHuman;
        internal static sbyte SisterGoRndm100;
        internal static int ZyuminMax;

        internal static int ZyuminIndex;

        internal static int SenseiUpMax;

        internal static int MeetListMax;

        internal static int MeetIndex;

        internal static int SceneMode;

        internal static int SceneGraph;

        internal static int SceneTime;

        internal static int SceneHome;

        internal static int SceneTimeNow;

        internal static int SceneTimeMax;

        internal static int SceneCount;

        internal static int SceneGokaku;

        internal static int SceneKouchoLeft;

        internal static int SceneKouchoRight;

        internal static int SceneHumanBack;

        internal static int SceneZenmenHumanY;

        internal static int SceneArchLeft;

        internal static int SceneArchRight;

        internal static int SceneStringMode;

        internal static int SceneStringTime;

        internal static int HumanSceneMax;

        internal static int HumanIndex;

        internal static int ObjecGenkai;

        internal static int ObjecMax;

        internal static int ObjecRefresh;

        internal static int ObjecIndex;

        internal static int ObjecFukiNow;

        internal static int StatusX;
        internal static int StatusY;
        internal static int TParaHumanListMax;
        internal static int TClassListMax;
        internal static int TListMax;

        internal static int ListMax;

        internal static int SeitoListMax;

        internal static int FriendListMax;

        internal static int CallListMax;

        internal static int MapVersionMax;

        internal static int MapFieldMax;

        internal static int MapFieldIndex;

        internal static int TitleTime;

        internal static int TitleCMTime;

        internal static int TitleCMMode;

        internal static int TitleMenuTime;

        internal static string NetRank;

        internal static int NetTime;

        internal static int NetPage;

        internal static int NetMode;

        internal static int NetPageNow;

        internal static int NetPageNext;

        internal static int NetPageZibun;

        internal static int NetPageOnZibun;

        internal static int NetPageBackNow;

        internal static int NetPageBackNext;

        internal static int NetPageBackZibun;

        internal static int ReportTime;

        internal static int ReportDay;

        internal static int ReportMode;

        internal static int ReportShikin;

        internal static string TargetBoxText;

        internal static int TargetBoxColor;

        internal static int TargetBoxIcon;

        internal static int TargetBoxTime;

        internal static int PanelMode;

        internal static int KeyAnimeT;

        internal static int KeyNext107;

        internal static int FormTime;

        internal static int FormTime2;

        internal static int FormUnload;

        public static int TimeDay;

        internal static int GameClear;

        internal static int TimeFirstDay;

        internal static int GameSeason;

        internal static int SetFaceIndex;

        /// <summary>
        /// SchoolStar, SchoolKakoNinki, SchoolSingakuPer and SchoolFireMax use narrow types, so
        /// they obey the sbyte and short ranges given for the Sister fields.
        /// </summary>
        internal static sbyte SchoolStar;

        internal static int HenkaMode;

        internal static int HenkaBackForm;

        internal static short SchoolKakoNinki;

        internal static sbyte SchoolSingakuPer;

        internal static short SchoolFireMax;

        internal static int SchoolMaxRank;

        internal static int SchoolZenkaiRank;

        internal static int SchoolKenMax;

        internal static int SchoolBoy;

        internal static int SchoolSotugyoMax;

        internal static int SchoolZenkaiGokakuPer;

        internal static int KamokuIndex;

        internal static int CalenListMax;

        internal static int CalenIndex;

        internal static int GyouziMax;

        internal static int GyouziIndex;

        internal static int ZyugyoMax;

        internal static int ZyugyoZikkoIndex;

        internal static int ZyugyoZikkoHuman;

        internal static int ZyugyoZenkaiKamoku;

        internal static int ZyugyoIndex;

        internal static int ChosenIndex;

        internal static int KadaiMax;

        internal static int KadaiChosenMax;

        internal static int KadaiIndex;

        internal static int KadaiSuccessOK;

        internal static int HyogoMax;

        internal static int HyogoIndex;

        internal static int GakuenMode;

        internal static int GakuenTeacherMode;

        internal static int GakuenKoumonMax;

        internal static int GakuenSeason;

        internal static int GakuenDayTimeNow; //601261

        internal static int GakuenDayTimeFirst; //601261

        internal static int GakuenBillKoumon; //601261

        internal static int GakuenBillTeacher; //601261

        internal static int NewsDay;

        internal static string NewsTitle;

        internal static int NewsMode;

        internal static int NewsNextMode;

        internal static int NexsNextShikin;

        internal static int NexsNextShikinMode;

        internal static int KaiwaMax;

        internal static int KaiwaTime;

        internal static int KaiwaPage;

        internal static int KaiwaFaceG;

        internal static int KaiwaBodyG;

        internal static int KaiwaMoforiForm;

        internal static int KaiwaNextAction;

        internal static int KaiwaNextShikin;

        internal static int KaiwaNextShikinMode;

        internal static int KaiwaNextKenkyu;

        internal static int KaiwaNextKenkyuMode;

        internal static int KaiwaAdMob;

        internal static string KaiwaName;

        /// <summary>
        /// Time1 to Time7 are long statics that start at 0. Because they are long, differences
        /// between them do not lose range.
        /// </summary>
        internal static long Time1;
        internal static long Time2;
        internal static long Time3;
        internal static long Time4;
        internal static long Time5;
        internal static long Time6;
        internal static long Time7;

        internal static int SetDrawAlpha;

        internal static int SetDrawWall;

        internal static int PointingDevicePower;

        internal static int SoundBGM;

        internal static int SoundNextBGM;

        internal static int SoundOffBGM; //BGMを消した時の音楽。中断時はセーブしてるので、消す必要なし。

        internal static int PreLoadSlot;

        internal static int KirokuLoad;

        internal static int KidouKaisuu;

        internal static int SaveNowLoad;

        internal static int ResourseDownload;

        internal static int KenkyuMode;

        internal static int KenkyuIndex;

        internal static int KenkyuNow;

        internal static int KenkyuMax;

        internal static int HelpX;

        internal static int SenmonMode;

        internal static int SenmonListMax;

        internal static int SenmonMax;

        internal static int EventSuzi;

        internal static int EventSuzi2;

        internal static int EventMax;

        internal static int EventModoriForm;

        internal static int EventTextTime;

        internal static int EventNextGraph;

        internal static int EventNextShikin;

        internal static int EventNextShikinMode;

        internal static int EventNextLoad;

        internal static int EventActionMode;

        internal static int EventHuman;

        internal static int EventFuki;

        internal static int EventObjecMode;

        internal static int EventJumpPower;

        internal static int EventJumpY;

        internal static int EventStringCenter;

        internal static int EventGraphMode;

        internal static int EventAnimaIndex;

        internal static int EventTargetHuman;

        internal static int EventSuccess;

        internal static int EventAnime;

        internal static int EventAnimeMode;

        internal static int EventTime;

        internal static int EventChinpan;

        /// <summary>
        /// Declared long, so sums past 2,147,483,647 do not overflow. ZenkaiShikin has the same
        /// type, so the two can be subtracted or compared without narrowing either one.
        /// </summary>
        public static long Shikin; //C++のときだけ、プラス型。

        internal static long ZenkaiShikin;

        internal static int KeyFlag;

        internal static int KeyTime;

        internal static int KeyCameraTime;

        internal static int KeyPress;

        internal static int KeyRunOK;

        /** * 音楽と画面モードの番号 */
        public const int BGM_9_TITLE = 9;
        /// <summary>
        /// MOD_0_DEFAULT and SMOD_0_NONE both equal 0, and MOD_16_BATTLE and MOD_33_CS_PLAYTELOP
        /// are other codes in the same series. As consts, their values are fixed at compile time.
        /// </summary>
        public const int MOD_0_DEFAULT = 0;
        public const int MOD_16_BATTLE = 16;
        public const int MOD_33_CS_PLAYTELOP = 33;
        public const int SMOD_0_NONE = 0;

        /** * 各処理の通過点(エラー確認用) */
        public static int errorFunc_ = 0;

        /// <summary>
        /// Soft key labels per state, as indexes into AppData.softLabels_. The only state,
        /// STATE_MAIN, has none: its labels are SoftLabelTemp1/2, which the update sets each frame.
        /// </summary>
        private static readonly int[][] softLabels_ = new int[][] { null };

        /// <summary>
        /// Debug menu limits: music 1..DDBGM plays bgm 0..10 and sound 1..DDSE plays se 0..15; the
        /// face and body viewer steps through DDFaceMax faces and DDBodyMax bodies, which follow
        /// the registered face and body tables.
        /// </summary>
        public const int DDBGM = 11;
        public const int DDSE = 16;
        /// <summary>
        /// Unlike the DDBGM and DDSE consts, DDFaceMax and DDBodyMax are mutable statics. They are
        /// 0 until set, so a viewer that relies on them has nothing to step through before then.
        /// </summary>
        internal static int DDFaceMax;
        internal static int DDBodyMax;

        /// <summary>
        /// Game state and tables used across the pieces. The arrays stay null until the game's
        /// tables are set up, which allocates them.
        /// </summary>
        internal static int DebugHumanAlpha;
        internal static int DebugHumanDirec;
        internal static int DebugTitle;
        internal static string EventCaption;
        internal static int EventGraphic;
        internal static int IndexImgFloorMain;
        internal static int IndexImgGrass;
        internal static int IndexImgRoad1;
        internal static int IndexImgRoad2;
        internal static int IndexImgRoad3;
        internal static int IndexImgSeason;
        internal static int KaiwaNextNews;
        internal static int ModeFormZenkai;
        internal static int PointerHuman;
        internal static string SchoolName;
        internal static int SchoolTeacherMax;
        internal static int SeasonGraph;
        internal static string SoftLabelTemp1;
        internal static string SoftLabelTemp2;
        internal static int TitleStringY;
        internal static int VIEW_H;
        internal static int VIEW_W;
        internal static sbyte[] AroundX;
        internal static sbyte[] AroundY;
        /// <summary>
        /// atantbl is jagged, so each row is a separate array that can have its own length and can
        /// be null on its own.
        /// </summary>
        internal static short[][] atantbl;
        internal static short[] BillDayTeacher;
        internal static short[] BillGoBack;
        internal static sbyte[][] BillSenmon;
        internal static sbyte[][] BodyFace;
        internal static sbyte[] BodySeibetu;
        internal static sbyte[] BodySyurui;
        internal static sbyte[] CalenDay;
        internal static sbyte[] CalenEnabled;
        internal static int[] CalenGyouziPoint;
        internal static int[] CalenList;
        internal static sbyte[] CalenRest;
        internal static int[] CallList;
        internal static int[] ClearMax;
        internal static int[] ClearPoint;
        internal static short[] costbl;
        internal static int[] DebugMode;
        internal static sbyte[] DreamEnabled;
        internal static sbyte[] DreamFavoriteKamoku;
        internal static sbyte[] DreamFavoriteSiken;
        internal static short[][] DreamHakkenPara;
        internal static sbyte[] DreamHard;
        internal static sbyte[] DreamHomeGraph;
        internal static string[] DreamName;
        internal static short[] DreamNenpo;
        internal static short[] DreamOB;
        internal static int[] DreamPoint;
        internal static int[] DreamPointIndex;
        internal static int[] DreamPointMax;
        internal static sbyte[] DreamRank;
        internal static short[] DreamSiken;
        internal static sbyte[] DreamSyurui;
        internal static short[] DreamTempOB;
        internal static short[] DreamZyumin;
        internal static sbyte[] EventDayCall;
        internal static int[] EventGraphAnime;
        internal static short[] EventMode;
        internal static int[] EventTemp;
        internal static int[] EventTemp2;
        internal static sbyte[] EventYearCall;
        internal static int[] FormBackX;
        internal static int[] FormBackY;
        internal static int[] FormPageBack;
        internal static int[] FriendList;
        internal static short[] FukiCX;
        internal static short[] FukiCY;
        internal static string[] fukiText;
        internal static short[] FukiWX;
        internal static short[] FukiWY;
        internal static short[] FukiZWX;
        internal static short[] FukiZX;
        internal static short[] FukiZY;
        internal static int[] GakuenKoumonBill;
        internal static int[] GakuenMonth;
        internal static int[] GyouziDay;
        internal static string[] GyouziName;
        internal static int[] GyouziPointIndex;
        internal static int[] GyouziYusen;
        internal static short[] HelpTalk;
        internal static sbyte[] HumanAnime;
        internal static short[] HumanBackTime;
        internal static short[] HumanBenkyo;
        internal static short[] HumanBillMax;
        internal static sbyte[] HumanBillWaitCount;
        internal static sbyte[][] HumanByte;
        internal static int[] HumanChokin;
        internal static short[][] HumanData;
        internal static sbyte[][] HumanDayAction;
        internal static short[] HumanDegree;
        internal static sbyte[] HumanDream;
        internal static sbyte[] HumanFace;
        internal static sbyte[] HumanFireNow;
        internal static sbyte[][] HumanFriend;
        internal static sbyte[] HumanFriendMax;
        internal static short[] HumanGoalLong;
        internal static sbyte[] HumanGokakuDream;
        internal static short[] HumanGoKentiku;
        internal static short[] HumanGoMeet;
        internal static sbyte[] HumanGoTime;
        internal static sbyte[] HumanKigae;
        internal static sbyte[] HumanMeetHost;
        internal static short[] HumanMeetWait;
        internal static sbyte[] HumanMode;
        internal static sbyte[][] HumanMonthAction;
        internal static sbyte[] HumanNarabuDirec;
        internal static short[] HumanNarabuIndex;
        internal static sbyte[] HumanNarabuLock;
        internal static sbyte[] HumanNarabuNon;
        internal static short[] HumanNextFuki;
        internal static sbyte[] HumanNinki;
        internal static short[] HumanObjec;
        internal static sbyte[] HumanPMax;
        internal static sbyte[] HumanPNow;
        internal static int[][] HumanPX;
        internal static int[][] HumanPY;
        internal static int[] HumanRndm100;
        internal static int[] HumanRoadCancel;
        internal static int[] HumanSceneAnime;
        internal static int[] HumanSceneDegree;
        internal static int[] HumanSceneDirecAnime;
        internal static sbyte[] HumanSisterDay;
        internal static sbyte[] HumanSisterIndex;
        internal static sbyte[] HumanStatus;
        internal static short[] HumanStop;
        internal static sbyte[] HumanStudyLock;
        internal static int[] HumanTanka;
        internal static sbyte[] HumanTempAnime;
        internal static int[] HumanTime;
        internal static sbyte[] HumanType;
        internal static short[] HumanUndo;
        internal static short[] HumanWalkLong;
        internal static short[] HumanX;
        internal static short[] HumanY;
        internal static short[] HumanZatudanHuman;
        internal static sbyte[] HumanZatudanMode;
        internal static short[] HumanZatudanTime;
        internal static sbyte[] HumanZenkaiDreamDay;
        internal static sbyte[] HumanZisyuMode;
        internal static short[] HumanZX;
        internal static short[] HumanZY;
        internal static sbyte[] HyogoEnabled;
        internal static int[] HyogoHiyou;
        internal static string[] HyogoName;
        internal static int[] HyogoPoint;
        internal static int[] HyogoPointIndex;
        internal static Image[] imgAnimal;
        internal static Image[] imgBill;
        internal static Image[] imgBody;
        internal static Image[] imgEvent;
        internal static Image[] imgFace;
        internal static Image[] imgRoad;
        internal static int[] IndexImgEvent;
        internal static sbyte[] KadaiEnabled;
        /// <summary>
        /// KadaiKamoku, KadaiUpPara, KentikuKenkyu, KentikuSeikaku, MapChip and SyusiList are
        /// three-level jagged arrays. Each level needs its own allocation before it can be indexed.
        /// </summary>
        internal static short[][][] KadaiKamoku;
        internal static sbyte[] KadaiLevelMax;
        internal static short[] KadaiLevelNow;
        internal static string[] KadaiMemo;
        internal static string[][] KadaiName;
        internal static int[] KadaiPoint;
        internal static int[] KadaiPointIndex;
        internal static int[] KadaiSippaiIndex;
        internal static int[][] KadaiUpGessya;
        internal static short[][][] KadaiUpPara;
        internal static string[] KamokuName;
        internal static int[] KenkyuPoint;
        internal static string[] KenkyuString;
        internal static int[] KenkyuZenkaiPoint;
        internal static short[] KenPlusCX;
        internal static short[] KenPlusCY;
        internal static short[] KenPlusSY;
        internal static short[] KenPlusWX;
        internal static short[] KenPlusWY;
        internal static short[] KenPlusX;
        internal static short[] KenPlusY;
        internal static int[] KentikuActionMax;
        internal static sbyte[] KentikuBarY;
        internal static sbyte[] KentikuEnabled;
        internal static int[][] KentikuFire;
        internal static sbyte[] KentikuFormX;
        internal static int[][] KentikuHanbai;
        internal static int[] KentikuHiyou;
        internal static int[] KentikuHX;
        internal static int[] KentikuHY;
        internal static int[] KentikuIzihi;
        internal static sbyte[][][] KentikuKenkyu;
        internal static sbyte[] KentikuKoumoku;
        internal static int[][] KentikuLvUpRaikyaku;
        internal static string[] KentikuMemo;
        internal static sbyte[][] KentikuNinki;
        internal static int[] KentikuPointMax;
        internal static int[] KentikuRaikyaku;
        internal static int[] KentikuRieki;
        internal static short[][][] KentikuSeikaku;
        internal static short[][] KentikuShort;
        internal static int[] KentikuSY;
        internal static int[] KentikuSyukaku;
        internal static int[] KentikuUse;
        internal static int[] KentikuZX;
        internal static int[] KentikuZY;
        internal static string[] KirokuName;
        internal static long[] KirokuSuzi;
        internal static sbyte[] KirokuTouroku;
        internal static int[][] MapBoardIndex;
        internal static short[][][] MapChip;
        internal static int[][] MapEnabled;
        internal static short[] MapFieldClear;
        internal static sbyte[] MapFieldEnabled;
        internal static string[] MapFieldMemo;
        internal static string[] MapFieldName;
        internal static int[] MapFieldPoint;
        internal static int[] MapFieldPointIndex;
        internal static sbyte[] MeetEnabled;
        internal static int[] MeetFirstTime;
        internal static int[] MeetHumanMax;
        internal static short[][] MeetHumanMaxList;
        internal static int[] MeetHumanNow;
        internal static short[][] MeetHumanNowList;
        internal static int[] MeetMode;
        internal static int[] MeetNextKigae;
        internal static int[] MeetPointX;
        internal static int[] MeetPointY;
        internal static int[] MeetTime;
        internal static int[] MenuNew;
        internal static int[] MenuTime;
        internal static int[] MenuZenkaiY;
        internal static int[] MessageAnime;
        internal static int[] MessageColor;
        internal static int[] MessageIcon;
        internal static int[] MessageMode;
        internal static int[] MessageNoSound;
        internal static string[] MessageText;
        internal static int[] MessageTime;
        internal static short[] NewsTalk;
        internal static int[][] NinkiHenka;
        internal static short[] ObjecHuman;
        internal static int[] ObjecSound;
        internal static short[] ObjecTX;
        internal static sbyte[] OfferEnabled;
        internal static int[] OfferHousyu;
        internal static int[] OfferKentikuPoint;
        internal static short[] OfferKentikuUse;
        internal static string[] OfferName;
        internal static int[] OfferPoint;
        internal static int[] OfferPointIndex;
        internal static sbyte[] OfferSyurui;
        internal static sbyte[] OfferYasumi;
        internal static sbyte[] PlantEnabled;
        internal static sbyte[] PlantGraph;
        internal static string[] PlantName;
        internal static int[] PlantNedan;
        internal static int[] PlantOKList;
        internal static int[] PlantPoint;
        internal static int[] PlantPointIndex;
        internal static short[] ReportMaxPoint;
        internal static short[] ReportPoint;
        internal static sbyte[] SchoolClassMax;
        internal static int[] SchoolData;
        internal static int[] SchoolHumanMax;
        internal static short[][] SchoolKamokuTest;
        internal static short[][] SchoolNinki;
        internal static short[] SchoolRank;
        internal static int[][] SchoolSeibetu;
        internal static short[] SchoolSeiseki;
        internal static sbyte[] SchoolSeitoMax;
        internal static sbyte[][] SeifukuEnabled;
        internal static sbyte[][] SeifukuGraph;
        internal static sbyte[][] SeifukuKigae;
        internal static string[] SeikakuName;
        internal static int[] SeitoList;
        internal static sbyte[] SenmonEnabled;
        internal static int[][] SenmonKentikuP;
        internal static int[] SenmonList;
        internal static string[] SenmonName;
        internal static int[] SenmonPoint;
        internal static int[] SenmonPointIndex;
        internal static short[] SenmonPointList;
        internal static int[][] SenmonUpKenkyu;
        internal static int[][] SenmonUpSeikaku;
        internal static short[][] SenseiLevelUpKenkyu;
        internal static int[] SenseiUpPoint;
        internal static int[] SetSeifukuIndex;
        internal static short[] sintbl;
        internal static sbyte[] SisterEnabled;
        internal static sbyte[] SisterFlag;
        internal static sbyte[] SisterGraph;
        internal static string[] SisterMemo;
        internal static string[] SisterName;
        internal static int[] SisterPoint;
        internal static int[] SisterPointIndex;
        internal static sbyte[] SisterRank;
        internal static sbyte[] SisterStarMax;
        internal static sbyte[] SisterStarNow;
        internal static sbyte[] SisterSymHuman;
        internal static string[] StarName;
        internal static int[] StatusBackX;
        internal static int[] StatusBackY;
        internal static int[][][] SyusiList;
        internal static int[] TClassList;
        internal static int[][] TEv;
        internal static int[] TitleBomb;
        internal static int[][] TitleBombJumpY;
        internal static int[][] TitleBombMoveX;
        internal static int[][] TitleBombPower;
        internal static int[][] TitleBombPowerY;
        internal static int[][] TitleBombTime;
        internal static int[][] TitleBombX;
        internal static int[] TitleHumanAnime;
        internal static int[] TitleHumanBody;
        internal static int[] TitleHumanFace;
        internal static int[] TitleHumanJumpY;
        internal static int[] TitleHumanMode;
        internal static int[] TitleHumanPower;
        internal static int[] TitleHumanTime;
        internal static int[] TitleHumanX;
        internal static int[] TitleHumanY;
        internal static int[] TitleSakuraOmote;
        internal static int[] TitleSakuraPowerX;
        internal static int[] TitleSakuraPowerY;
        internal static int[] TitleSakuraTime;
        internal static int[] TitleSakuraX;
        internal static int[] TitleSakuraY;
        internal static int[] TList;
        internal static int[] TParaHumanList;
        internal static int[] WalkAnime;
        internal static sbyte[] ZyugyoAction;
        internal static sbyte[] ZyugyoEnabled;
        internal static int[] ZyugyoHiyou;
        internal static int[] ZyugyoKaisai;
        internal static short[][] ZyugyoKamokuLow;
        internal static short[][] ZyugyoKamokuMax;
        internal static short[][] ZyugyoKamokuUp;
        internal static int[] ZyugyoKenkyuIndex;
        internal static int[] ZyugyoKenkyuPoint;
        internal static sbyte[] ZyugyoKigae;
        internal static string[] ZyugyoMemo;
        internal static string[] ZyugyoName;
        internal static int[] ZyugyoPoint;
        internal static int[] ZyugyoPointIndex;
        internal static sbyte[] ZyugyoRank;
        internal static sbyte[] ZyugyoSyurui;
        internal static sbyte[] ZyuminBody;
        internal static sbyte[] ZyuminFace;
        internal static string[] ZyuminFrom;
        internal static sbyte[] ZyuminHuman;
        internal static int[][] ZyuminKamokuMax;
        internal static int[][] ZyuminKamokuMoto;
        internal static short[][] ZyuminKamokuNow;
        internal static short[][] ZyuminKamokuUp;
        internal static int[] ZyuminKyuyo;
        internal static int[] ZyuminPointIndex;
        internal static sbyte[][] ZyuminSeikakuLevel;
        internal static int[][] ZyuminSeikakuMoto;
        internal static short[][] ZyuminSeikakuNow;
        internal static sbyte[][] ZyuminTestTen;
        internal static sbyte[] ZyuminWalkLong;
        internal static sbyte[][] ZyuminZenkaiZyuni;
        internal static sbyte[] ZyuminZikkaDream;

        /// <summary>
        /// Per-form working state of the update and drawing code. A school day runs
        /// GakuenDayTimeMax time units, split into 240 parts: teachers come at part
        /// GakuenTeacherTime[0], students set off at GakuenTime[0], lessons run from GakuenTime[1]
        /// to GakuenTime[2]; the game ends after spring of year GameEndYear + 1.
        /// </summary>
        internal int CameraZenkaiX;
        /// <summary>
        /// DisplayX and DisplayY are per-instance ints that start at 0.
        /// </summary>
        internal int DisplayX;
        internal int DisplayY;
        /// <summary>
        /// If the day splits into 240 equal parts, one part is 12000 / 240 = 50 units. Changing
        /// this value moves every time that GakuenTeacherTime and GakuenTime stand for.
        /// </summary>
        internal int GakuenDayTimeMax = 12000;
        /// <summary>
        /// An instance field with the initial value 10, so each form carries its own copy of the
        /// end year.
        /// </summary>
        internal int GameEndYear = 10;
        internal int HumanRange = 30;
        internal int HumanWidthDistan = 40;	// one step: snaps onto a route point
        internal int MainModeZenkai;
        /// <summary>
        /// Three term names, so the valid indexes are 0 to 2. Index 3 throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal string[] GakkiName = { "一学期", "二学期", "三学期" };
        /// <summary>
        /// Two short slots that start at 0.
        /// </summary>
        internal short[] GakuenFukiTalk = new short[2];
        /// <summary>
        /// Part 72 comes before part 80 in GakuenTime, so teachers are due before students. At 50
        /// units a part, part 72 is unit 3600.
        /// </summary>
        internal int[] GakuenTeacherTime = { 72 };
        /// <summary>
        /// At 50 units a part these are units 4000, 5000 and 7500, so lessons run 50 parts, 2500
        /// units. The three values must stay in rising order for the start to come before the
        /// lesson period.
        /// </summary>
        internal int[] GakuenTime = { 80, 100, 150 };
        /// <summary>
        /// HUMAN_SIZE rows of 4 shorts each, built per instance through JTool.MakeArray. Row index
        /// is a human index.
        /// </summary>
        internal short[][] HumanAverageX = JTool.MakeArray<short[][]>(new int[] { HUMAN_SIZE, 4 });
        internal short[][] HumanAverageY = JTool.MakeArray<short[][]>(new int[] { HUMAN_SIZE, 4 });
        /// <summary>
        /// These arrays all have HUMAN_SIZE entries, so any human index used with them must lie in
        /// 0 to HUMAN_SIZE - 1.
        /// </summary>
        internal int[] HumanAyasiTime = new int[HUMAN_SIZE];
        internal int[] HumanUndoTime = new int[HUMAN_SIZE];
        internal short[] HumanZenkaiX = new short[HUMAN_SIZE];
        internal short[] HumanZenkaiY = new short[HUMAN_SIZE];
        internal int[] KenkyuRefPoint = new int[3];
        internal int[] MeetList = new int[HUMAN_SIZE];
        /// <summary>
        /// Each GameForm builds its own 20-row table here, during field initialization and before
        /// the constructor body runs.
        /// </summary>
        internal int[][] MTakasaBox = MakeTakasaBox();
        /// <summary>
        /// OBJEC_SIZE entries, so object indexes used with it must be below OBJEC_SIZE.
        /// </summary>
        internal int[] ObjecUpDown = new int[OBJEC_SIZE];
        /// <summary>
        /// RefreshEvent holds two longs, and ReportMaxOn and KenkyuRefPoint hold three ints each.
        /// All entries start at 0.
        /// </summary>
        internal long[] RefreshEvent = new long[2];
        internal int[] ReportMaxOn = new int[3];
        /// <summary>
        /// Eight ints that start at 0.
        /// </summary>
        internal int[] TenkoList = new int[8];
        /// <summary>
        /// A MAP_SIZE by MAP_SIZE grid of sbytes, so each cell holds -128 to 127.
        /// </summary>
        internal sbyte[][] TTakasa = JTool.MakeArray<sbyte[][]>(new int[] { MAP_SIZE, MAP_SIZE });

        /// <summary>
        /// A separate lock object per form. Threads that lock it block one another only when they
        /// use the same GameForm instance.
        /// </summary>
        private object AddKaiwa_lock = new object();

        /// <summary>
        /// A two-element array held for the life of the form. Whatever fills it overwrites the
        /// previous values, so a reader has to copy the values out before the next fill.
        /// </summary>
        private int[] getScaleRange_tmp = new int[2];

        #region methods

        /// <summary>
        /// Outline of a sloped tile for each slope shape (MapTakasa % 20), as the points left,
        /// top, top, right, bottom, bottom (x, y + 10 each) of the four lines drawn. Shapes 1-4
        /// raise a side, 5, 7, 8 and 12 a corner, 6 and 9-11 three corners (SimTakasa), by 15.
        /// </summary>
        private static int[][] MakeTakasaBox()
        {
            // raised corners: 1 top, 2 left, 4 right, 8 bottom
            int[] up = { 0, 5, 3, 10, 12, 1, 7, 2, 4, 11, 13, 14, 8 };
            // box has 20 rows but up has only 13 entries. Rows 13 to 19 therefore get u = 0 and
            // the same flat outline as row 0.
            int[][] box = new int[20][];
            for (int i = 0; i < box.Length; i++)
            {
                // The bounds test keeps up from being read past its 13th entry.
                int u = i < up.Length ? up[i] : 0;
                // Each raised corner moves its point up by 15: left and right from 25 to 10, top
                // from 10 to -5, bottom from 40 to 25. Shape 1, u = 5 (top and right), gives l =
                // 25, t = -5, r = 10, b = 40.
                int l = (u & 2) != 0 ? 10 : 25, t = (u & 1) != 0 ? -5 : 10, r = (u & 4) != 0 ? 10 : 25, b = (u & 8) != 0 ? 25 : 40;
                // x is always 0, 30, 30, 60, 30, 30. Only the y values change with u. A flat tile
                // gives {0,25, 30,10, 30,10, 60,25, 30,40, 30,40}.
                box[i] = new int[] { 0, l, 30, t, 30, t, 60, r, 30, b, 30, b };
            }
            // Each call allocates a new table, so changes to one form's MTakasaBox leave other
            // forms' tables untouched.
            return box;
        }

        /// <summary>
        /// Display name of a class code, grade index * 10 + class number; class number 0 is a
        /// student of that grade not placed in a class. For example 11 is "1年1組", 20 "3年生".
        /// </summary>
        internal static string JClass(int TClass)
        {
            // C# % keeps the sign of the dividend, so -5 % 10 is -5. A negative code never takes
            // this branch and goes to the class-number branch instead.
            if (TClass % 10 == 0)
            {
                // For 20 the argument is "3": 20 / 10 = 2, plus 1. The number shown is the grade
                // index plus one, so index 0 shows as 1.
                return LT("<0>年生", (TClass / 10 + 1).ToString());
            }
            // Both numbers are joined into one tab-separated string. For 11 it is "2\t1" (11 / 10
            // + 1 = 2, 11 % 10 = 1), and for 35 it is "4\t5".
            return LT("<0>年<1>組", (TClass / 10 + 1) + "\t" + TClass % 10);
        }

        #endregion
    }
}
