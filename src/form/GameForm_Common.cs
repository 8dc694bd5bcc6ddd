/*
 * Shared helpers of the game form: drawing routines for speech balloons, falling petals, money
 * figures, the event scene, windows, boxes and scroll bars, plus state switching, cost formulas,
 * money bookkeeping, the season update and friend counting. Most of them read and write static
 * tables and counters shared across the partial class, such as the Fuki size tables, the
 * TitleSakura arrays, SyusiList, Shikin and the Event counters. The drawing routines copy
 * sprite-sheet regions with g.DrawImage. DrawEvent advances its own counters on every call, so its
 * animation moves one step per call. Init builds the offscreen buffer once, and that buffer's
 * render callback is RenderGameScreen.
 */
using java.util;
using java.lang;
using bririlin.common;
using bririlin.unity.ui;
using bririlin.unity.util;

namespace form
{
	//=======================================================================
	//	概要	：	ゲーム画面のメインクラス
	//	機能	：	ゲーム画面を処理するフォーム
	//=======================================================================
	public partial class GameForm : MyFormBase {

		//=======================================================
		//	概要	：	吹き出し描画
		//	備考	：	
		//=======================================================
		public static void DrawFuki(Graphics g, int tx, int ty, int TFuki, bool bOld = false)
		{
			// The old style builds the balloon from two halves of one strip, with w = FukiWX + 18
			// + FukiZWX. For example, w = 41 draws a 21 px left piece from tx-20 and a 20 px right
			// piece from tx+1, taken from 72 - w/2 so the halves meet at the centre. Then it draws
			// the content cell and a 5x5 tail at tx-2.
			if (bOld) {
				int w = FukiWX[TFuki] + 18 + FukiZWX[TFuki];
				g.DrawImage(imgMain, tx - w / 2, ty, 0, 195, w / 2 + 1, 18);
				g.DrawImage(imgMain, tx - w / 2 + w - w / 2, ty, 72 - w / 2, 195, w / 2, 18);
				g.DrawImage(imgFuki, tx - w / 2 + 9 + FukiZX[TFuki], ty + 4 + FukiZY[TFuki], FukiCX[TFuki], FukiCY[TFuki], FukiWX[TFuki], FukiWY[TFuki]);
				g.DrawImage(imgMain, tx - 2, ty + 16, 72, 195, 5, 5);
			} else {
				// fukiText is indexed from TFuki - 10, so ids below 10 have no text and draw
				// nothing here.
				if (TFuki - 10 < 0) {
					return;
				}
				Balloon balloon = new Balloon(MyFormBase.LT(fukiText[TFuki - 10]), -15972869);
				// Only these five ids get the alternate text colour; every other id keeps the
				// colour passed to the Balloon constructor.
				if (TFuki == 14 || TFuki == 71 || TFuki == 73 || TFuki == 74 || TFuki == 87) {
					balloon.TextColor = -51144;
				}
				balloon.Draw(g, tx, ty + 21);
			}
		}

		//=======================================================
		//	概要	：	吹き出し描画(幅狭)
		//	備考	：	
		//=======================================================
		public static void DrawFuki2(Graphics g, int tx, int ty, int TFuki, bool bOld = false)
		{
			// Same layout as DrawFuki with narrower padding: 14 in the width, 16 in the left
			// piece's width, and content offset 7 instead of 9.
			if (bOld) {
				int w = FukiWX[TFuki] + 14 + FukiZWX[TFuki];
				g.DrawImage(imgMain, tx - w / 2, ty, 0, 195, (FukiWX[TFuki] + 16 + FukiZWX[TFuki]) / 2 + 1, 18);
				g.DrawImage(imgMain, tx - w / 2 + w - w / 2, ty, 72 - w / 2, 195, w / 2, 18);
				g.DrawImage(imgFuki, tx - w / 2 + 7 + FukiZX[TFuki], ty + 4 + FukiZY[TFuki], FukiCX[TFuki], FukiCY[TFuki], FukiWX[TFuki], FukiWY[TFuki]);
				g.DrawImage(imgMain, tx - 2, ty + 16, 72, 195, 5, 5);
			} else {
				// This branch behaves exactly like the new-style branch of DrawFuki.
				if (TFuki - 10 < 0) {
					return;
				}
				Balloon balloon = new Balloon(MyFormBase.LT(fukiText[TFuki - 10]), -15972869);
				if (TFuki == 14 || TFuki == 71 || TFuki == 73 || TFuki == 74 || TFuki == 87) {
					balloon.TextColor = -51144;
				}
				balloon.Draw(g, tx, ty + 21);
			}
		}

