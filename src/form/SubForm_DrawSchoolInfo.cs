
/*
 * Draws one panel of the game UI, picked by GameForm.ModeForm: the paged school-information
 * window, a conversation box with typed-out text, a message or yes/no box keyed by ModeCaption, an
 * isometric minimap with legend and camera frame, two three-item submenus, and the
 * facility-information frame. All data comes from static GameForm fields. The method also writes
 * shared state: the text reveal counter KaiwaTime, the List/ListMax buffer, the scroll fields
 * scrollValue_ and select_, and the cached miniMap offscreen. Each mode is a separate if, but
 * since ModeForm has one value per call only one block draws; the scaling values computed before
 * mode 16 are worked out on every call.
 */
using bririlin.unity.graphics;

using bririlin.unity.surface;

using bririlin.unity.ui;

using main;

using surface;

using UnityEngine;

namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		void _draw1_3(bririlin.unity.ui.Graphics g)
		{
			bririlin.unity.ui.Font temp_Font;
			temp_Font = g.GetFont(null);
			if (GameForm.ModeForm == 13)
			{
				// Page number shows StatusX + 1 out of 3, so StatusX 0 reads "1/3"; page 20 is not
				// one of those three and shows "21/3".
				GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("学校情報") + " " + (GameForm.StatusX + 1) + "/3");
				GameForm.DrawBox(g, 17, 85, 219, 195);
				// The left and right page arrows move outward by KeyAnimeT / 4 % 3, a value from 0
				// to 2; with KeyAnimeT = 10 that is 2, so the arrows sit at x 28 and 208.
				GameView.AddTouch(g, 1, 30 - GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 3, 16);
				GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 1, 18);
				if (GameForm.StatusX == 0)
				{
					// Page 0 registers the same touch region and option values (1, 1, 0) as page
					// 20.
					GameView.AddTouch(g, 12, 219, 86, 3, 106, 1048576, bririlin.unity.surface.TouchOption.Create(new int[]
					{
						1,
						1,
						0
					}));
					g.DrawImage(GameForm.imgMain, 23f, 68f, 38, 68, 19, 16);
					g.SetColor(30, 30, 30);
					// Founding year is TimeDay / 48 + 1 with integer division; TimeDay 100 gives 2
					// + 1 = 3.
					g.DrawString(MyFormBase.LT("創立 <0>年", GameForm.TimeDay / 48 + 1), 212f, 70f, 4);
					// Up to four stars, four empty slots are drawn 12 px apart from x 148 and then
					// SchoolStar filled ones on top; SchoolStar 2 fills the slots at 148 and 160.
					if (GameForm.SchoolStar <= 4)
					{
						for (int t = 0; t < 4; t++)
						{
							g.DrawImage(GameForm.imgFuki, 148 + 12 * t, 99f, 159, 13, 11, 10);
						}
						for (int t = 0; t < GameForm.SchoolStar; t++)
						{
							g.DrawImage(GameForm.imgFuki, 148 + 12 * t, 99f, 170, 13, 11, 10);
						}
					}
					else
					{
						// Above four stars, five slots shifted 6 px left are drawn, each empty and
						// then filled at once, so all five show as filled whatever the exact
						// value.
						for (int t = 0; t < 5; t++)
						{
							g.DrawImage(GameForm.imgFuki, 148 + 12 * t - 6, 99f, 159, 13, 11, 10);
							g.DrawImage(GameForm.imgFuki, 148 + 12 * t - 6, 99f, 170, 13, 11, 10);
						}
					}
					// Each of the five subjects gets an icon cut from a 23 px wide strip (column
					// 23 * t) and its current score, placed 29 px apart from x 72.
					for (int t = 0; t < 5; t++)
					{
						g.DrawImage(GameForm.imgDataIcon, 72 + 29 * t, 140f, 0 + 23 * t, 33, 23, 12);
						GameForm.DrawYen(g, 92 + 29 * t, 158, GameForm.SchoolKamokuTest[t][0], 0, 1, 1);
						// A change is shown only when both the current score [0] and the previous
						// one [1] are positive; current 72 against previous 65 gives t2 = 7.
						if (GameForm.SchoolKamokuTest[t][1] > 0 && GameForm.SchoolKamokuTest[t][0] > 0)
						{
							int t2 = GameForm.SchoolKamokuTest[t][0] - GameForm.SchoolKamokuTest[t][1];
							if (t2 > 0)
							{
								GameForm.DrawYen(g, 92 + 29 * t, 175, t2, 2, 1, 1);
							}
							else if (t2 < 0)
							{
								GameForm.DrawYen(g, 92 + 29 * t, 175, t2, 2, 1, 1);
							}
							else
							{
								GameForm.DrawYen(g, 92 + 29 * t, 175, t2, 2, 1, 1);
							}
						}
					}
					g.SetColor(60, 100, 200);
					g.DrawString(GameForm.SchoolName, 48f, 70f);
					g.DrawString(MyFormBase.LT("規模"), 28f, 97f);
					g.DrawString(MyFormBase.LT("毎月の授業料 <0>人 ×", GameForm.SchoolHumanMax[0]), 28f, 117f);
					g.DrawString(MyFormBase.LT("平均点"), 28f, 156f);
					g.DrawString(MyFormBase.LT("前回比"), 28f, 173f);
					g.SetColor(30, 30, 30);
					// StarName is indexed by SchoolStar - 1, so SchoolStar must be at least 1 and
					// no larger than the StarName length.
					g.DrawString(MyFormBase.LT(GameForm.StarName[GameForm.SchoolStar - 1]), 100f, 97f, 2);
					g.DrawString(MyFormBase.YEN(GameForm.SchoolGessya()), 212f, 117f, 4);
					g.SetColor(60, 100, 200);
					g.DrawString(MyFormBase.LT("人気ｽﾎﾟｯﾄ"), 24f, 198f);
					g.DrawString(MyFormBase.LT("就職進学率"), 122f, 198f);
					int t3 = 0;
					// Counts the entries of SenmonPointList with a positive value among the first
					// SenmonMax; that count is drawn right-aligned at x 110.
					for (int t = 0; t < GameForm.SenmonMax; t++)
					{
						if (GameForm.SenmonPointList[t] > 0)
						{
							t3++;
						}
					}
					g.SetColor(30, 30, 30);
					g.DrawString(MyFormBase.LT("", t3), 110f, 198f, 4);
					// A rate of zero or below shows the "--" placeholder instead of a percentage.
					if (GameForm.SchoolSingakuPer <= 0)
					{
						g.DrawString(MyFormBase.LT("--") + " ", 212f, 198f, 4);
					}
					else
					{
						g.DrawString(GameForm.SchoolSingakuPer + "%", 216f, 198f, 4);
					}
				}
				else if (GameForm.StatusX == 1)
				{
					// Page 1 is drawn entirely by DrawNinki.
					DrawNinki(g, 0);
				}
				else if (GameForm.StatusX == 20)
				{
					GameView.AddTouch(g, 12, 219, 86, 3, 106, 1048576, bririlin.unity.surface.TouchOption.Create(new int[]
					{
						1,
						1,
						0
					}));
					g.SetColor(60, 100, 200);
					g.DrawString(MyFormBase.LT("試験の結果"), 38f, 70f);
					g.DrawString(MyFormBase.LT("前回比"), 202f, 70f, 4);
					for (int t = 0; t < 5; t++)
					{
						g.SetColor(60, 100, 200);
						// Rows are 18 px apart; the text baseline is 111 + 18 * t - 12, so subject
						// 2 sits at y 135.
						g.DrawString(MyFormBase.LT(GameForm.KamokuName[t]), 38f, 111 + 18 * t - 12);
						g.SetColor(30, 30, 30);
						if (GameForm.SchoolKamokuTest[t][0] == 0)
						{
							// A zero score means no result yet and shows "--点" instead of a
							// number.
							g.DrawString(MyFormBase.LT("--点"), 104f, 111 + 18 * t - 12, 4);
						}
						else
						{
							g.DrawString(MyFormBase.LT("<0>点", GameForm.SchoolKamokuTest[t][0]), 104f, 111 + 18 * t - 12, 4);
						}
						// The bar frame is 51 px wide with a 1 px cap at x 161 (110 + 51); the
						// fill is score * 52 / 101 px, so 100 gives 51 px and exactly fills the
						// frame, and 50 gives 25 px.
						g.DrawImage(GameForm.imgMain, 110f, 111 + 18 * t - 9, 131, 107, 51, 8);
						g.DrawImage(GameForm.imgMain, 161f, 111 + 18 * t - 9, 131, 107, 1, 8);
						g.DrawImage(GameForm.imgMain, 110f, 111 + 18 * t - 9, 131, 115, GameForm.SchoolKamokuTest[t][0] * 52 / 101, 7);
						// Rising scores are blue with an explicit "+", falling ones red (the minus
						// comes from the negative number itself), equal ones dark; a missing
						// current or previous score shows "--点".
						if (GameForm.SchoolKamokuTest[t][1] > 0 && GameForm.SchoolKamokuTest[t][0] > 0)
						{
							if (GameForm.SchoolKamokuTest[t][0] - GameForm.SchoolKamokuTest[t][1] > 0)
							{
								g.SetColor(30, 30, 255);
								g.DrawString("+" + MyFormBase.LT("<0>点", GameForm.SchoolKamokuTest[t][0] - GameForm.SchoolKamokuTest[t][1]), 202f, 111 + 18 * t - 12, 4);
							}
							else if (GameForm.SchoolKamokuTest[t][0] - GameForm.SchoolKamokuTest[t][1] < 0)
							{
								g.SetColor(255, 30, 30);
								g.DrawString(MyFormBase.LT("<0>点", GameForm.SchoolKamokuTest[t][0] - GameForm.SchoolKamokuTest[t][1]), 202f, 111 + 18 * t - 12, 4);
							}
							else
							{
								g.SetColor(30, 30, 30);
								g.DrawString(MyFormBase.LT("<0>点", GameForm.SchoolKamokuTest[t][0] - GameForm.SchoolKamokuTest[t][1]), 202f, 111 + 18 * t - 12, 4);
							}
						}
						else
						{
							g.SetColor(30, 30, 30);
							g.DrawString(MyFormBase.LT("--点"), 202f, 111 + 18 * t - 12, 4);
						}
					}
					g.SetColor(159, 189, 255);
					g.FillRect(52f, 197f, 136f, 14f);
					// The hint arrow moves by KeyAnimeT / 6 % 3, so it moves more slowly than the
					// page arrows, which use / 4.
					g.DrawImage(GameForm.imgMain, 183 + GameForm.KeyAnimeT / 6 % 3, 201f, 66, 0, 16, 10);
					g.SetColor(30, 30, 30);
					g.DrawString(MyFormBase.LT("過去の試験結果を表示"), 120f, 198f, 2);
				}
				else if (GameForm.StatusX == 2)
				{
					// ListMax is reset and List refilled on every frame. It gets the indices of
					// careers with a nonzero DreamPoint, DreamEnabled of at least 2 and
					// DreamSyurui of at most 1. List must hold as many entries as qualify.
					GameForm.ListMax = 0;
					for (int t = 0; t < GameForm.DreamMax; t++)
					{
						if (GameForm.DreamPoint[t] != 0 && GameForm.DreamEnabled[t] >= 2 && GameForm.DreamSyurui[t] <= 1)
						{
							GameForm.List[GameForm.ListMax++] = t;
						}
					}
					GameForm.DrawBox(g, 17, 85, 219, 195);
					// When the outside selection or scroll no longer matches the cached pair, both
					// are re-derived: with FormY 3 and StatusY 2, scrollValue_ becomes 3 and
					// select_ becomes 5, the absolute list index.
					if (GameForm.StatusY != select_ - scrollValue_ || GameForm.FormY != scrollValue_)
					{
						scrollValue_ = GameForm.FormY;
						select_ = GameForm.StatusY + scrollValue_;
					}
					// The list touch area gets the current entry count and a visible window of 6
					// rows, which matches the six rows drawn below.
					GameView.AddTouch(g, 12, 219, 86, 3, 107, 262144, bririlin.unity.surface.TouchOption.Create(new int[]
					{
						GameForm.ListMax,
						6,
						131072
					}).Flag(4));
					g.SetColor(60, 100, 200);
					g.DrawString(MyFormBase.LT("進路"), 28f, 70f);
					g.DrawString(MyFormBase.LT("年収"), 114f, 70f);
					g.DrawString(MyFormBase.LT("志望"), 176f, 70f, 4);
					g.DrawString(MyFormBase.LT("卒業"), 212f, 70f, 4);
					// Counts, per career, the enabled students with HumanSyurui 0 who aim for it;
					// every such HumanDream must lie in 0 to DreamMax - 1 or the increment throws.
					int[] temp_int_array2 = new int[GameForm.DreamMax];
					for (int t = 0; t < GameForm.HumanMax; t++)
					{
						if (GameForm.HumanEnabled[t] > 0 && GameForm.HumanSyurui[t] == 0)
						{
							temp_int_array2[GameForm.HumanDream[t]]++;
						}
					}
					for (int t = 0; t < 6; t++)
					{
						g.SetColor(30, 30, 30);
						if (GameForm.ListMax == 0)
						{
							g.DrawString(MyFormBase.LT("まだ卒業生はいません"), 120f, 94f, 2);
						}
						// Row t shows entry FormY + t only while that index is below ListMax, so a
						// scroll near the end leaves the lower rows blank; rows are 16 px apart,
						// starting at y 94.
						if (GameForm.FormY + t < GameForm.ListMax)
						{
							g.SetColor(60, 100, 200);
							g.DrawString(MyFormBase.YEN("万", GameForm.DreamNenpo[GameForm.List[GameForm.FormY + t]]), 138f, 106 + 16 * t - 12, 4);
							g.SetColor(30, 30, 30);
							g.DrawString(GameForm.DreamName[GameForm.List[GameForm.FormY + t]], 28f, 106 + 16 * t - 12);
							g.DrawString(MyFormBase.LT("<0>人", temp_int_array2[GameForm.List[GameForm.FormY + t]]), 176f, 106 + 16 * t - 12, 4);
							g.DrawString(MyFormBase.LT("<0>人", GameForm.DreamOB[GameForm.List[GameForm.FormY + t]]), 212f, 106 + 16 * t - 12, 4);
						}
					}
					g.SetColor(60, 100, 200);
					g.DrawString(MyFormBase.LT("発見"), 26f, 198f);
					g.DrawString(MyFormBase.LT("卒業生累計"), 112f, 198f);
					g.SetColor(30, 30, 30);
					g.DrawString(MyFormBase.LT("<0>種類", GameForm.ListMax), 98f, 198f, 4);
					g.DrawString(MyFormBase.LT("<0>人", GameForm.SchoolSotugyoMax), 214f, 198f, 4);
				}
			}
			if (GameForm.ModeForm == 14)
			{
				// The page holds the four KaiwaLine entries from KaiwaPage * 4; while fewer
				// characters than their joined length are revealed, KaiwaTime grows by 3 per
				// frame.
				if (GameForm.KaiwaTime < java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]))
				{
					GameForm.KaiwaTime += 3;
				}
				// Clamps the overshoot from the step of 3: a 20-character page with KaiwaTime 19
				// goes to 22 and is set back to 20.
				if (GameForm.KaiwaTime > java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]))
				{
					GameForm.KaiwaTime = java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]);
				}
				GameForm.DrawWindow(g, 204, 132, 0, MyFormBase.LT("会話ウィンドウ"));
				GameForm.DrawBox(g, 25, 81, 214, 158);
				// A portrait is drawn when either the face or the body index is 0 or above; face
				// -2 with no body draws a fixed image instead, and other negative values draw
				// nothing.
				if (GameForm.KaiwaFaceG >= 0 || GameForm.KaiwaBodyG >= 0)
				{
					GameForm.DrawHuman(g, 182, 151, GameForm.KaiwaFaceG, GameForm.KaiwaBodyG, 6);
				}
				else if (GameForm.KaiwaFaceG == -2)
				{
					g.DrawImage(GameForm.imgMain, 180f, 161f, 78, 191, 31, 21);
				}
				g.DrawImage(GameForm.imgMain, 170f, 155f, 115, 0, 7, 6);
				// Splits the revealed count across the four lines, filling each before the next.
				// With lengths 8, 6, 5, 0 and KaiwaTime 11, it falls in the second case and gives
				// 8, 3, 0, 0.
				int[] temp_int_array2 = new int[4];
				if (GameForm.KaiwaTime <= java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]))
				{
					temp_int_array2[0] = GameForm.KaiwaTime;
				}
				else if (GameForm.KaiwaTime <= java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]))
				{
					temp_int_array2[0] = java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
					temp_int_array2[1] = GameForm.KaiwaTime - java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
				}
				else if (GameForm.KaiwaTime <= java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) + java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]))
				{
					temp_int_array2[0] = java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
					temp_int_array2[1] = java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]);
					temp_int_array2[2] = GameForm.KaiwaTime - java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) - java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]);
				}
				else
				{
					temp_int_array2[0] = java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
					temp_int_array2[1] = java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]);
					temp_int_array2[2] = java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]);
					temp_int_array2[3] = GameForm.KaiwaTime - java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) - java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) - java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]);
				}
				g.SetColor(30, 70, 170);
				for (int t = 0; t <= 3; t++)
				{
					// Each line is drawn as a prefix of its revealed length, 16 px apart, so text
					// appears to type in.
					g.DrawString(java.lang.StringEx.SubstringJ(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + t], 0, temp_int_array2[t]), 36f, 102 + 16 * t - 12);
				}
				if (java.lang.StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]) <= GameForm.KaiwaTime)
				{
					// Once the whole page is revealed, a prompt 3 px tall blinks: KeyAnimeT / 8 %
					// 2 switches its height between 0 and 3.
					g.DrawImage(GameForm.imgMain, 197f, 149f, 60, 0, 6, 3 * (GameForm.KeyAnimeT / 8 % 2));
				}
				g.SetColor(60, 100, 200);
				g.DrawString(GameForm.KaiwaName, 104f, 166f, 2);
				GameView.AddTouch(2);
			}
			if (GameForm.ModeForm == 15)
			{
				GameForm.DrawWindow(g, 200, 110, 0, MyFormBase.LT("メッセージ"));
				GameForm.DrawBox(g, 26, 90, 213, 148);
				g.SetColor(30, 30, 30);
				// Each ModeCaption value chooses its own one- or two-line text; two-line texts sit
				// at y 105 and 121 or 123, one-line ones near y 113.
				if (GameForm.ModeCaption == 1)
				{
					g.DrawString(MyFormBase.LT("このデータは既に"), 120f, 105f, 2);
					g.DrawString(MyFormBase.LT("登録されています"), 120f, 121f, 2);
				}
				if (GameForm.ModeCaption == 2)
				{
					g.DrawString(MyFormBase.LT("ランキングに登録を"), 120f, 105f, 2);
					g.DrawString(MyFormBase.LT("先に行って下さい"), 120f, 121f, 2);
				}
				if (GameForm.ModeCaption == 3)
				{
					g.DrawString(MyFormBase.LT("通信を許可し電波状況"), 120f, 105f, 2);
					g.DrawString(MyFormBase.LT("を確認して下さい"), 120f, 121f, 2);
				}
				if (GameForm.ModeCaption == 4)
				{
					g.DrawString(MyFormBase.LT("ロードできるデータ"), 120f, 105f, 2);
					g.DrawString(MyFormBase.LT("がありません"), 120f, 121f, 2);
				}
				if (GameForm.ModeCaption == 5)
				{
					g.DrawString(MyFormBase.LT("学校新聞の最新号が"), 120f, 105f, 2);
					g.DrawString(MyFormBase.LT("貼り出されました"), 120f, 121f, 2);
				}
				if (GameForm.ModeCaption == 50)
				{
					g.DrawString(MyFormBase.LT("ゲームセーブ中"), 120f, 113f, 2);
				}
				if (GameForm.ModeCaption == 51)
				{
					g.DrawString(MyFormBase.LT("ゲームセーブ完了"), 120f, 113f, 2);
				}
				if (GameForm.ModeCaption == 52)
				{
					g.DrawString(MyFormBase.LT("資金が足りません"), 120f, 113f, 2);
				}
				if (GameForm.ModeCaption == 58)
				{
					g.DrawString(MyFormBase.LT("0Pは登録できません"), 120f, 113f, 2);
				}
				if (GameForm.ModeCaption == 59)
				{
					g.DrawString(MyFormBase.LT("<0>は登録できません", MyFormBase.YEN("万円", 0L)), 120f, 113f, 2);
				}
				if (GameForm.ModeCaption == 100)
				{
					// The building name and its count are joined with a tab into one argument;
					// KentikuIndex and the KentikuPoint value it gives must both be valid indices.
					g.DrawString(MyFormBase.LT("<0>は<1>個あります", GameForm.KentikuName[GameForm.KentikuIndex] + "\t" + GameForm.KaishaPListMax[GameForm.KentikuPoint[GameForm.KentikuIndex]]), 120f, 105f, 2);
					g.DrawString(MyFormBase.LT("その他詳細は工事中"), 120f, 123f, 2);
				}
				if (GameForm.ModeCaption == 150)
				{
					g.DrawString(MyFormBase.LT("ゲームを終了します"), 120f, 114f, 2);
				}
				if (GameForm.ModeCaption == 151)
				{
					g.DrawString(MyFormBase.LT("ゲームを終了して"), 120f, 105f, 2);
					g.DrawString(MyFormBase.LT("カイロパークへ接続します"), 120f, 123f, 2);
				}
				if (GameForm.ModeCaption == 152)
				{
					g.DrawString(MyFormBase.LT("前回と違うｾｰﾌﾞｽﾛｯﾄですが"), 120f, 105f, 2);
					g.DrawString(MyFormBase.LT("ここに保存しますか"), 120f, 123f, 2);
				}
				if (GameForm.ModeCaption == 153)
				{
					g.DrawString(MyFormBase.LT("ゲームを終了して"), 120f, 105f, 2);
					g.DrawString(MyFormBase.LT("タイトルへ戻ります"), 120f, 123f, 2);
				}
				if (GameForm.ModeCaption == 154)
				{
					g.DrawString(MyFormBase.LT("行事の開催を見送ります"), 120f, 114f, 2);
				}
				if (GameForm.ModeCaption == 155)
				{
					g.DrawString(MyFormBase.LT("教育ﾎﾟｲﾝﾄが余ってますが"), 120f, 105f, 2);
					g.DrawString(MyFormBase.LT("割り振りを終了します"), 120f, 123f, 2);
				}
				if (GameForm.ModeCaption == 200)
				{
					// The named person comes from HumanZyumin[HumanIndex], so HumanIndex must
					// point to a valid entry for captions 200 and 201.
					g.DrawString(MyFormBase.LT("本当に <0>を", GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]])), 120f, 105f, 2);
					g.DrawString(MyFormBase.LT("退学させますか"), 120f, 123f, 2);
				}
				if (GameForm.ModeCaption == 201)
				{
					g.DrawString(MyFormBase.LT("退職金を <0>支払い", MyFormBase.YEN(GameForm.ZyuminKyuyo[GameForm.HumanZyumin[GameForm.HumanIndex]])), 120f, 105f, 2);
					g.DrawString(MyFormBase.LT("<0>を解雇します", GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]])), 120f, 123f, 2);
				}
				if (GameForm.ModeCaption == 202)
				{
					g.DrawString(MyFormBase.LT("<0>に", GameForm.SisterName[GameForm.SisterIndex]), 120f, 105f, 2);
					g.DrawString(MyFormBase.LT("留学させますか"), 120f, 123f, 2);
				}
				// Captions below 150 get a single acknowledgement button; 150 and above get a
				// yes/no pair.
				if (GameForm.ModeCaption < 150)
				{
					g.SetColor(175, 175, 255);
					g.FillRect(101f, 155f, 38f, 14f);
					g.SetColor(0, 0, 0);
					g.DrawString(MyFormBase.LT("了解"), 120f, 156f, 2);
					GameView.AddTouch(2);
				}
				else
				{
					g.SetColor(175, 175, 255);
					// The highlight follows YesNoX: 0 puts it at x 59 behind "はい", 1 at x 131
					// behind "いいえ".
					g.FillRect(59 + GameForm.YesNoX * 72, 154f, 50f, 16f);
					// The two touch regions are 72 px apart and their codes differ by one, so each
					// button reports a distinct value.
					GameView.AddTouch(g, 3, 65, 155, 38, 14, 851968);
					GameView.AddTouch(g, 3, 137, 155, 38, 14, 851969);
					g.SetColor(0, 0, 0);
					g.DrawString(MyFormBase.LT("はい"), 85f, 156f, 2);
					g.DrawString(MyFormBase.LT("いいえ"), 155f, 156f, 2);
				}
			}
			// Side bars of width sw sit outside a 240-unit layout; s scales that layout to the
			// width between them, so gameWidth 480 with sw 0 gives s = 2.
			int sw = view_.GetSideSoftWidth();
			int gameWidth = main.AppData.ClampMin(view_.GetGameWidth(), 240 + sw * 2);
			float s = (gameWidth - sw * 2) / 240f;
			if (GameForm.ModeForm == 16)
			{
				// The incoming origin is saved and cleared so the minimap can use screen
				// coordinates; it is put back at the end of the block.
				int i = g.GetOriginX();
				int j = g.GetOriginY();
				g.SetOrigin(0, 0);
				// The first touch uses a 2000 px drag region around the origin with extra flags;
				// later touches use a drag region the size of the view plus 23 px.
				if (view_.CheckFirstTouch(17))
				{
					GameView.AddTouch(g, 17, -1000, -1000, 2000, 2000, 0, bririlin.unity.surface.TouchOption.Drag(1, 1).Flag(40));
				}
				else
				{
					GameView.AddTouch(g, 17, 0, 0, GameForm.VIEW_W, GameForm.VIEW_H + 23, 0, bririlin.unity.surface.TouchOption.Drag(1, 1));
				}
				int WX = 0;
				// Horizontal placement of the map: with gameWidth 240 and a 20 by 20 map, WX is
				// 120 + 80 - 80 - 2 = 118; TMapY puts the map top 60 px above the vertical centre.
				WX = gameWidth / 2 + GameForm.MapMaxY * 4 - (GameForm.MapMaxX * 4 + GameForm.MapMaxY * 4) / 2 - 2;
				int TMapY = view_.GetGameHeight() / 2 - 60;


				// The offscreen is built only while miniMap is null; WX and TMapY are captured at
				// that moment, so this method does not redraw tiles later.
				if (miniMap == null)
				{
					miniMap = bririlin.unity.graphics.Offscreen.CreateOffscreen(delegate(bririlin.unity.ui.Graphics g1)
					{
						int rX;
						int rY;
						int c;
						g1.SetOrigin(WX, TMapY);
						rX = 0; rY = 0; g1.SetColor(240, 240, 240);
						for (rX = 0; rX < GameForm.MapMaxX; rX++)
						{
							for (rY = 0; rY < GameForm.MapMaxY; rY++)
							{
								int mc;
								// Tiles use an isometric projection: x = (rX + rY) * 4 and y = (rY
								// - rX) * 2 plus an offset, so rX 1 and rY 2 put the base at x 12,
								// y 34; negative chip values are skipped.
								mc = GameForm.MapChip[GameForm.MapFieldIndex][rY][rX];
								if ((mc >= 0))
								{
									c = 6;
									// Cells whose MapEnabled is not -1 first get a white top and a
									// grey shadow 6 px lower.
									if (GameForm.MapEnabled[rY][rX] != -1)
									{
										g1.SetColor(255, 255, 255);
										g1.FillRect((rX * 4 + rY * 4), (rY * 2 - rX * 2 + 32), 4f, 5f);
										g1.FillRect((rX * 4 + rY * 4 - 4), (rY * 2 - rX * 2 + 32), 8f, 5f);
										g1.FillRect((rX * 4 + rY * 4), (rY * 2 - rX * 2 + 32), 4f, 3f);
										g1.SetColor(217, 217, 217);
										g1.FillRect((rX * 4 + rY * 4 - 2f), (rY * 2 - rX * 2 + 38), 4f, 5f);
										g1.FillRect((rX * 4 + rY * 4 - 2 - 4), (rY * 2 - rX * 2 + 38), 8f, 5f);
										g1.FillRect((rX * 4 + rY * 4 - 2), (rY * 2 - rX * 2 + 38), 4f, 3f);
									}
									// The board index gives a first colour, which any chip
									// category from 1 to 6 (mc / 100) then overrides; chip 245 has
									// category 2 and draws green.
									if (GameForm.MapBoardIndex[rY][rX] >= 0)
									{
										g1.SetColor(255, 255, 100);
									}
									if (GameForm.MapBoardIndex[rY][rX] == -1)
									{
										g1.SetColor(255, 150, 100);
									}
									c = mc;
									if (mc / 100 == 1)
									{
										g1.SetColor(255, 150, 255);
									}
									if (mc / 100 == 2)
									{
										g1.SetColor(100, 230, 100);
									}
									if (mc / 100 == 3)
									{
										g1.SetColor(180, 240, 255);
									}
									if (mc / 100 == 4)
									{
										g1.SetColor(150, 150, 150);
									}
									if (mc / 100 == 5)
									{
										g1.SetColor(150, 120, 100);
									}
									if (mc / 100 == 6)
									{
										g1.SetColor(255, 100, 100);
									}
									// c holds the chip value here, so the stacked-rect diamond is
									// drawn only for chips above 0.
									if (c > 0)
									{
										g1.FillRect((rX * 4 + rY * 4 - 1), (rY * 2 - rX * 2 - 6 + 40), 6f, 2f);
										g1.FillRect((rX * 4 + rY * 4 - 2), (rY * 2 - rX * 2 - 4 + 40), 8f, 2f);
										g1.FillRect((rX * 4 + rY * 4 - 3), (rY * 2 - rX * 2 - 2 + 40), 11f, 2f);
										g1.FillRect((rX * 4 + rY * 4 - 4), (rY * 2 - rX * 2 + 40), 13f, 6f);
										g1.FillRect((rX * 4 + rY * 4 - 3), (rY * 2 - rX * 2 + 6 + 40), 11f, 2f);
										g1.FillRect((rX * 4 + rY * 4 - 2), (rY * 2 - rX * 2 + 8 + 40), 8f, 2f);
										g1.FillRect((rX * 4 + rY * 4 - 1), (rY * 2 - rX * 2 + 10 + 40), 6f, 2f);
									}
								}
							}
						}
						g1.SetColor(255, 255, 255);
						g1.SetOrigin(0, 0);
					}, null, delegate(bririlin.unity.ui.Graphics g1)
					{
						// The other delegate draws two horizontal lines across the map's full
						// projected width, at TMapY + 22 and TMapY + 123.
						g1.DrawLine(WX, TMapY + 22, WX + (GameForm.MapMaxX + GameForm.MapMaxY) * 4 - 1, TMapY + 22);
						g1.DrawLine(WX, TMapY + 123, WX + (GameForm.MapMaxX + GameForm.MapMaxY) * 4 - 1, TMapY + 123);
					}, 0);
				}
				if (miniMap != null && !miniMap.IsEmpty)
				{
					// The cached image is copied from source row 25 down, to y 22 on screen.
					g.DrawImage(miniMap.Image, 0f, 22f, 0, 25, view_.GetGameWidth(), view_.GetGameHeight() - 25);
				}
				// Legend bar: a 40 px strip at the bottom with a light edge, a brown inner fill
				// and a dark 1 px line above it.
				g.SetColor(252, 240, 180);
				g.FillRect(0f, (float)view_.GetGameHeight() - 40, gameWidth, 40f);
				g.SetColor(207, 158, 78);
				g.FillRect(1f, (float)view_.GetGameHeight() - 40 + 1, gameWidth - 2, 37f);
				g.SetColor(112, 80, 52);
				g.FillRect(0f, (float)view_.GetGameHeight() - 40 - 1, gameWidth, 1f);
				for (int t = 0; t < 6; t++)
				{
					g.SetColor(0, 0, 0);
					// Six swatches in two rows of three; x = (47 + 52 * column) * s + sw, 10 px
					// further left when Jp() is false. Swatch 4 has column 1 and row 1, so x is 99
					// * s + sw and y is height - 17.
					g.FillRect((47 + 52 * (t % 3)) * s + sw + ((!MyFormBase.Jp()) ? (-10) : 0), view_.GetGameHeight() - 240 + 180 + 27 + 16 * (t / 3), 9f, 9f);
					if (t == 0)
					{
						g.SetColor(191, 191, 191);
					}
					if (t == 1)
					{
						g.SetColor(255, 255, 0);
					}
					if (t == 2)
					{
						g.SetColor(255, 0, 255);
					}
					if (t == 3)
					{
						g.SetColor(36, 219, 0);
					}
					if (t == 4)
					{
						g.SetColor(108, 175, 255);
					}
					if (t == 5)
					{
						g.SetColor(240, 98, 20);
					}
					g.FillRect((47 + 52 * (t % 3) + 1) * s + sw + ((!MyFormBase.Jp()) ? (-10) : 0), view_.GetGameHeight() - 240 + 180 + 27 + 16 * (t / 3) + 1, 7f, 7f);
				}
				g.SetColor(157, 128, 95);
				// The title is drawn twice, first 1 px lower in a darker colour, to give a shadow.
				g.DrawString(GameForm.MapFieldName[GameForm.MapFieldIndex] + " " + GameForm.SchoolName, 120f, TMapY - 24 + 1, 2);
				g.SetColor(240, 240, 240);
				g.DrawString(GameForm.MapFieldName[GameForm.MapFieldIndex] + " " + GameForm.SchoolName, 120f, TMapY - 24, 2);
				g.SetColor(250, 250, 250);
				// Label columns at x 60, 112 and 164 are fixed and not scaled by s, unlike the
				// swatches.
				g.DrawString(MyFormBase.LT("通路"), 60f, view_.GetGameHeight() - 7 - 16 - 12F);
				g.DrawString(MyFormBase.LT("森林"), 60f, view_.GetGameHeight() - 7 - 12F);
				g.DrawString(MyFormBase.LT("施設"), 112f, view_.GetGameHeight() - 7 - 16 - 12F);
				g.DrawString(MyFormBase.LT("池"), 112f, view_.GetGameHeight() - 7 - 12F);
				g.DrawString(MyFormBase.LT("教室"), 164f, view_.GetGameHeight() - 7 - 16 - 12F);
				g.DrawString(MyFormBase.LT("校門"), 164f, view_.GetGameHeight() - 7 - 12F);
				g.SetColor(113, 124, 255);
				if (touchBuildDrag_)
				{
					g.SetColor(255, 124, 113);
				}
				// The camera frame is drawn at 1/7 scale; its size is the view size * 100 / scale_
				// / 7, so width 240 with scale_ 100 gives 34 px. scale_ must not be zero. The
				// frame turns red while touchBuildDrag_ is set.
				g.DrawRect(WX + GameForm.CameraX / 7, TMapY + GameForm.CameraY / 7, view_.GetGameWidth() * 100 / GameForm.scale_ / 7, view_.GetGameHeight() * 100 / GameForm.scale_ / 7);
				// A 4 px cross marks the pointer, also at 1/7 scale.
				g.DrawRect(WX + GameForm.PointerX / 7, TMapY + GameForm.PointerY / 7 - 2, 0f, 4f);
				g.DrawRect(WX + GameForm.PointerX / 7 - 2, TMapY + GameForm.PointerY / 7, 4f, 0f);
				// Two walking figures at the bar's ends step through WalkAnime with KeyAnimeT / 12
				// % 4, each using its own SeifukuKigae entry.
				GameForm.DrawHuman(g, 9, view_.GetGameHeight() - 37, 0, GameForm.SeifukuKigae[0][0], 3 + GameForm.WalkAnime[GameForm.KeyAnimeT / 12 % 4]);
				GameForm.DrawHuman(g, 216, view_.GetGameHeight() - 37, 35, GameForm.SeifukuKigae[1][0], 6 + GameForm.WalkAnime[GameForm.KeyAnimeT / 12 % 4]);
				g.SetOrigin(i, j);
			}
			if (GameForm.ModeForm == 17)
			{
				string[] mList = new string[]
				{
					MyFormBase.LT("学校情報"),
					MyFormBase.LT("運営予算"),
					MyFormBase.LT("ｽﾎﾟｯﾄ辞典")
				};
				// Both submenus draw three items at TSubMenuX and TSubMenuY, with StatusY as the
				// highlighted row.
				DrawMenu(g, mList, TSubMenuX, TSubMenuY, GameForm.StatusY);
			}
			if (GameForm.ModeForm == 19)
			{
				string[] mList = new string[]
				{
					MyFormBase.LT("課題挑戦"),
					MyFormBase.LT("施設研究"),
					MyFormBase.LT("特別授業")
				};
				DrawMenu(g, mList, TSubMenuX, TSubMenuY, GameForm.StatusY);
			}
			if (GameForm.ModeForm == 20)
			{
				GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("施設情報"));
				GameForm.DrawScrollBarY(g, 219, 86, 107, 1, GameForm.FormY, 2);
				GameForm.DrawBox(g, 17, 85, 219, 195);
				// The facility frame reuses the page arrows' 0 to 2 px movement but draws them
				// from imgMain at y 50.
				g.DrawImage(GameForm.imgMain, 30 - GameForm.KeyAnimeT / 4 % 3, 50f, 20, 0, 4, 8);
				g.DrawImage(GameForm.imgMain, 206 + GameForm.KeyAnimeT / 4 % 3, 50f, 16, 0, 4, 8);
			}
		}
	}
}
