namespace form {
	using System;
	using bririlin.unity.io;
	using main;

	/// <summary>
	/// 起動フォーム : ゲームの表、システムデータ、リソースを用意してタイトル画面へ進む
	/// </summary>
	public class BootForm : MyFormBase {

		public BootForm() : base(AppData.FORMID_BOOT) {
		}

		/// <summary>
		/// 最初のフレームで全ての準備をし、タイトル画面に切り替える
		/// </summary>
		public override bool Update() {
			// base.Update runs first. All the setup below then happens in this same frame.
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
				// The new data is saved at once, before any resource loads, so it is written even
				// if a later step throws.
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
			// Any exception from the start page query counts as no start page, so boot still
			// reaches the title.
			try {
				apdat.startPA_ = cfg.MyConfig.CgiStartPocketAcademyURL();
			} catch (Exception) {
				apdat.startPA_ = false;
			}

			// This replaces the bottom form and calls Finish on this BootForm, so the form leaves
			// the stack after its first Update.
			FormManager.GetInstance().ChangeCurrentForm(apdat.frmTitle_, false);
			return true;
		}

		/// <summary>
		/// リソースファイル name.dat を読み込む(TitleForm.Init と同じ読み方)
		/// </summary>
		private static ResourceManager LoadResource(string name) {
			ResourceManager res = new ResourceManager(null, null, null, null, null, null, null);
			// Every resource goes through the same Storage.Read and Load call and differs only by
			// file name.
			res.Load(Storage.Read(3, false, name + ".dat"), 3);
			return res;
		}
	}
}