		//=======================================================
		//	概要	：	桜の花びら描画
		//	備考	：	
		//=======================================================
		public static void DrawSakura(Graphics g, int TMode)
		{
			// A slot is live while its time is positive, and only slots whose TitleSakuraOmote
			// equals TMode are drawn, so each group of petals needs its own call.
			for (int i = 0; i < TitleSakuraTime.Length; i++) {
				if (TitleSakuraTime[i] > 0 && TitleSakuraOmote[i] == TMode) {
					// The frame changes every 9 ticks and cycles through 6 frames; positions are
					// kept in tenths of a pixel. Example: time 50 gives 50/9 = 5, so h = 5, and X
					// 1234 gives pixel 123.
					int h = TitleSakuraTime[i] / 9 % 6;
					int sx = TitleSakuraX[i] / 10;
					int sy = TitleSakuraY[i] / 10;
					// The six-step cycle reuses three 8x8 cells, with (220,127) appearing at steps
					// 1 and 3.
					if (h == 0) {
						g.DrawImage(imgEvent[1], sx, sy, 220, 118, 8, 8);
					} else if (h == 1) {
						g.DrawImage(imgEvent[1], sx, sy, 220, 127, 8, 8);
					} else if (h == 2) {
						g.DrawImage(imgEvent[1], sx, sy, 228, 118, 8, 8);
					} else if (h == 3) {
						g.DrawImage(imgEvent[1], sx, sy, 220, 127, 8, 8);
					} else if (h == 4) {
						g.DrawImage(imgEvent[1], sx, sy, 220, 118, 8, 8);
					} else if (h == 5) {
						g.DrawImage(imgEvent[1], sx, sy, 228, 127, 8, 8);
					}
				}
			}
		}
		
		//-------------------------------------------------------
		// 概要...  この画面開始時に呼ばれるメソッド : 地図の表示幅(拡大率で変わる)と、
		//          地図を描く画面外バッファ(毎フレーム RenderGameScreen が描く)を用意する
		//-------------------------------------------------------
		public override bool Init()
		{
			// The base init runs first, and DisplayX/DisplayY are copied only after
			// GetGameWidth/GetGameHeight have set GameWidth/GameHeight.
			base.Init();
			GetGameWidth();
			GetGameHeight();
			DisplayX = GameWidth;
			DisplayY = GameHeight;
			// The buffer is created on the first Init only; later Init calls keep it. The callback
			// reads the field, so it renders into the stored buffer.
			if (offGameScreen_ == null) {
				offGameScreen_ = bririlin.unity.graphics.Offscreen.CreateOffscreen(null, g => RenderGameScreen(g, offGameScreen_), null, 0);
			}
			return true;
		}

		public override bool Resume()
		{
			return base.Resume();
		}

		//-------------------------------------------------------
		// public override bool finish(){...}
		//
		// 概要...  この画面終了時に呼ばれるメソッド
		// 引数...	無し
		//-------------------------------------------------------
		public override bool Finish()
		{
			base.Finish();
			// A garbage collection is requested after the base class has finished.
			JSystem.Gc();
			return true;
		}

		//=======================================================
		//	概要	：	ステート切り替え
		//	備考	：	
		//=======================================================
		public void ChangeState(int state)
		{
			//ソフトキーのラベル設定
			SetStateSoftLabel(state);
			
			//フレーム数初期化
			frame_ = 0;

			//モードダイアログ初期化
			dialog_ = null;

			//ステート更新
			state_ = state;
		}

		//=======================================================
		//	概要	：	ステートごとのソフトキーラベルを設定
		//	備考	：	
		//=======================================================
		public void SetStateSoftLabel(int state)
		{
			// softLabels_ is indexed by state, and a null entry leaves the current labels
			// unchanged. Otherwise entry 0 and entry 1 index AppData.softLabels_ for the left and
			// right keys, and the other two labels are passed as null.
			int[] sfLabels = softLabels_[state];
			if(sfLabels!=null)
			{
				int labelL = sfLabels[0];
				int labelR = sfLabels[1];
				SetSoftLabel(main.AppData.softLabels_[labelL],main.AppData.softLabels_[labelR],null,null);
			}
		}

