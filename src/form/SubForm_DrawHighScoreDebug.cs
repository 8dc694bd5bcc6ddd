
/*
 * Draws three SubForm overlays chosen by GameForm.ModeForm, plus the panel of school-applicant
 * counts. _draw3 checks ModeForm against 91, 98 and 99 in turn and draws one of three screens: a
 * two-page record screen, a grid of human sprite frames driven by the Debug* fields, or a paged
 * debug menu selected by DebugFormY. Every screen reads its values from static GameForm state.
 * DrawNinki lays eight applicant groups out as a four-row, two-column grid with a total, growth
 * against last year and a bar for each group, and animates pending changes over FormTime.
 * Animation phases in both methods come from GameForm.KeyAnimeT, so they move only as the caller
 * redraws and advances that counter.
 */
using java.lang;
using bririlin.unity.ui;

using main;


namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		private void _draw3(Graphics g)
		{
			Font font = g.GetFont(null);
			// StatusX selects the page, so it must be 0 or 1. It indexes KirokuSuzi and
			// KirokuName, and the title shows StatusX + 1 of 2.
			if (GameForm.ModeForm == 91) {
				GameForm.DrawWindow(g, 200, 170, 0, LT("ハイスコア") + " " + (GameForm.StatusX + 1) + "/2");
				// KeyAnimeT / 4 % 3 steps through 0, 1, 2 and holds each value for 4 ticks, so the
				// two arrows bob outward in mirror image. For example, KeyAnimeT = 9 gives 2,
				// which puts the arrows at x 40 and x 194.
				g.DrawImage(GameForm.imgMain, 42 - GameForm.KeyAnimeT / 4 % 3, 39, 20, 0, 4, 8);
				g.DrawImage(GameForm.imgMain, 192 + GameForm.KeyAnimeT / 4 % 3, 39, 16, 0, 4, 8);
				// The touch regions use the same wobbling x as the arrows drawn above, so each hit
				// area stays on its arrow while it moves.
				surface.GameView.AddTouch(g, 1, 42 - GameForm.KeyAnimeT / 4 % 3, 42, apdat_.resCom_.seb[0], 3, 16);
				surface.GameView.AddTouch(g, 1, 192 + GameForm.KeyAnimeT / 4 % 3, 42, apdat_.resCom_.seb[0], 1, 18);
				g.SetColor(70, 84, 79);
				// The fill is one pixel larger on every side than the 180 by 80 image drawn next
				// (29..211 against 30..210), which leaves a one-pixel frame around the picture.
				g.FillRect(29f, 79f, 182f, 82f);
				g.DrawImage(GameForm.imgEvent[2], 30f, 80f, 0, 0, 180, 80);
				g.SetColor(60, 100, 200);
				if (GameForm.StatusX == 0) {
					g.DrawString(LT("クリアポイント"), 120f, 60f, 2);
				}
				else {
					g.DrawString(LT("10年までの最高資金"), 120f, 60f, 2);
				}
				g.SetColor(0, 0, 60);
				// A stored value of zero counts as no record. Any other value, negative ones
				// included, shows the stored name.
				if (GameForm.KirokuSuzi[GameForm.StatusX] == 0L) {
					g.DrawString(LT("記録がありません"), 120f, 166f, 2);
				}
				else {
					g.DrawString(LT(GameForm.KirokuName[GameForm.StatusX]), 120f, 166f, 2);
				}
				// The figure and speech bubble appear only for a positive record. The walk frame
				// is 6 plus a WalkAnime entry picked by KeyAnimeT / 6 % 4, which moves to the next
				// of four entries every 6 ticks.
				if (GameForm.KirokuSuzi[GameForm.StatusX] > 0L) {
					if (GameForm.StatusX == 0) {
						GameForm.DrawHuman(g, 112, 120, 0, 0, 6 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4]);
						GameForm.DrawFuki(g, 120, 96, 27, false);
					}
					else {
						GameForm.DrawHuman(g, 112, 120, 23, 1, 6 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4]);
						GameForm.DrawFuki(g, 120, 96, 21, false);
					}
				}
				g.DrawImage(GameForm.imgYorokobi, 50f, 126f, 153, 0, 18, 31);
				g.DrawImage(GameForm.imgYorokobi, 174f, 126f, 153, 90, 18, 31);
				g.SetColor(200, 100, 60);
				// Page 0 formats the value through Unit with a trailing "P", and page 1 formats it
				// through YEN, at the same anchor.
				if (GameForm.StatusX == 0) {
					g.DrawString(GameForm.Unit(GameForm.KirokuSuzi[GameForm.StatusX], true) + "P", 190f, 184f, 4);
				}
				else {
					g.DrawString(MyFormBase.YEN(GameForm.KirokuSuzi[GameForm.StatusX]), 190f, 184f, 4);
				}
				g.SetColor(60, 100, 200);
				g.DrawString(LT("ﾊｲｽｺｱ"), 50f, 184f);
			}
			// All frames in this grid use DebugFaceIndex and DebugBodyIndex. Frames 0–11 sit in 3
			// columns and 4 rows, 16 px by 29 px apart. For example, i = 5 gives column 2, row 1,
			// which is position (48, 69).
			if (GameForm.ModeForm == 98) {
				GameForm.DrawWindow(g, 236, 220, 0, LT("ﾃﾞﾊﾞｯｸﾞ 人の絵の確認"));
				GameForm.DrawBox(g, 8, 34, 232, 222);
				for (int i = 0; i < 12; i++) {
					GameForm.DrawHuman(g, 16 + 16 * (i % 3), 40 + 29 * (i / 3), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, i);
					// When DebugHumanAlpha is 1, DrawHuman2 draws a second pass at the same spot
					// for each frame shown here.
					if (GameForm.DebugHumanAlpha == 1) {
						GameForm.DrawHuman2(g, 16 + 16 * (i % 3), 40 + 29 * (i / 3), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, i, 0);
					}
				}
				// Frames 12–19 fill a two-column block at x 64. Frames 20–27 go at x 96, and
				// frames 36–43 at x 128.
				for (int i = 0; i < 8; i++) {
					GameForm.DrawHuman(g, 64 + 16 * (i % 2), 40 + 29 * (i / 2), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 12 + i);
					if (GameForm.DebugHumanAlpha == 1) {
						GameForm.DrawHuman2(g, 64 + 16 * (i % 2), 40 + 29 * (i / 2), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 12 + i, 0);
					}
				}
				for (int i = 0; i < 8; i++) {
					GameForm.DrawHuman(g, 96 + 16 * (i % 2), 40 + 29 * (i / 2), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 20 + i);
					GameForm.DrawHuman(g, 96 + 16 * (i % 2), 40 + 29 * (i / 2), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 20 + i);
					if (GameForm.DebugHumanAlpha == 1) {
						GameForm.DrawHuman(g, 96 + 16 * (i % 2), 40 + 29 * (i / 2), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 20 + i, 0);
						GameForm.DrawHuman(g, 96 + 16 * (i % 2), 40 + 29 * (i / 2), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 20 + i, 0);
					}
				}
				for (int i = 0; i < 8; i++) {
					GameForm.DrawHuman(g, 128 + 16 * (i % 2), 40 + 29 * (i / 2), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 36 + i);
					if (GameForm.DebugHumanAlpha == 1) {
						GameForm.DrawHuman2(g, 128 + 16 * (i % 2), 40 + 29 * (i / 2), GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 36 + i, 0);
					}
				}
				// Frames 28–35 go in one row along y 160.
				for (int i = 0; i < 8; i++) {
					GameForm.DrawHuman(g, 16 + 16 * i, 160, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 28 + i);
					if (GameForm.DebugHumanAlpha == 1) {
						GameForm.DrawHuman2(g, 16 + 16 * i, 160, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 28 + i, 0);
					}
				}
				GameForm.DrawHuman(g, 120, 190, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 44);
				GameForm.DrawHuman(g, 150, 190, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 45);
				// KeyAnimeT / 4 % 4 cycles the frame through 3, 28, 3, 29 and holds each one for 4
				// ticks. For example, KeyAnimeT = 13 gives 13 / 4 = 3, which selects 29.
				int pattern = 0;
				if (GameForm.KeyAnimeT / 4 % 4 == 0) {
					pattern = 3;
				}
				else if (GameForm.KeyAnimeT / 4 % 4 == 1) {
					pattern = 28;
				}
				else if (GameForm.KeyAnimeT / 4 % 4 == 2) {
					pattern = 3;
				}
				else if (GameForm.KeyAnimeT / 4 % 4 == 3) {
					pattern = 29;
				}
				GameForm.DrawHuman(g, 180, 40, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, pattern);
				if (GameForm.DebugHumanAlpha == 1) {
					GameForm.DrawHuman2(g, 180, 40, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, pattern, 0);
				}
				// This is the same four-phase cycle with frames 6, 30, 6, 31.
				pattern = 0;
				if (GameForm.KeyAnimeT / 4 % 4 == 0) {
					pattern = 6;
				}
				else if (GameForm.KeyAnimeT / 4 % 4 == 1) {
					pattern = 30;
				}
				else if (GameForm.KeyAnimeT / 4 % 4 == 2) {
					pattern = 6;
				}
				else if (GameForm.KeyAnimeT / 4 % 4 == 3) {
					pattern = 31;
				}
				GameForm.DrawHuman(g, 200, 40, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, pattern);
				// The walking figure's frame is DebugHumanDirec * 3 plus the current WalkAnime
				// entry. Direction 2, for example, starts at frame 6.
				GameForm.DrawHuman(g, 206, 70, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 3 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4]);
				if (GameForm.DebugHumanAlpha == 1) {
					GameForm.DrawHuman2(g, 200, 40, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, pattern, 0);
					GameForm.DrawHuman2(g, 206, 70, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, GameForm.DebugHumanDirec * 3 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4], 0);
				}
				// This is a three-phase cycle, 8 ticks per phase, through frames 18, 32 and 33.
				pattern = 0;
				if (GameForm.KeyAnimeT / 8 % 3 == 0) {
					pattern = 18;
				}
				else if (GameForm.KeyAnimeT / 8 % 3 == 1) {
					pattern = 32;
				}
				else if (GameForm.KeyAnimeT / 8 % 3 == 2) {
					pattern = 33;
				}
				GameForm.DrawHuman(g, 180, 70, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, pattern);
				if (GameForm.DebugHumanAlpha == 1) {
					GameForm.DrawHuman2(g, 180, 70, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, pattern, 0);
				}
				// These two figures swap between a pair of frames every 6 ticks: 32 and 33 at x
				// 180, 34 and 35 at x 200.
				if (GameForm.KeyAnimeT / 6 % 2 == 0) {
					GameForm.DrawHuman(g, 180, 110, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 32);
				}
				else {
					GameForm.DrawHuman(g, 180, 110, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 33);
				}
				if (GameForm.KeyAnimeT / 6 % 2 == 0) {
					GameForm.DrawHuman(g, 200, 110, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 34);
				}
				else {
					GameForm.DrawHuman(g, 200, 110, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 35);
				}
				if (GameForm.DebugHumanAlpha == 1) {
					if (GameForm.KeyAnimeT / 6 % 2 == 0) {
						GameForm.DrawHuman2(g, 180, 110, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 32, 0);
					}
					else {
						GameForm.DrawHuman2(g, 180, 110, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 33, 0);
					}
					if (GameForm.KeyAnimeT / 6 % 2 == 0) {
						GameForm.DrawHuman2(g, 200, 110, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 34, 0);
					}
					else {
						GameForm.DrawHuman2(g, 200, 110, GameForm.DebugFaceIndex, GameForm.DebugBodyIndex, 35, 0);
					}
				}
				// The settings column has rows 14 px tall starting at baseY. The highlight band
				// and both arrows follow DebugStatusY, so DebugStatusY = 2 puts them at y 176.
				int baseX = 180;
				int baseY = 148;
				g.SetColor(175, 175, 255);
				g.FillRect((float)(baseX - 2f), baseY + GameForm.DebugStatusY * 14, 40f, 14f);
				g.DrawImage(GameForm.imgMain, (short)(baseX - 4 - 4 - GameForm.KeyAnimeT / 4 % 3), (short)(baseY + 2 + GameForm.DebugStatusY * 14), 20, 0, 4, 8);
				g.DrawImage(GameForm.imgMain, (short)(baseX + 36 + 4 + GameForm.KeyAnimeT / 4 % 3), (short)(baseY + 2 + GameForm.DebugStatusY * 14), 16, 0, 4, 8);
				g.SetColor(0, 0, 0);
				// The "+ 14 - 14" offsets place setting n at baseY + 14 * n (148, 162, 176, 190,
				// 204). These rows line up with the highlight band, which sits at baseY + 14 *
				// DebugStatusY.
				g.DrawString(LT("顔 <0>", (long)GameForm.DebugFaceIndex), (short)baseX, (short)(baseY + 14 - 14));
				g.DrawString(LT("体 <0>", (long)GameForm.DebugBodyIndex), (short)baseX, (short)(baseY + 14 + 14 - 14));
				g.DrawString(LT("向き <0>", (long)GameForm.DebugHumanDirec), (short)baseX, (short)(baseY + 14 + 14 + 14 - 14));
				g.DrawString(LT("体"), 16f, 202f);
				// Only codes 0, 1 and 2 in BodySeibetu, and 0 and 1 in BodySyurui, get a label.
				// Any other code leaves that spot blank.
				if (GameForm.BodySeibetu[GameForm.DebugBodyIndex] == 0) {
					g.DrawString(LT("男"), 28f, 202f);
				}
				else if (GameForm.BodySeibetu[GameForm.DebugBodyIndex] == 1) {
					g.DrawString(LT("女"), 28f, 202f);
				}
				else if (GameForm.BodySeibetu[GameForm.DebugBodyIndex] == 2) {
					g.DrawString(LT("特殊"), 28f, 202f);
				}
				if (GameForm.BodySyurui[GameForm.DebugBodyIndex] == 0) {
					g.DrawString(LT("生徒"), 60f, 202f);
				}
				else if (GameForm.BodySyurui[GameForm.DebugBodyIndex] == 1) {
					g.DrawString(LT("教員"), 60f, 202f);
				}
				if (GameForm.DebugVisNumber == 0) {
					g.DrawString(LT("数字ｵﾌ"), (short)baseX, (short)(baseY + 14 + 14 + 14 + 14 - 14));
				}
				else {
					g.DrawString(LT("数字ON"), (short)baseX, (short)(baseY + 14 + 14 + 14 + 14 - 14));
				}
				if (GameForm.DebugHumanAlpha == 0) {
					g.DrawString(LT("ｱﾙﾌｧｵﾌ"), (short)baseX, (short)(baseY + 14 + 14 + 14 + 14 + 14 - 14));
				}
				else {
					g.DrawString(LT("ｱﾙﾌｧON"), (short)baseX, (short)(baseY + 14 + 14 + 14 + 14 + 14 - 14));
				}
			}
			// This mode draws a dark 240 by 240 backdrop, and the title shows DebugFormY + 1. A
			// DebugFormY of 99 hides the highlight bar. Otherwise the bar sits at 35 + 15 *
			// DebugStatusY, matching the 15 px menu rows below.
			if (GameForm.ModeForm == 99) {
				g.SetColor(30, 30, 30);
				g.FillRect(0f, 0f, 240f, 240f);
				g.SetColor(255, 255, 255);
				g.DrawString(LT("ﾃﾞﾊﾞｯｸﾞｳｨﾝﾄﾞｳ <0>", (long)(GameForm.DebugFormY + 1)), 120f, 12f, 2);
				if (GameForm.DebugFormY != 99) {
					g.SetColor(65, 65, 145);
					g.FillRect(10f, (short)(35 + 15 * GameForm.DebugStatusY), 220f, 15f);
				}
				if (GameForm.DebugFormY == 0) {
					// The first three rows take on/off values from DM_On[0..2]. The red box lands
					// at x 139, over "ON", when the value is 1 and at x 175, over "OFF", when it
					// is 0. The box is 36 px further right for each unit the value falls below 1.
					for (int i = 0; i < 3; i++) {
						g.SetColor(145, 65, 65);
						g.FillRect((short)(139 + 36 * (1 - GameForm.DM_On[i])), (short)(50 + 15 * i), 24f, 15f);
						g.SetColor(255, 255, 255);
						g.DrawString("ON    OFF", 142f, (short)(65 + 15 * i - 12));
					}
					// A DM_On[4] of zero shows the off label. Any other value n shows track index
					// n - 1, so 3 displays "bgm2". DM_On[5] works the same way for the
					// sound-effect row.
					if (GameForm.DM_On[4] == 0) {
						g.DrawString(LT("< 消す >"), 70f, 98f);
					}
					else {
						g.DrawString("< bgm" + (GameForm.DM_On[4] - 1) + " >", 70f, 98f);
					}
					g.SetColor(255, 255, 255);
					if (GameForm.DM_On[5] == 0) {
						g.DrawString(LT("< 消す >"), 70f, 113f);
					}
					else {
						g.DrawString("< se" + (GameForm.DM_On[5] - 1) + " >", 70f, 113f);
					}
					g.SetColor(255, 255, 255);
					g.DrawString(LT("▼画像更新"), 20f, 38f);
					g.DrawString(LT("各種処理"), 20f, 53f);
					g.DrawString(LT("描画系測定"), 20f, 68f);
					g.DrawString(LT("ﾛｸﾞの出力"), 20f, 83f);
					g.DrawString("BGM", 20f, 98f);
					g.DrawString(LT("効果音"), 20f, 113f);
					g.DrawString("<<                      >>", 20f, 128f);
					// DebugZougakuX picks one of six labels, 0–5, between the arrow marks. Any
					// value outside that range shows the arrows with nothing between them.
					if (GameForm.DebugZougakuX == 0) {
						g.DrawString(LT("資金増額"), 38f, 128f);
					}
					else if (GameForm.DebugZougakuX == 1) {
						g.DrawString(LT("研究ポイント満タン"), 38f, 128f);
					}
					else if (GameForm.DebugZougakuX == 2) {
						g.DrawString(LT("施設全部追加"), 38f, 128f);
					}
					else if (GameForm.DebugZougakuX == 3) {
						g.DrawString(LT("資金なし"), 38f, 128f);
					}
					else if (GameForm.DebugZougakuX == 4) {
						g.DrawString(LT("全員オーラ発生"), 38f, 128f);
					}
					else if (GameForm.DebugZougakuX == 5) {
						g.DrawString(LT("人気ｽﾎﾟｯﾄ辞典全部"), 38f, 128f);
					}
					g.DrawString("<<                      >>", 20f, 143f);
					// DebugEventX chooses among eighteen labels, 0–17. An unlisted value leaves
					// the row showing only its arrows.
					if (GameForm.DebugEventX == 0) {
						g.DrawString(LT("喜びイベント表示"), 38f, 143f);
					}
					else if (GameForm.DebugEventX == 1) {
						g.DrawString(LT("悲しみイベント表示"), 38f, 143f);
					}
					else if (GameForm.DebugEventX == 2) {
						g.DrawString(LT("教室イベント表示"), 38f, 143f);
					}
					else if (GameForm.DebugEventX == 3) {
						g.DrawString(LT("校門前イベント表示"), 38f, 143f);
					}
					else if (GameForm.DebugEventX == 4) {
						g.DrawString(LT("朝礼台イベント表示"), 38f, 143f);
					}
					else if (GameForm.DebugEventX == 5) {
						g.DrawString(LT("夏休みイベント表示"), 38f, 143f);
					}
					else if (GameForm.DebugEventX == 6) {
						g.DrawString(LT("冬休みイベント表示"), 38f, 143f);
					}
					else if (GameForm.DebugEventX == 7) {
						g.DrawString(LT("event07ｲﾍﾞﾝﾄ表示"), 38f, 143f);
					}
					else if (GameForm.DebugEventX == 8) {
						g.DrawString(LT("event08ｲﾍﾞﾝﾄ表示"), 38f, 143f);
					}
					else if (GameForm.DebugEventX == 9) {
						g.DrawString(LT("event09ｲﾍﾞﾝﾄ表示"), 38f, 143f);
					}
					else if (GameForm.DebugEventX == 10) {
						g.DrawString(LT("event10ｲﾍﾞﾝﾄ表示"), 38f, 143f);
					}
					else if (GameForm.DebugEventX == 11) {
						g.DrawString(LT("event11ｲﾍﾞﾝﾄ表示"), 38f, 143f);
					}
					else if (GameForm.DebugEventX == 12) {
						g.DrawString(LT("event12ｲﾍﾞﾝﾄ表示"), 38f, 143f);
					}
					else if (GameForm.DebugEventX == 13) {
						g.DrawString(LT("event13ｲﾍﾞﾝﾄ表示"), 38f, 143f);
					}
					else if (GameForm.DebugEventX == 14) {
						g.DrawString(LT("event14ｲﾍﾞﾝﾄ表示"), 38f, 143f);
					}
					else if (GameForm.DebugEventX == 15) {
						g.DrawString(LT("event15ｲﾍﾞﾝﾄ表示"), 38f, 143f);
					}
					else if (GameForm.DebugEventX == 16) {
						g.DrawString(LT("event16ｲﾍﾞﾝﾄ表示"), 38f, 143f);
					}
					else if (GameForm.DebugEventX == 17) {
						g.DrawString(LT("event17ｲﾍﾞﾝﾄ表示"), 38f, 143f);
					}
					g.DrawString("<<                      >>", 20f, 158f);
					// Only DebugEventStartX = 0 has a label. Other values leave the row empty.
					if (GameForm.DebugEventStartX == 0) {
						g.DrawString(LT("ノラ犬の浸入"), 38f, 158f);
					}
					g.DrawString(LT("人の絵の確認"), 38f, 173f);
					g.DrawString(LT("人のパターン一覧表"), 38f, 188f);
				}
				else if (GameForm.DebugFormY == 1) {
					g.SetColor(255, 255, 255);
					g.DrawString(LT("試験を呼び出す"), 38f, 38f);
					g.DrawString(LT("エンディングに突入"), 38f, 53f);
					g.DrawString(LT("生徒数を最大にする"), 38f, 68f);
					g.DrawString(LT("学校の規模をアップ"), 38f, 83f);
					g.DrawString(LT("課題全開"), 38f, 98f);
					g.DrawString(LT("進路全開"), 38f, 113f);
					g.DrawString(LT("人気ｽﾎﾟｯﾄ辞書全開"), 38f, 128f);
					g.DrawString(LT("マップを出力する"), 38f, 143f);
					g.DrawString(LT("AdMob全画面を取得する"), 38f, 158f);
					g.DrawString(LT("AdMobの表示を切り替える"), 38f, 173f);
					g.DrawString(LT("減<<年月を操作する>>増"), 38f, 188f);
					// The selected bubble id appears as text and is then drawn twice, with the
					// last DrawFuki argument false at y 219 and true at y 238, so both variants
					// can be compared.
					g.DrawString("吹き出し表示 " + debugFukidashiId + "/191", 38f, 203f);
					GameForm.DrawFuki(g, 38, 219, debugFukidashiId, false);
					GameForm.DrawFuki(g, 38, 238, debugFukidashiId, true);
				}
			}
		}

		/// <summary>
		/// Draws the applicant panel. TMode 0 shows current counts. TMode 1 also adds the
		/// NinkiHenka changes into the totals and bar lengths, but only when FormUnload is 1.
		/// Growth against SchoolKakoNinki and per-group change numbers are animated by FormTime.
		/// </summary>
		public void DrawNinki(Graphics g, int TMode)
		{
			int i;
			
			
			GameForm.DrawBox(g, 17, 85, 219, 195);
			surface.GameView.AddTouch(g, 12, 219, 86, 3, 21 + 86, 1048576, bririlin.unity.surface.TouchOption.Create(new int[]{1,1,0}));
			g.SetColor(60, 100, 200);
			if (TMode == 0) {
				g.DrawString(LT("入学希望者"), 32f, 70f);
			}
			else {
				g.DrawString(LT("入学希望者の変化"), 32f, 70f);
			}
			g.DrawString(LT("合計"), 148f, 70f);
			int applicantTotal = 0;
			// Group i maps to SchoolNinki[i % 4][i / 4]. i % 4 selects one of the four rows,
			// labeled at y 116–170, and i / 4 selects the left or right column.
			for (i = 0; i < 8; i++) {
				if (GameForm.FormUnload == 1 && TMode == 1) {
					applicantTotal += GameForm.SchoolNinki[i % 4][i / 4] + GameForm.NinkiHenka[i % 4][i / 4];
				}
				else {
					applicantTotal += GameForm.SchoolNinki[i % 4][i / 4];
				}
			}
			GameForm.DrawYen(g, 208, 72, applicantTotal, 0, 1, 1);
			g.SetColor(60, 100, 200);
			g.DrawString(LT("昨年からの全体の伸び"), 32f, 198f);
			int growthPercent = 0;
			// The growth is an integer percentage, and the guard skips the division when last
			// year's count is zero. For example, 550 now against 500 before gives 55000 / 500 -
			// 100 = 10. Truncation turns 499 against 500 into -1.
			if (GameForm.SchoolKakoNinki > 0) {
				growthPercent = applicantTotal * 100 / GameForm.SchoolKakoNinki - 100;
			}
			if (growthPercent > 0 && GameForm.SchoolKakoNinki > 0) {
				// The value is recomputed here for display. Rises and falls use different arrow
				// art, taken from source x 213 and 222.
				GameForm.DrawYen(g, 198, 200, applicantTotal * 100 / GameForm.SchoolKakoNinki - 100, 2, 1, 0);
				g.DrawImage(GameForm.imgMain, 199f, 201f, 213, 113, 9, 9);
			}
			else if (growthPercent < 0 && GameForm.SchoolKakoNinki > 0) {
				GameForm.DrawYen(g, 198, 200, applicantTotal * 100 / GameForm.SchoolKakoNinki - 100, 2, 1, 1);
				g.DrawImage(GameForm.imgMain, 199f, 201f, 222, 113, 9, 9);
			}
			else if (growthPercent == 0) {
				// A zero growth percentage splits into two cases. With no previous count, the
				// current total is drawn instead. With a real previous count, the "same" label is
				// drawn.
				if (GameForm.SchoolKakoNinki == 0) {
					GameForm.DrawYen(g, 208, 200, applicantTotal, 2, 1, 0);
				}
				else {
					g.DrawString(LT("同じ"), 204f, 198f, 4);
				}
			}
			// The clip keeps only the band from y 90 to 109, so just the top of each uniform
			// figure shows beside its column label.
			g.SetClip(0f, 90f, 240f, 19f);
			GameForm.DrawHuman(g, 82, 90, 0, GameForm.SeifukuKigae[0][0], 6);
			GameForm.DrawHuman(g, 150, 90, 35, GameForm.SeifukuKigae[1][0], 6);
			g.ClearClip();
			g.SetColor(60, 100, 200);
			g.DrawString(LT("男子"), 109f, 95f);
			g.SetColor(255, 100, 100);
			g.DrawString(LT("女子"), 177f, 95f);
			g.SetColor(60, 100, 200);
			g.DrawString(LT("ご近所"), 32f, 116f);
			g.DrawString(LT("文化系"), 32f, 134f);
			g.DrawString(LT("体育系"), 32f, 152f);
			g.DrawString(LT("進学派"), 32f, 170f);
			for (i = 0; i < 8; i++) {
				int groupApplicants = 0;
				// Up to FormTime 43, a nonzero change is drawn only while FormTime is in 6–15 or
				// 23–43, so the change numbers appear in two windows.
				if (GameForm.FormTime <= 43) {
					if (GameForm.NinkiHenka[i % 4][i / 4] != 0) {
						if ((GameForm.FormTime >= 6 && GameForm.FormTime <= 15) || (GameForm.FormTime >= 23 && GameForm.FormTime <= 43)) {
							if (GameForm.NinkiHenka[i % 4][i / 4] > 0) {
								GameForm.DrawYen(g, 98 + i / 4 * 68, 128 + 18 * (i % 4) - 10, GameForm.NinkiHenka[i % 4][i / 4], 2, 1, 0);
							}
							else if (GameForm.NinkiHenka[i % 4][i / 4] < 0) {
								GameForm.DrawYen(g, 98 + i / 4 * 68, 128 + 18 * (i % 4) - 10, GameForm.NinkiHenka[i % 4][i / 4], 2, 1, 1);
							}
						}
					}
				}
				else {
					// After tick 43, the new count slides into its 12 px clipped row, one pixel
					// per tick. A rise enters from below: at FormTime 50, slideY = 18 - 7 = 11. A
					// fall enters from above: -18 + 7 = -11. Both are clamped at 0 once they are
					// in place.
					int slideY = 0;
					g.SetClip(0f, (short)(128 + 18 * (i % 4) - 10), 240f, 12f);
					if (GameForm.NinkiHenka[i % 4][i / 4] > 0) {
						g.SetColor(30, 30, 255);
						slideY = 18 - (GameForm.FormTime - 43);
						if (slideY < 0) {
							slideY = 0;
						}
						GameForm.DrawYen(g, 98 + i / 4 * 68, 128 + 18 * (i % 4) - 10 + slideY, GameForm.SchoolNinki[i % 4][i / 4] + GameForm.NinkiHenka[i % 4][i / 4], 0, 1, 0);
					}
					else if (GameForm.NinkiHenka[i % 4][i / 4] < 0) {
						g.SetColor(255, 30, 30);
						slideY = -18 + (GameForm.FormTime - 43);
						if (slideY > 0) {
							slideY = 0;
						}
						GameForm.DrawYen(g, 98 + i / 4 * 68, 128 + 18 * (i % 4) - 10 + slideY, -(GameForm.SchoolNinki[i % 4][i / 4] + GameForm.NinkiHenka[i % 4][i / 4]), 0, 1, 1);
					}
					else {
						GameForm.DrawYen(g, 98 + i / 4 * 68, 128 + 18 * (i % 4) - 10 + slideY, GameForm.SchoolNinki[i % 4][i / 4] + GameForm.NinkiHenka[i % 4][i / 4], 0, 1, 1);
					}
					g.ClearClip();
				}
				// The bar uses the post-change count under the same FormUnload and TMode condition
				// as the total above.
				if (GameForm.FormUnload == 1 && TMode == 1) {
					groupApplicants = GameForm.SchoolNinki[i % 4][i / 4] + GameForm.NinkiHenka[i % 4][i / 4];
				}
				else {
					groupApplicants = GameForm.SchoolNinki[i % 4][i / 4];
				}
				// The scale is piecewise so large counts don't overflow the column. 0–299 maps to
				// 0–23 px, 300–499 to 24–29 px, and 500 and up adds 8 px per 499. For example, 150
				// gives 12, 400 gives 27 and 999 gives 38.
				int barWidth = 0;
				if (groupApplicants < 300) {
					barWidth = 24 * groupApplicants / 300;
				}
				else if (groupApplicants < 500) {
					barWidth = 24 + 6 * (groupApplicants - 300) / 200;
				}
				else {
					barWidth = 30 + 8 * (groupApplicants - 500) / 499;
				}
				// Any positive count gets at least one pixel. A negative count gives a negative
				// width, and the check below skips it.
				if (barWidth == 0 && groupApplicants > 0) {
					barWidth = 1;
				}
				if (barWidth > 0) {
					g.DrawImage(GameForm.imgMain, (short)(101 + i / 4 * 68), (short)(128 + 18 * (i % 4) - 8), 131, 107, barWidth, 8);
					g.DrawImage(GameForm.imgMain, (short)(101 + i / 4 * 68), (short)(128 + 18 * (i % 4) - 8), 131, 115, barWidth, 8);
					// A 1 px wide slice is drawn at x + barWidth, just past the bar, to close off its
					// right end.
					g.DrawImage(GameForm.imgMain, (short)(101 + i / 4 * 68 + barWidth), (short)(128 + 18 * (i % 4) - 8), 131, 107, 1, 8);
				}
				// The condition holds once FormTime passes 66. The marker's height then alternates
				// between 0 and 3 every 8 ticks, which makes it blink.
				if (TMode == 1 && 18 - (GameForm.FormTime - 43) < -5) {
					g.DrawImage(GameForm.imgMain, 212f, 206f, 60, 0, 6, 3 * (GameForm.FormTime / 8 % 2));
				}
			}
		}

	}
}
