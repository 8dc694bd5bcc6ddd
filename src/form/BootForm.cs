namespace form {
	using System;
	using bririlin.unity.io;
	using main;

	/// <summary>
	/// 起動フォーム : ゲームの表、システムデータ、リソースを用意してタイトル画面へ進む
	/// </summary>
	public class BootForm : MyFormBase {

		/// <summary>
		/// 遊び方(SubForm.TYPE_MANUAL)の各ページ : 1行は全角12文字(幅146)まで、1ページ7行まで。
		/// 最後のページはこのゲームについての固定ページ(SubForm.2.cs が描く)なので文は出ない
		/// </summary>
		private static readonly string[] MANUAL_TEXTS = new string[] {
			"【はじめに】\nあなたは学園の\n理事長です。\n施設を建てて生徒を\n集めて育て、立派な\n進路へ送り出し\nましょう。",
			"【マップ】\n画面をなぞると\nマップが動きます。\n人や施設を選ぶと\n情報が出ます。\n右下の「メニュー」で\nメニューを開きます。",
			"【メニュー】\n建築:施設を建てる\n運営:課題･研究･授業\n校内:情報･予算･辞典\n一覧:生徒･教員･施設\nﾏｯﾌﾟ:全体を見る\nｼｽﾃﾑ:ｾｰﾌﾞ･設定･遊び方",
			"【建築】\n施設を選び、マップ\nで場所を決めて\n建てます。建設費と\n毎月の維持費が\nかかります。",
			"【課題挑戦】\n学科を選び、挑戦する\n生徒と課題を選びます。\n挑戦費がかかります。\n成功すると教育ﾚﾍﾞﾙ\nが上がり、毎月の\n授業料が増えます。",
			"【行事】\n学期の二か月目に\n行事を選び、実行\n委員長の生徒を\n決めます。月末に\n開かれ、入学希望者\nが変わります。",
			"【学校情報】\n規模、授業料、平均点\n入学希望者、進路を\n見られます。\n「運営予算」は週･月･\n年ごとの収入と支出\nです。",
			"【研究ポイント】\n教員や生徒が施設で\n文系･理系･体育の\nポイントを集めます。\n施設の研究や特別\n授業に使います。",
			"【試験】\n学期ごとに試験が\nあり、平均点と全国\n順位が出ます。\nその後に過去5年の\n成績が見られます。",
			"【教員】\n教員はﾚﾍﾞﾙｱｯﾌﾟで\n教育ﾎﾟｲﾝﾄを得ます。\nそれを教科ごとに\n割り振って、教える\n力を高めます。",
			"【クリア】\n11年目の春で\nゲームクリアです。\nクリアポイントが\n記録に残ります。\nその後も続けて\n遊べます。",
			"【セーブ】\nマップの「セーブ」か\nｼｽﾃﾑの「セーブ」で\n保存します。\nタイトルの「スタート」\nから続きを遊べます。",
			"このゲームについて"
		};

		public BootForm() : base(AppData.FORMID_BOOT) {
		}

		/// <summary>
		/// 最初のフレームで全ての準備をし、タイトル画面に切り替える
		/// </summary>
		public override bool Update() {
			base.Update();
			AppData apdat = AppData.GetInstance();

			// ゲームの表(施設・住民・授業…の登録と配列)。システムデータの読み書きがこの配列を
			// 使うので最初に作る
			GameForm.SetupTables(); // ★ GameForm_Data.cs(ゲームの表)が持つ

			// システムデータ : 無ければ(初回起動)作って保存。旧い鍵でも読めない壊れたデータ
			// (LoadSystemOLD も IllegalFileException を投げる)も無いものとして作り直す
			bool loaded;
			try {
				loaded = apdat.LoadSystem();
			} catch (java.lang.IllegalFileException) {
				loaded = false;
			}
			if (!loaded) {
				apdat.InitSystemSaveData();
				apdat.SaveSystem();
			}

			// リソース(絵のファイルが無いあいだは空の代用品になる)
			apdat.resCom_ = LoadResource(AppData.strDatFileName_[AppData.RES_COM]);
			apdat.resGame_ = LoadResource(AppData.strDatFileName_[AppData.RES_GAME]);
			apdat.resSound_ = LoadResource(AppData.strDatFileName_[AppData.RES_SOUND]);
			apdat.resComTouch_ = LoadResource("comtouch");
			apdat.resAnimal_ = LoadResource("animal");
			apdat.resBill_ = LoadResource("bill");
			apdat.resBody_ = LoadResource("body");
			apdat.resBodyOp_ = LoadResource("bodyop");
			apdat.resEvent_ = LoadResource("event");
			apdat.resOther_ = LoadResource("other");
			apdat.resFace_ = LoadResource("face");
			apdat.resHome_ = LoadResource("home");
			apdat.resMap_ = LoadResource("map");
			apdat.resSeason_ = LoadResource("season");

			// タイトルのバナー広告とスタートページの有無(サーバから)
			apdat.cmBanner_ = new ext.util.CmBanner();
			apdat.cmBanner_.load(cfg.MyConfig.GetIconBannerURL());
			apdat.cmIcon_ = new ext.util.CmIcon();
			try {
				apdat.startPA_ = cfg.MyConfig.CgiStartPocketAcademyURL();
			} catch (Exception) {
				apdat.startPA_ = false;
			}

			apdat.manualTexts_ = MANUAL_TEXTS;

			FormManager.GetInstance().ChangeCurrentForm(apdat.frmTitle_, false);
			return true;
		}

		/// <summary>
		/// リソースファイル name.dat を読み込む(TitleForm.Init と同じ読み方)
		/// </summary>
		private static ResourceManager LoadResource(string name) {
			ResourceManager res = new ResourceManager(null, null, null, null, null, null, null);
			res.Load(Storage.Read(3, false, name + ".dat"), 3);
			return res;
		}
	}
}