		//=======================================================
		//	概要	：	デバッグ用
		//	備考	：	設定で有効な場合のみログ出力する
		//=======================================================
		public static void Print(string t)
		{
			// Output goes to the log only when the config flag is on.
			if(bririlin.common.cfg.Config.PRINT)
			{
				Log.Info(t);
			}
		}

		//=======================================================
		//	概要	：	乱数
		//	備考	：	
		//=======================================================
		public static int Rndm(int n)
		{
			// The remainder's magnitude is below n, so the result falls in 0..n-1, and n must not
			// be 0. Example: -7 % 5 = -2, giving 2.
			return JMath.Abs(Rnd.NextInt() % n);
		}

		//=======================================================
		//	概要	：	工事費用
		//	備考	：	
		//=======================================================
		public int HakaiCost(int TX, int TY )
		{
			int i = 0;
			i = 0;
			// Map value 1 costs 1000, value 3 costs 5000, and any other tile costs 0.
			if (MapIndex[TX][TY] == 1) {
				i = 1000;
			} else if (MapIndex[TX][TY] == 3) {
				i = 5000;
			}
			return i;
		}
		
		//=======================================================
		//	概要	：	研究費用
		//	備考	：	
		//=======================================================
		internal static int KenkyuCost(int TKenIndex, int TM)
		{
			int j = 0;
			// For TM 0 to 3 the short-table value is raised by 10% per SchoolKenMax level and
			// capped at 999. Example: 200 with SchoolKenMax 3 gives 200*130/100 = 260. TM 4 halves
			// KentikuHiyou first and has no cap: 1001 gives 500*130/100 = 650. Any other TM gives
			// 0.
			if (TM < 4) {
				j = KentikuShort[TKenIndex][TM] * (100 + SchoolKenMax * 10) / 100;
				if (j > 999) {
					j = 999;
				}
			} else if (TM == 4) {
				j = KentikuHiyou[TKenIndex] / 2 * (100 + SchoolKenMax * 10) / 100;
			}
			// Negative results are clamped to 0.
			if (j < 0) {
				j = 0;
			}
			return j;
		}
		
		//=======================================================
		//	概要	：	資金計算処理
		//	備考	：	
		//=======================================================
		internal static void Calcu(long TMoney, int TMode)
		{
			// Zero or positive amounts add to the income row [0] and negative ones add their size
			// to the expense row [1], in all three slots. Example: -300 adds 300 to each
			// SyusiList[TMode][1][k], and Shikin drops by 300.
			if (TMoney >= 0) {
				SyusiList[TMode][0][0] += (int)TMoney;
				SyusiList[TMode][0][1] += (int)TMoney;
				SyusiList[TMode][0][2] += (int)TMoney;
			} else {
				SyusiList[TMode][1][0] += -(int)TMoney;
				SyusiList[TMode][1][1] += -(int)TMoney;
				SyusiList[TMode][1][2] += -(int)TMoney;
			}
			Shikin += TMoney;
		}

		
		//=======================================================
		//	概要	：	文字前置処理
		//	備考	：	
		//=======================================================
		public string AddZero(long TNum, int TKeta)
		{
			// Zeros are added on the left until the string reaches TKeta characters; longer
			// strings come back unchanged. Example: 42 with width 5 gives "00042".
			string J_S = JString.ValueOf(TNum);
			if (StringEx.Length(J_S) < TKeta) {
			int i = TKeta - StringEx.Length(J_S);
			{
				for (int j = 0; j < i; j++)
				{
					J_S = "0" + J_S;
				}
			}
		}
			return J_S;
		}

		//=======================================================
		//	概要	：	暦の取得
		//	備考	：	範囲に応じて季節一番を処理
		//=======================================================
		internal static void SeadonChange()
		{
			// Each month spans four TimeDay ticks. Months 12, 1 and 2 map to season 3, 3 to 5 to
			// season 0, 6 to 8 to season 1, and 9 to 11 to season 2. Example: TimeDay 50 gives
			// 50/4 = 12, then 12 % 12 + 1 = 1, so season 3.
			int i = TimeDay / 4 % 12 + 1;
			if (i <= 2 || i >= 12) {
				GameSeason = 3;
			} else if (i >= 3 && i <= 5) {
				GameSeason = 0;
			} else if (i >= 6 && i <= 8) {
				GameSeason = 1;
			} else if (i >= 9 && i <= 11) {
				GameSeason = 2;
			}
			// Slot 3 is swapped only when the season differs from SeasonGraph, while slots 7 to 10
			// are set on every call. Season 3 picks 11 to 13 for slots 8 to 10, and other seasons
			// pick 6 to 8. MapDrawFlag is reset to 0 after the swaps.
			if (SeasonGraph != GameSeason) {
				EventGChange(3, GameSeason);
				SeasonGraph = GameSeason;
			}
			EventGChange(7, GameSeason);
			if (GameSeason == 3) {
				EventGChange(8, 11);
				EventGChange(9, 12);
				EventGChange(10, 13);
			} else {
				EventGChange(8, 6);
				EventGChange(9, 7);
				EventGChange(10, 8);
			}
			MapDrawFlag = 0;
		}

		//=======================================================
		//	概要	：	資金表示(通常時)
		//	備考	：	
		//=======================================================
		internal static int DrawYen(Graphics g, int x, int y, int TYen, int TKigou, int TMode)
		{
			// Calls the full overload with TColor 0, which uses the plain digit rows.
			return DrawYen(g, x, y, TYen, TKigou, TMode, 0);
		}
		
		//=======================================================
		//	概要	：	資金表示(奨学予算時等)
		//	備考	：	
		//=======================================================
		internal static int DrawYen(Graphics g, int x, int y, int TYen, int TKigou, int TMode, int TColor)
		{
			// k keeps the sign (1 for non-negative, 0 for negative) and chooses the row 10 px
			// lower for negative figures; the value is then made positive.
			int k = 1;
			if (TYen < 0) {
				k = 0;
				TYen = -TYen;
			}
			int j;
			int i = 0;
			int i1 = 0;
			if (TYen >= 0) {
				string J_S = JInteger.ToString(TYen);
				// i is the width kept for symbols. TKigou 1 reserves 10, and outside ja-JP i1 = 10
				// because the symbol moves after the digits. TKigou 2 reserves 9, and TKigou 3
				// reserves 19 with i1 = 10.
				if (TKigou == 1) {
					i = 10;
					if (Language.GetLanguageCode() != "ja-JP") {
						i1 = 10;
					}
				}
				if (TKigou == 2) {
					i = 9;
				}
				if (TKigou == 3) {
					i1 = 10;
					i = 19;
				}
				// h sets alignment: TMode 1 makes the text end at x, -1 centres it with an extra
				// -2, and other values start it at x. Example: "1234" with TKigou 2, TMode 1 and
				// ja-JP gives h = -(32+9) = -41.
				int h = 0;
				if (TMode == 1) {
					if (Language.GetLanguageCode() == "ja-JP") {
						h = -(StringEx.Length(J_S) * 8 + i);
					} else {
						h = -(StringEx.Length(J_S) * 8 + i + i1);
					}
				}
				if (TMode == -1) {
					if (Language.GetLanguageCode() == "ja-JP") {
						h = -(StringEx.Length(J_S) * 8 + i) / 2 - 2;
					} else {
						h = -(StringEx.Length(J_S) * 8 + i + i1) / 2 - 2;
					}
				}
				// In ja-JP this symbol sits left of the digits at x+i1+h; in other languages it
				// follows them at x+h+i+len*8. TColor 1 on a non-negative value uses row 123.
				if (TKigou == 1 || TKigou == 3) {
					if (TColor == 1 && k == 1) {
						if (Language.GetLanguageCode() == "ja-JP") {
							g.DrawImage(imgMain, x + i1 + h, y, 131, 123, 9, 10);
						} else {
							g.DrawImage(imgMain, x + h + i + StringEx.Length(J_S) * 8, y, 131, 123, 9, 10);
						}
					} else if (Language.GetLanguageCode() == "ja-JP") {
						g.DrawImage(imgMain, x + i1 + h, y, 131, 65 + 10 * (1 - k), 9, 10);
					} else {
						g.DrawImage(imgMain, x + h + i + StringEx.Length(J_S) * 8, y, 131, 65 + 10 * (1 - k), 9, 10);
					}
				}
				// This symbol always sits at the far left, at x+h.
				if (TKigou == 2 || TKigou == 3) {
					if (TColor == 1 && k == 1) {
						g.DrawImage(imgMain, x + h, y, 223, 123, 8, 10);
					} else {
						g.DrawImage(imgMain, x + h, y, 223, 65 + 10 * (1 - k), 8, 10);
					}
				}
				// Digits are drawn from the last character leftward, 8 px apart. Example: "1234"
				// with i = 9 and h = 0 puts '4' at x+33 and '1' at x+9. A 3x4 separator is drawn 6
				// px into each digit whose j is a positive multiple of 3, so for "1234" it falls
				// between '1' and '2'.
				for (j = 0; j < StringEx.Length(J_S); j++) {
					int n = JInteger.ParseInt(StringEx.SubstringJ(J_S, StringEx.Length(J_S) - j - 1, StringEx.Length(J_S) - j));
					// TColor 1 and 2 use rows 123 and 133 only for non-negative values. TColor 3
					// uses row 75 whatever the sign, and otherwise row 65 or 75 is chosen by sign.
					if (TColor == 1 && k == 1) {
						g.DrawImage(imgMain, x + h + (StringEx.Length(J_S) * 8 + i) - j * 8 - 8, y, 140 + 8 * n, 123, 8, 10);
						if (j > 0 && j % 3 == 0) {
							g.DrawImage(imgMain, x + h + (StringEx.Length(J_S) * 8 + i) - j * 8 - 8 + 6, y + 5, 220, 129, 3, 4);
						}
					} else if (TColor == 2 && k == 1) {
						g.DrawImage(imgMain, x + h + (StringEx.Length(J_S) * 8 + i) - j * 8 - 8, y, 140 + 8 * n, 133, 8, 10);
						if (j > 0 && j % 3 == 0) {
							g.DrawImage(imgMain, x + h + (StringEx.Length(J_S) * 8 + i) - j * 8 - 8 + 6, y + 5, 220, 129, 3, 4);
						}
					} else if (TColor == 3) {
						g.DrawImage(imgMain, x + h + (StringEx.Length(J_S) * 8 + i) - j * 8 - 8, y, 140 + 8 * n, 75, 8, 10);
						if (j > 0 && j % 3 == 0) {
							g.DrawImage(imgMain, x + h + (StringEx.Length(J_S) * 8 + i) - j * 8 - 8 + 6, y + 5, 220, 81, 3, 4);
						}
					} else {
						g.DrawImage(imgMain, x + h + (StringEx.Length(J_S) * 8 + i) - j * 8 - 8, y, 140 + 8 * n, 65 + (1 - k) * 10, 8, 10);
						if (j > 0 && j % 3 == 0) {
							g.DrawImage(imgMain, x + h + (StringEx.Length(J_S) * 8 + i) - j * 8 - 8 + 6, y + 5, 220, 71 + (1 - k) * 10, 3, 4);
						}
					}
				}
				// The return value is the symbol space plus the digit width, not counting i1.
				// Example: "1234" with TKigou 2 returns 9 + 32 = 41.
				i += StringEx.Length(J_S) * 8;
			} else {
				i = -1;
			}
			return i;
		}
		
		//=======================================================
		//	概要	：	イベント画像表示
		//	備考	：	
		//=======================================================
		internal static void DrawEvent(Graphics g, int x, int y, int TGraph)
		{
			// Everything after the 180x80 background is clipped to it until ClearClip, and
			// EventTime grows by one on each call.
			g.DrawImage(imgEvent[0], x, y, 0, 0, 180, 80);
			g.SetClip(x, y, 180, 80);
			int j;
			int h;
			if (TGraph == 0) {
				// Jump physics: the power grows by 3 on each call and is added to Y. When Y
				// reaches 0 again, the power resets to -40, so after a reset each bounce lasts 28
				// calls.
				EventJumpY += EventJumpPower;
				EventJumpPower += 3;
				if (EventJumpY >= 0) {
					EventJumpPower = -40;
					EventJumpY = 0;
				}
				// The two strips swap vertical order every 10 ticks.
				if (EventTime / 10 % 2 == 0) {
					g.DrawImage(imgEvent[0], x, y, 0, 131, 180, 28);
					g.DrawImage(imgEvent[0], x, y + 28, 0, 159, 180, 20);
				} else {
					g.DrawImage(imgEvent[0], x, y, 0, 159, 180, 20);
					g.DrawImage(imgEvent[0], x, y + 20, 0, 131, 180, 28);
				}
				// The table maps steps to poses. The step is EventTime/2 % 46, clamped to index
				// 36, so steps 36 to 45 hold pose 0. Pose 0 draws a plain figure with DrawHuman;
				// pose k draws sprite column k-1 for the left group and k+3 for the right group.
				int[] m = new int[]{0, 0, 3, 3, 4, 4, 4, 3, 3, 0, 0, 0, 3, 3, 4, 4, 4, 3, 3, 0, 0, 0, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 0};
				h = (EventTime / 2) % 46;
				if (h >= m.Length - 1) {
					h = m.Length - 1;
				}
				int k = m[h];
				// Four figures stand on each side, 20 px apart, each one pixel higher than the
				// last.
				for (j = 0; j < 4; j++) {
					int i = x + 3 + 20 * j;
					int l = y + 46 - j;
					if (k == 0) {
						DrawHuman(g, i, l, 0, 0, 3);
					} else {
						g.DrawImage(imgYorokobi, i - 2, l - 1, 19 * (k - 1), 0, 19, 30);
					}
					i = x + 180 - 20 - 20 * j;
					l = y + 46 - j;
					// Once this resident check sets EventChinpan to 1, nothing here clears it. The
					// first right-hand slot is then replaced by a jumping figure whose offsets
					// follow EventJumpY/25 and EventJumpY/10, and the sprite switches when
					// EventJumpY/10 drops below -6.
					if (ZyuminEnabled[ZyuminPointIndex[8* 19 + 4]] == 3) {
						EventChinpan = 1;
					}
					if (j == 0 && EventChinpan == 1) {
						g.DrawImage(imgYorokobi, x + 157, y - 62 + 108 + 26, 38, 28, 18, 2);
						g.DrawImage(imgYorokobi, x + 160, y - 62 + 62 + EventJumpY / 25, 137, 91, 14, 31);
						if (EventJumpY / 10 >= -6) {
							g.DrawImage(imgYorokobi, x + 159 + 2, y - 62 + 108 + 6 + EventJumpY / 10, 123, 114, 13, 21);
						} else {
							g.DrawImage(imgYorokobi, x + 159, y - 62 + 108 + 7 + EventJumpY / 10, 121, 92, 16, 20);
						}
					} else if (k == 0) {
						DrawHuman(g, i, l, 35, 1, 6);
					} else {
						g.DrawImage(imgYorokobi, i - 1, l - 1, 19 * (k + 3), 30, 19, 30);
					}
				}
				// Each block's offset comes from TEv[0] at counter*30/100, clamped to the last
				// entry. A negative counter uses entry 0, so it acts as a delay. The height 50 -
				// i1 keeps the bottom edge at y+80.
				for (j = 0; j < 3; j++) {
					int i1 = 0;
					if (EventGraphAnime[j] >= 0) {
						if (TEv[0].Length > EventGraphAnime[j] * 30 / 100) {
							i1 = TEv[0][EventGraphAnime[j] * 30 / 100];
						} else {
							i1 = TEv[0][TEv[0].Length - 1];
						}
					} else {
						i1 = TEv[0][0];
					}
					if (j == 0) {
						g.DrawImage(imgEvent[0], x + 20, y + 30 + i1, 0, 81, 43, 50 - i1);
					}
					if (j == 1) {
						g.DrawImage(imgEvent[0], x + 43 + 25, y + 30 + i1, 43, 81, 43, 50 - i1);
					}
					if (j == 2) {
						g.DrawImage(imgEvent[0], x + 118, y + 30 + i1, 86, 81, 42, 50 - i1);
					}
					EventGraphAnime[j]++;
				}
			} else if (TGraph == 1) {
				// The two side figures flip between two frames every 5 counts of EventJumpY, which
				// here only counts up, by one at the end of each call. The blocks below keep their
				// bottom edge at y+80 (33 + 47).
				g.DrawImage(imgYorokobi, x + 2, y + 48, 0 + 15 * (EventJumpY / 5 % 2), 89, 15, 26);
				g.DrawImage(imgYorokobi, x + 159, y + 48, 90 + 15 * ((EventJumpY + 2) / 5 % 2), 89, 15, 26);
				for (j = 0; j < 3; j++) {
					int i1 = 0;
					if (EventGraphAnime[j] >= 0) {
						if (TEv[0].Length > EventGraphAnime[j] * 30 / 100) {
							i1 = TEv[0][EventGraphAnime[j] * 30 / 100];
						} else {
							i1 = TEv[0][TEv[0].Length - 1];
						}
					} else {
						i1 = TEv[0][0];
					}
					if (j == 0) {
						g.DrawImage(imgEvent[0], x + 28, y + 33 + i1, 0, 81, 27, 47 - i1);
					}
					if (j == 1) {
						g.DrawImage(imgEvent[0], x + 80, y + 33 + i1, 27, 81, 23, 47 - i1);
					}
					if (j == 2) {
						g.DrawImage(imgEvent[0], x + 128, y + 33 + i1, 50, 81, 23, 47 - i1);
					}
					EventGraphAnime[j]++;
				}
				EventJumpY++;
			}
			g.ClearClip();
			EventTime++;
		}

		//=======================================================
		//	概要	：	ガリ勉アニメーション
		//	備考	：	
		//=======================================================
		internal static void DrawGariben(Graphics g, int x, int y, int TTime)
		{
			// After the base sprite, a 12-step cycle of 2 ticks each picks an overlay frame, and
			// some steps add a small extra sprite. Example: TTime 18 gives step 9, which is frame
			// 2 plus the extra at x+27.
			g.DrawImage(imgGariben, x, y, 0, 0, 32, 17);
			int h = TTime / 2 % 12;
			int i = 0;
			if (h == 0) {
				i = 0;
			} else if (h == 1) {
				i = 1;
			} else if (h == 2) {
				i = 2;
			} else if (h == 3) {
				i = 1;
			} else if (h == 4) {
				i = 3;
			} else if (h == 5) {
				i = 1;
				g.DrawImage(imgGariben, x + 1, y - 12, 158, 0, 11, 7);
			} else if (h == 6) {
				i = 2;
				g.DrawImage(imgGariben, x - 2, y - 13, 158, 7, 9, 6);
			} else if (h == 7) {
				i = 1;
				g.DrawImage(imgGariben, x - 4, y - 7, 158, 13, 6, 4);
			} else if (h == 8) {
				i = 4;
			} else if (h == 9) {
				i = 2;
				g.DrawImage(imgGariben, x + 27, y - 13, 169, 0, 10, 8);
			} else if (h == 10) {
				i = 1;
			} else if (h == 11) {
				i = 2;
			}
			g.DrawImage(imgGariben, x + 9, y - 11, 33 + 25 * i, 0, 25, 17);
		}
		
		//=======================================================
		//	概要	：	対象箱描画
		//	備考	：	
		//=======================================================
		public void DrawTargetBox(Graphics g, int x, int y, int GWidth, int GHeight)
		{
			// Three fills, each inset one more pixel, leave 1 px dark and light bands around the
			// pale centre.
			g.SetColor(70, 84, 79);
			g.FillRect(x + 2 - 2, y + 2 - 2, GWidth - 5 + 5, GHeight - 5 + 5);
			g.SetColor(160, 177, 240);
			g.FillRect(x + 2 - 1, y + 2 - 1, GWidth - 5 + 2, GHeight - 5 + 2);
			g.SetColor(240, 242, 250);
			g.FillRect(x + 2, y + 2, GWidth - 5, GHeight - 5);
		}

		//=======================================================
		//	概要	：	四角枠作成
		//	備考	：	
		//=======================================================
		public static void DrawWindow(Graphics g, int GWidth, int GHeight, int GTop, string T_S)
		{
			// The window is centred on a 240x240 area, with left edge 120 - GWidth/2 and top
			// shifted by GTop. Shrinking fills form the border, then a 19 px title strip and the
			// title are drawn, and the colour is left black for later drawing.
			int i = 240;
			int j = 240;
			g.SetColor(62, 36, 0);
			g.FillRect(i / 2 - GWidth / 2 - 2, j / 2 - GHeight / 2 - 2 + GTop, GWidth + 5, GHeight + 5 - 1);
			g.SetColor(70, 84, 79);
			g.FillRect(i / 2 - GWidth / 2 - 2, j / 2 - GHeight / 2 - 2 + GTop, GWidth + 5 - 1, GHeight + 5 - 1 - 1);
			g.SetColor(229, 147, 21);
			g.FillRect(i / 2 - GWidth / 2 - 1, j / 2 - GHeight / 2 - 1 + GTop, GWidth + 2, GHeight + 2 - 1);
			g.SetColor(226, 178, 112);
			g.FillRect(i / 2 - GWidth / 2, j / 2 - GHeight / 2 + GTop, GWidth, GHeight - 1);
			g.SetColor(248, 234, 218);
			g.FillRect(i / 2 - GWidth / 2 + 1, j / 2 - GHeight / 2 + GTop + 1, GWidth - 2, GHeight - 2 - 1);
			g.DrawImage(imgInterface, i / 2 - GWidth / 2, j / 2 - GHeight / 2 + GTop, 0, 45, GWidth, 19);
			g.SetColor(0, 0, 100);
			g.DrawString(T_S, i / 2, j / 2 - GHeight / 2 - 1 + GTop + 15 - 12, 2);
			g.SetColor(0, 0, 0);
		}

		//=======================================================
		//	概要	：	小窓枠作成
		//	備考	：	
		//=======================================================
		public static void DrawBox(Graphics g, int BoxX1, int BoxY1, int BoxX2, int BoxY2)
		{
			// The arguments are corner coordinates, not sizes. After the fill and inner outline,
			// each 4x4 corner is cleared and then covered with a corner sprite from imgMain.
			g.SetColor(253, 247, 242);
			g.FillRect(BoxX1, BoxY1, BoxX2 - BoxX1, BoxY2 - BoxY1);
			g.SetColor(248, 204, 183);
			g.DrawRect(BoxX1 + 1, BoxY1 + 1, BoxX2 - BoxX1 - 3, BoxY2 - BoxY1 - 3);
			g.SetColor(240, 242, 250);
			g.FillRect(BoxX1, BoxY1, 4, 4);
			g.FillRect(BoxX2 - 4, BoxY1, 4, 4);
			g.FillRect(BoxX2 - 4, BoxY2 - 4, 4, 4);
			g.FillRect(BoxX1, BoxY2 - 4, 4, 4);
			g.DrawImage(imgMain, BoxX1, BoxY1, 8, 0, 4, 4);
			g.DrawImage(imgMain, BoxX2 - 4, BoxY1, 12, 0, 4, 4);
			g.DrawImage(imgMain, BoxX2 - 4, BoxY2 - 4, 12, 4, 4, 4);
			g.DrawImage(imgMain, BoxX1, BoxY2 - 4, 8, 4, 4, 4);
		}

		//=======================================================
		//	概要	：	スクロールバー作成
		//	備考	：	
		//=======================================================
		public static void DrawScrollBarY(Graphics g, int TX, int TY, int THeight, int TBarCountMax, int TFormY, int TMax)
		{
			// The track is shortened by 1 px, with a minimum of 1. i counts the hidden positions,
			// and the thumb's top is THeight*TFormY/(i+1) with length THeight/(i+1)+1. Example:
			// height 61 becomes 60, and with TMax 10, TBarCountMax 4 and TFormY 3, i = 6, so the
			// top is 25 and the length 9.
			THeight--;
			if (THeight <= 1) {THeight = 1;}
			g.SetColor(228, 214, 218);
			g.FillRect(TX, TY, 3, THeight);
			int i = TMax - TBarCountMax;
			if (i < 0) {i = 0;}
			g.SetColor(179, 118, 95);
			g.FillRect(TX, TY + THeight * TFormY / (i + 1), 3, THeight / (1 + i) + 1);
			g.SetColor(255, 220, 149);
			g.FillRect(TX + 1, TY + THeight * TFormY / (i + 1) + 1, 1, THeight / (1 + i) + 1 - 2);
		}

		//=======================================================
		//	概要	：	友達数の集計
		//	備考	：	
		//=======================================================
		internal static void CheckFriend()
		{
			// Counts are rebuilt from zero on each call; a disabled human ends with 0. Self pairs
			// are skipped, and the check is O(HumanMax²).
			for (int j = 0; j < HumanMax; j++) {
				HumanFriendMax[j] = 0;
				for (int i = 0; i < HumanMax; i++) {
					if (HumanEnabled[j] > 0 && HumanEnabled[i] > 0 && j != i && HumanFriend[j][i] > 0) {
						HumanFriendMax[j]++;
					}
				}
			}
		}
	}
}
