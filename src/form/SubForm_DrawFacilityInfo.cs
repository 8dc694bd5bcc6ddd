/*
 * Renders two screens of a subform each frame, reading nearly all of its data from static GameForm
 * arrays indexed by the selected building (BillIndex) and its kind (BillKentiku[BillIndex]). Mode
 * 11 draws a facility detail window whose layout depends on the kind and on the page index FormY.
 * Mode 12 draws a six-row scrolling list whose columns depend on FormPageNow and FormX. Both
 * screens register touch regions through GameView.AddTouch while they draw, and the instance
 * fields scrollValue_ and select_ are re-synced from FormY and StatusY; GameForm.SenmonList and
 * SenmonListMax are rebuilt here before they are read.
 */
using bririlin.unity.surface;
using bririlin.unity.ui;
using surface;

namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable {
		/// <summary>
		/// Draws the detail panel for the selected facility when the form mode is 11, and
		/// the scrollable list pages when it is 12. The two blocks are separate ifs, so
		/// if both modes matched, both would draw in order.
		/// </summary>
		private void _draw1_2(Graphics g)
		{
			Font localFont = g.GetFont(null);
			if (GameForm.ModeForm == 11)
			{
				// SenmonList is rebuilt on each mode-11 draw from the selected building's
				// BillSenmon row, keeping only indices whose value is positive, so SenmonListMax
				// ends as the count of those entries. A row of {0, 3, 0, 1} yields SenmonList {1,
				// 3} and SenmonListMax 2. The list array needs room for up to SenmonMax entries.
				GameForm.SenmonListMax = 0;
				int senmonIndex = 0;
				while (senmonIndex < GameForm.SenmonMax)
				{
					if (GameForm.BillSenmon[GameForm.BillIndex][senmonIndex] > 0)
					{
						GameForm.SenmonList[(GameForm.SenmonListMax++)] = senmonIndex;
					}
					senmonIndex += 1;
				}
				GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("施設の情報"));
				// select_ and scrollValue_ are reset whenever the stored selection no longer
				// equals StatusY plus the stored scroll, or the stored scroll differs from FormY.
				// Afterwards scrollValue_ equals FormY and select_ equals FormY plus StatusY.
				if ((GameForm.StatusY != this.select_ - this.scrollValue_) || (GameForm.FormY != this.scrollValue_))
				{
					this.scrollValue_ = GameForm.FormY;
					this.select_ = (GameForm.StatusY + this.scrollValue_);
				}
				// localValue becomes 1 when the red warning takes the bottom line at y 198. The
				// layouts that can appear with it check the flag and skip their own y-198 text, so
				// the two never draw on top of each other.
				int localValue = 0;
				// The warning appears only on page 0, only for kinds whose KentikuMode is not 5,
				// and only when the building's BillGoBack is negative.
				if ((GameForm.FormY == 0) && (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] != 5) && (GameForm.BillGoBack[GameForm.BillIndex] < 0))
				{
					g.SetColor(255, 30, 30);
					g.DrawString(MyFormBase.LT("正門と道がつながっていません"), 120.0F, 198.0F, 2);
					localValue = 1;
				}
				// Exactly one of four layouts is chosen, in priority order: mode 5, mode 6, point
				// 11, then the general multi-page layout. A facility that matches several
				// conditions takes the first branch only.
				if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 5)
				{
					// In the mode 5 layout the first option entry of the touch region is the
					// constant 1, whereas the general layout computes it from SenmonListMax.
					GameForm.DrawBox(g, 17, 85, 219, 195);
					GameView.AddTouch(g, 12, 219, 85, 3, 108, 1048576, TouchOption.Create(new int[] { 1, 1, 0 }));
					g.SetColor(60, 100, 200);
					g.DrawString(GameForm.BillName[GameForm.BillIndex], 120.00F, 70.00F, 2);
					if (GameForm.KentikuGraph[GameForm.BillKentiku[GameForm.BillIndex]] >= 0)
					{
						// The clip keeps the building image and its overlays inside the 80 by 64
						// preview box left of the text. It is widened again to 216 by 216 once the
						// overlays are done.
						g.SetClip(24.00F, 93.00F, 80.00F, 64.00F);
						g.SetColor(225, 230, 255);
						int offset = 0;
						// KentikuKatati values 1 and 2 shift the preview 15 pixels right or left;
						// any other value leaves it unshifted.
						if (GameForm.KentikuKatati[GameForm.BillKentiku[GameForm.BillIndex]] == 1)
						{
							offset = 15;
						}
						else if (GameForm.KentikuKatati[GameForm.BillKentiku[GameForm.BillIndex]] == 2)
						{
							offset = -15;
						}
						// The sprite is centred on x 120 with its bottom on y 157, then moved by
						// ZX, ZY and offset. With HX 40, HY 30, ZX 2, ZY 0 and offset 15 the
						// top-left is x 120 - 20 + 2 + 15 = 117 and y 157 - 30 = 127, cut from
						// source 0,0 at 40 by 30.
						g.DrawImage(GameForm.imgBill[GameForm.KentikuGraph[GameForm.BillKentiku[GameForm.BillIndex]]], 120 - GameForm.KentikuHX[GameForm.BillKentiku[GameForm.BillIndex]] / 2 + GameForm.KentikuZX[GameForm.BillKentiku[GameForm.BillIndex]] + offset, 157 - GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]] + GameForm.KentikuZY[GameForm.BillKentiku[GameForm.BillIndex]], 0, 0, GameForm.KentikuHX[GameForm.BillKentiku[GameForm.BillIndex]], GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]]);
						int plus = 0;
						// Each KenPlus entry whose point equals this kind's KentikuPoint adds a
						// piece cut from the same building image at source CX, CY with size WX by
						// WY. It is placed at the base position plus KenPlusX and KenPlusY;
						// entries with other points are skipped.
						while (plus < GameForm.KenPlusMax)
						{
							if (GameForm.KenPlusPoint[plus] == GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]])
							{
								g.DrawImage(GameForm.imgBill[GameForm.KentikuGraph[GameForm.BillKentiku[GameForm.BillIndex]]], 120 - GameForm.KentikuHX[GameForm.BillKentiku[GameForm.BillIndex]] / 2 + GameForm.KentikuZX[GameForm.BillKentiku[GameForm.BillIndex]] + offset + GameForm.KenPlusX[plus], 157 - GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]] + GameForm.KentikuZY[GameForm.BillKentiku[GameForm.BillIndex]] + GameForm.KenPlusY[plus], GameForm.KenPlusCX[plus], GameForm.KenPlusCY[plus], GameForm.KenPlusWX[plus], GameForm.KenPlusWY[plus]);
							}
							plus += 1;
						}
						g.SetClip(0.00F, 0.00F, 216.00F, 216.00F);
					}
					else if (GameForm.KentikuGraph[GameForm.BillKentiku[GameForm.BillIndex]] == -12)
					{
						g.DrawImage(GameForm.imgSeason, 120 - GameForm.KentikuHX[GameForm.BillKentiku[GameForm.BillIndex]] / 2 + GameForm.KentikuZX[GameForm.BillKentiku[GameForm.BillIndex]], 144 - GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]], GameForm.KentikuShort[GameForm.BillKentiku[GameForm.BillIndex]][0], GameForm.KentikuShort[GameForm.BillKentiku[GameForm.BillIndex]][1], GameForm.KentikuHX[GameForm.BillKentiku[GameForm.BillIndex]], GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]]);
					}
					else if (GameForm.KentikuGraph[GameForm.BillKentiku[GameForm.BillIndex]] == -13)
					{
						g.DrawImage(GameForm.imgBill[13], 120 - GameForm.KentikuHX[GameForm.BillKentiku[GameForm.BillIndex]] / 2 + GameForm.KentikuZX[GameForm.BillKentiku[GameForm.BillIndex]], 144 - GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]], GameForm.KentikuShort[GameForm.BillKentiku[GameForm.BillIndex]][0], GameForm.KentikuShort[GameForm.BillKentiku[GameForm.BillIndex]][1], GameForm.KentikuHX[GameForm.BillKentiku[GameForm.BillIndex]], GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]]);
					}
					g.SetColor(30, 30, 30);
					g.DrawString(MyFormBase.LT("近くを通る人にリラックス"), 120.00F, 158.00F, 2);
					g.DrawString(MyFormBase.LT("効果をもたらす可能性がある"), 120.00F, 174.00F, 2);
					if (localValue == 0)
					{
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LT("毎月の維持費"), 32.00F, 198.00F);
						g.SetColor(30, 30, 30);
						// A zero monthly upkeep is shown as a word instead of an amount; anything
						// else is formatted by YEN.
						if (GameForm.KentikuIzihi[GameForm.BillKentiku[GameForm.BillIndex]] == 0)
						{
							g.DrawString(MyFormBase.LT("なし"), 208.00F, 198.00F, 4);
						}
						else
						{
							g.DrawString(MyFormBase.YEN(GameForm.KentikuIzihi[GameForm.BillKentiku[GameForm.BillIndex]]), 208.00F, 198.00F, 4);
						}
					}
				}
				else if (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 6)
				{
					GameForm.DrawBox(g, 17, 85, 219, 195);
					GameView.AddTouch(g, 12, 219, 85, 3, 106, 1048576, TouchOption.Create(new int[] { 1, 1, 0 }));
					g.SetColor(60, 100, 200);
					// The title depends on whether this building is the one stored in
					// GakuenBillKoumon. A match draws the school name with the main-gate label,
					// and any other mode-6 building gets the back-gate label.
					if (GameForm.GakuenBillKoumon == GameForm.BillIndex)
					{
						g.DrawString(MyFormBase.LT("<0> 正門", GameForm.SchoolName), 120.00F, 70.00F, 2);
					}
					else
					{
						g.DrawString(MyFormBase.LT("<0> 裏門", GameForm.SchoolName), 120.00F, 70.00F, 2);
					}
					// This layout sets no clip and indexes imgBill directly with KentikuGraph, so
					// it expects a graph value of 0 or more.
					g.SetColor(225, 230, 255);
					int offset = 0;
					if (GameForm.KentikuKatati[GameForm.BillKentiku[GameForm.BillIndex]] == 1)
					{
						offset = 15;
					}
					else if (GameForm.KentikuKatati[GameForm.BillKentiku[GameForm.BillIndex]] == 2)
					{
						offset = -15;
					}
					g.DrawImage(GameForm.imgBill[GameForm.KentikuGraph[GameForm.BillKentiku[GameForm.BillIndex]]], 120 - GameForm.KentikuHX[GameForm.BillKentiku[GameForm.BillIndex]] / 2 + GameForm.KentikuZX[GameForm.BillKentiku[GameForm.BillIndex]] + offset, 157 - GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]] + GameForm.KentikuZY[GameForm.BillKentiku[GameForm.BillIndex]], 0, 0, GameForm.KentikuHX[GameForm.BillKentiku[GameForm.BillIndex]], GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]]);
					int plus = 0;
					while (plus < GameForm.KenPlusMax)
					{
						if (GameForm.KenPlusPoint[plus] == GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]])
						{
							g.DrawImage(GameForm.imgBill[GameForm.KentikuGraph[GameForm.BillKentiku[GameForm.BillIndex]]], 120 - GameForm.KentikuHX[GameForm.BillKentiku[GameForm.BillIndex]] / 2 + GameForm.KentikuZX[GameForm.BillKentiku[GameForm.BillIndex]] + offset + GameForm.KenPlusX[plus], 157 - GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]] + GameForm.KentikuZY[GameForm.BillKentiku[GameForm.BillIndex]] + GameForm.KenPlusY[plus], GameForm.KenPlusCX[plus], GameForm.KenPlusCY[plus], GameForm.KenPlusWX[plus], GameForm.KenPlusWY[plus]);
						}
						plus += 1;
					}
					g.SetColor(30, 30, 30);
					g.DrawString(MyFormBase.LT("人々が登下校に使います"), 120.00F, 170.00F, 2);
					if (localValue == 0)
					{
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LT("毎月の維持費"), 32.00F, 198.00F);
						g.SetColor(30, 30, 30);
						if (GameForm.KentikuIzihi[GameForm.BillKentiku[GameForm.BillIndex]] == 0)
						{
							g.DrawString(MyFormBase.LT("なし"), 208.00F, 198.00F, 4);
						}
						else
						{
							g.DrawString(MyFormBase.YEN(GameForm.KentikuIzihi[GameForm.BillKentiku[GameForm.BillIndex]]), 208.00F, 198.00F, 4);
						}
					}
				}
				else if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] == 11)
				{
					// The point-11 layout pairs a preview on the left with a member list on the
					// right, one row per BillHuman slot, and a selection bar that follows StatusY.
					GameForm.DrawBox(g, 17, 85, 219, 195);
					GameView.AddTouch(g, 12, 219, 86, 3, 106, 1048576, TouchOption.Create(new int[] { 1, 1, 0 }));
					g.SetColor(60, 100, 200);
					g.DrawString(GameForm.SchoolName + " " + GameForm.KentikuName[GameForm.BillKentiku[GameForm.BillIndex]], 120.00F, 70.00F, 2);
					// Here the preview box is 80 by 94 and the sprite is centred on x 64 with its
					// bottom on y 187, leaving the right half of the panel for the member rows.
					g.SetClip(24.00F, 93.00F, 80.00F, 94.00F);
					g.SetColor(225, 230, 255);
					int offset = 0;
					if (GameForm.KentikuKatati[GameForm.BillKentiku[GameForm.BillIndex]] == 1)
					{
						offset = 15;
					}
					else if (GameForm.KentikuKatati[GameForm.BillKentiku[GameForm.BillIndex]] == 2)
					{
						offset = -15;
					}
					g.DrawImage(GameForm.imgBill[GameForm.KentikuGraph[GameForm.BillKentiku[GameForm.BillIndex]]], 64 - GameForm.KentikuHX[GameForm.BillKentiku[GameForm.BillIndex]] / 2 + GameForm.KentikuZX[GameForm.BillKentiku[GameForm.BillIndex]] + offset, 187 - GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]] + GameForm.KentikuZY[GameForm.BillKentiku[GameForm.BillIndex]], 0, 0, GameForm.KentikuHX[GameForm.BillKentiku[GameForm.BillIndex]], GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]]);
					int plus = 0;
					while (plus < GameForm.KenPlusMax)
					{
						if (GameForm.KenPlusPoint[plus] == GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]])
						{
							g.DrawImage(GameForm.imgBill[GameForm.KentikuGraph[GameForm.BillKentiku[GameForm.BillIndex]]], 64 - GameForm.KentikuHX[GameForm.BillKentiku[GameForm.BillIndex]] / 2 + GameForm.KentikuZX[GameForm.BillKentiku[GameForm.BillIndex]] + offset + GameForm.KenPlusX[plus], 187 - GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]] + GameForm.KentikuZY[GameForm.BillKentiku[GameForm.BillIndex]] + GameForm.KenPlusY[plus], GameForm.KenPlusCX[plus], GameForm.KenPlusCY[plus], GameForm.KenPlusWX[plus], GameForm.KenPlusWY[plus]);
						}
						plus += 1;
					}
					// Clearing the clip before the member rows keeps the highlight, arrow and
					// names from being cut off by the preview box.
					g.ClearClip();
					g.SetColor(159, 189, 255);
					// Row r of the member list has its text at y 90 + 19 * (1 + r) - 12, and the
					// highlight starts one pixel above that with a height of 14. StatusY 0 gives y
					// 96 to 110; StatusY 2 gives y 134 to 148.
					g.FillRect(112.00F, 90 + 19 * (1 + GameForm.StatusY) - 12 - 1, 100.00F, 14.00F);
					// The cursor arrow moves between x 208 and 210, one pixel every 6 ticks of
					// KeyAnimeT, and then wraps back.
					g.DrawImage(GameForm.imgMain, 208 + GameForm.KeyAnimeT / 6 % 3, 90 + 19 * (1 + GameForm.StatusY) - 11, 66, 0, 16, 10);
					int member = 0;
					// Only the first BillInMax slots are drawn. A non-negative slot holds a human
					// index, which is also written to the shared GameForm.HumanIndex, so that
					// field is left at the last filled slot. A negative slot draws the vacant
					// label in grey.
					while (member < GameForm.BillInMax[GameForm.BillIndex])
					{
						if (GameForm.BillHuman[GameForm.BillIndex][member] >= 0)
						{
							GameForm.HumanIndex = GameForm.BillHuman[GameForm.BillIndex][member];
							// Each portrait is clipped to a 16 by 18 box at its own row, so only
							// that part of DrawHuman's output shows.
							g.SetClip(117.00F, 90 + 19 * (1 + member) - 12 - 5, 16.00F, 18.00F);
							GameForm.DrawHuman(g, 117, 90 + 19 * (1 + member) - 12 - 5, GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex), 3, GameForm.HumanFireNow[GameForm.HumanIndex]);
							g.ClearClip();
							g.SetColor(30, 30, 30);
							g.DrawString(GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]], 136.00F, 90 + 19 * (1 + member) - 12);
						}
						else
						{
							g.SetColor(96, 96, 96);
							g.DrawString(MyFormBase.LT("空き"), 140.00F, 90 + 19 * (1 + member) - 12);
						}
						member += 1;
					}
					member = 0;
					// Touch regions are added for five rows regardless of BillInMax. Each region
					// is tagged with 131072 ORed with the row index, so rows 0 to 4 give the tags
					// 131072 to 131076.
					while (member < 5)
					{
						GameView.AddTouch(g, 3, 112, 90 + 19 * (1 + member) - 12 - 1, 100, 14, 131072 | member);
						member += 1;
					}
					g.SetColor(30, 30, 30);
					g.DrawString(MyFormBase.LT("教員を新規採用"), 120.00F, 173.00F);
					if (localValue == 0)
					{
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LT("教職員の入れ替えが出来ます"), 120.00F, 198.00F, 2);
					}
				}
				else
				{
					// The general layout is paged by FormY. Page 0 shows the building summary.
					// Page 1 shows a harvest page when KentikuSeichoMax[kind][0] is positive. Any
					// other page lists SenmonList entries, six at a time.
					GameForm.DrawBox(g, 17, 85, 219, 195);
					if ((GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 5) || (GameForm.KentikuMode[GameForm.BillKentiku[GameForm.BillIndex]] == 6) || (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] == 11))
					{
						GameView.AddTouch(g, 12, 219, 86, 3, 108, 262144, TouchOption.Create(new int[] { 2, 1, 131072 }));
					}
					else
					{
						// The first option entry is 2 + (SenmonListMax - 1) / 6 with integer
						// division: 0 to 6 entries give 2, since -1 / 6 truncates to 0, and 7 to
						// 12 entries give 3. The list pages below start page FormY at entry (FormY
						// - 1) * 6.
						GameView.AddTouch(g, 12, 219, 86, 3, 108, 262144, TouchOption.Create(new int[] { 2 + (GameForm.SenmonListMax - 1) / 6, 1, 131072 }));
					}
					if (GameForm.FormY == 0)
					{
						g.SetColor(60, 100, 200);
						// The level suffix is added only for kinds with no growth maximum; growth
						// kinds show the plain building name.
						if (GameForm.KentikuSeichoMax[GameForm.BillKentiku[GameForm.BillIndex]][0] >= 1)
						{
							g.DrawString(GameForm.BillName[GameForm.BillIndex], 120.00F, 70.00F, 2);
						}
						else
						{
							g.DrawString(GameForm.BillName[GameForm.BillIndex] + " " + MyFormBase.LT("Lv.") + GameForm.KentikuLevel[GameForm.BillKentiku[GameForm.BillIndex]], 120.00F, 70.00F, 2);
						}
						// On page 0 the preview is centred on x 64 to leave the right side for the
						// figures. Non-negative graphs are clipped to a 79 by 62 box.
						if (GameForm.KentikuGraph[GameForm.BillKentiku[GameForm.BillIndex]] >= 0)
						{
							g.SetClip(25.00F, 95.00F, 79.00F, 62.00F);
							g.SetColor(225, 230, 255);
							int offset = 0;
							if (GameForm.KentikuKatati[GameForm.BillKentiku[GameForm.BillIndex]] == 1)
							{
								offset = 15;
							}
							else if (GameForm.KentikuKatati[GameForm.BillKentiku[GameForm.BillIndex]] == 2)
							{
								offset = -15;
							}
							g.DrawImage(GameForm.imgBill[GameForm.KentikuGraph[GameForm.BillKentiku[GameForm.BillIndex]]], 64 - GameForm.KentikuHX[GameForm.BillKentiku[GameForm.BillIndex]] / 2 + GameForm.KentikuZX[GameForm.BillKentiku[GameForm.BillIndex]] + offset, 157 - GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]] + GameForm.KentikuZY[GameForm.BillKentiku[GameForm.BillIndex]], 0, 0, GameForm.KentikuHX[GameForm.BillKentiku[GameForm.BillIndex]], GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]]);
							int plus = 0;
							while (plus < GameForm.KenPlusMax)
							{
								if (GameForm.KenPlusPoint[plus] == GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]])
								{
									g.DrawImage(GameForm.imgBill[GameForm.KentikuGraph[GameForm.BillKentiku[GameForm.BillIndex]]], 64 - GameForm.KentikuHX[GameForm.BillKentiku[GameForm.BillIndex]] / 2 + GameForm.KentikuZX[GameForm.BillKentiku[GameForm.BillIndex]] + offset + GameForm.KenPlusX[plus], 157 - GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]] + GameForm.KentikuZY[GameForm.BillKentiku[GameForm.BillIndex]] + GameForm.KenPlusY[plus], GameForm.KenPlusCX[plus], GameForm.KenPlusCY[plus], GameForm.KenPlusWX[plus], GameForm.KenPlusWY[plus]);
								}
								plus += 1;
							}
							g.SetClip(0.00F, 0.00F, 216.00F, 216.00F);
						}
						else if (GameForm.KentikuGraph[GameForm.BillKentiku[GameForm.BillIndex]] == -12)
						{
							// Seasonal and sheet-13 graphs use a fixed left edge of x 30 here
							// instead of a centred position.
							g.DrawImage(GameForm.imgSeason, 30.00F, 144 - GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]], GameForm.KentikuShort[GameForm.BillKentiku[GameForm.BillIndex]][0], GameForm.KentikuShort[GameForm.BillKentiku[GameForm.BillIndex]][1], GameForm.KentikuHX[GameForm.BillKentiku[GameForm.BillIndex]], GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]]);
						}
						else if (GameForm.KentikuGraph[GameForm.BillKentiku[GameForm.BillIndex]] == -13)
						{
							g.DrawImage(GameForm.imgBill[13], 30.00F, 144 - GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]], GameForm.KentikuShort[GameForm.BillKentiku[GameForm.BillIndex]][0], GameForm.KentikuShort[GameForm.BillKentiku[GameForm.BillIndex]][1], GameForm.KentikuHX[GameForm.BillKentiku[GameForm.BillIndex]], GameForm.KentikuHY[GameForm.BillKentiku[GameForm.BillIndex]]);
						}
						// Growth kinds, whose KentikuSeichoMax[kind][0] is at least 1, show users,
						// upkeep and a growth bar. All other kinds show users, upkeep, a
						// CallBillFirePer rate with its bar, and rows of data icons.
						if (GameForm.KentikuSeichoMax[GameForm.BillKentiku[GameForm.BillIndex]][0] >= 1)
						{
							g.SetColor(60, 100, 200);
							g.DrawString(MyFormBase.LT("利用者"), 116.00F, 98.00F);
							g.SetColor(30, 30, 30);
							g.DrawString(MyFormBase.LT("<0>人/月", GameForm.BillRaikyaku[GameForm.BillIndex]), 212.00F, 98.00F, 4);
							g.SetColor(60, 100, 200);
							g.DrawString(MyFormBase.LT("維持費"), 116.00F, 118.00F);
							g.SetColor(30, 30, 30);
							g.DrawString(MyFormBase.YEN(GameForm.KentikuIzihi[GameForm.BillKentiku[GameForm.BillIndex]]), 212.00F, 118.00F, 4);
							g.SetColor(60, 100, 200);
							g.DrawString(MyFormBase.LT("成長"), 116.00F, 138.00F);
							// The growth track is drawn from two slices of imgMain, a 94-pixel run
							// at x 116 and a 1-pixel end at x 210. The filled part is taken from
							// source y 120 and laid over it.
							g.DrawImage(GameForm.imgMain, 116.00F, 155.00F, 0, 115, 94, 5);
							g.DrawImage(GameForm.imgMain, 210.00F, 155.00F, 0, 115, 1, 5);
							int percent = 0;
							// percent and the fill width are computed only when BillSeichoMax is
							// positive, so neither division sees a zero maximum and the label
							// stays at 0%. With BillSeichoNow 30 and BillSeichoMax 120, percent is
							// 25 and the fill is 30 * 94 / 120 = 23 pixels.
							if (GameForm.BillSeichoMax[GameForm.BillIndex] > 0)
							{
								percent = GameForm.BillSeichoNow[GameForm.BillIndex] * 100 / GameForm.BillSeichoMax[GameForm.BillIndex];
								g.DrawImage(GameForm.imgMain, 116.00F, 155.00F, 0, 120, GameForm.BillSeichoNow[GameForm.BillIndex] * 94 / GameForm.BillSeichoMax[GameForm.BillIndex], 5);
							}
							g.SetColor(30, 30, 30);
							g.DrawString(percent + "%", 212.00F, 138.00F, 4);
							if (localValue == 0)
							{
								g.SetColor(60, 100, 200);
								// Each growth facility kind gets its own hint text, chosen by
								// KentikuPoint: 10, then 35 to 39. Any other point draws no
								// hint.
								if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] == 10)
								{
									g.DrawString(MyFormBase.LT("周囲の環境によって何かが育つ"), 120.00F, 198.00F, 2);
								}
								else if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] == 35)
								{
									g.DrawString(MyFormBase.LT("成長すると 卵 が収穫されます"), 120.00F, 174.00F, 2);
									g.DrawString(MyFormBase.LT("価格は環境によって変化します"), 120.00F, 198.00F, 2);
								}
								else if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] == 36)
								{
									g.DrawString(MyFormBase.LT("成長すると ぬいぐるみ を収穫"), 120.00F, 174.00F, 2);
									g.DrawString(MyFormBase.LT("価格は環境によって変化します"), 120.00F, 198.00F, 2);
								}
								else if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] == 37)
								{
									g.DrawString(MyFormBase.LT("成長すると お肉 を収穫"), 120.00F, 174.00F, 2);
									g.DrawString(MyFormBase.LT("価格は環境によって変化します"), 120.00F, 198.00F, 2);
								}
								else if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] == 38)
								{
									g.DrawString(MyFormBase.LT("成長すると ミルク を収穫"), 120.00F, 174.00F, 2);
									g.DrawString(MyFormBase.LT("価格は環境によって変化します"), 120.00F, 198.00F, 2);
								}
								else if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] == 39)
								{
									g.DrawString(MyFormBase.LT("成長すると ｱﾋﾙ人形 を収穫"), 120.00F, 174.00F, 2);
									g.DrawString(MyFormBase.LT("価格は環境によって変化します"), 120.00F, 198.00F, 2);
								}
							}
							// Point-10 kinds also show five recent-harvest slots. Each slot gets a
							// 19 by 18 frame with a 17 by 16 inner fill, and a slot whose
							// BillPlantKakoIndex is negative stays empty.
							if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] == 10)
							{
								g.SetColor(60, 100, 200);
								g.DrawString(MyFormBase.LT("最近の収穫"), 32.00F, 173.00F);
								int slot = 0;
								while (slot < 5)
								{
									g.SetColor(60, 100, 200);
									g.FillRect(105 + 22 * slot - 1, 168.00F, 19.00F, 18.00F);
									g.SetColor(253, 247, 242);
									g.FillRect(105 + 22 * slot - 1 + 1, 169.00F, 17.00F, 16.00F);
									if (GameForm.BillPlantKakoIndex[GameForm.BillIndex][slot] >= 0)
									{
										int plant = GameForm.BillPlantKakoIndex[GameForm.BillIndex][slot];
										// PlantGraph picks a 16 by 16 cell from a sheet 15 cells
										// wide that starts at y 37: the column is graph % 15 and
										// the row is graph / 15. A graph of 20 gives source x 16 *
										// 5 = 80 and y 37 + 16 = 53.
										g.DrawImage(GameForm.imgBill[13], 105 + 22 * slot + 1, 169.00F, 16 * (GameForm.PlantGraph[plant] % 15), 37 + 16 * (GameForm.PlantGraph[plant] / 15), 16, 16);
									}
									slot += 1;
								}
							}
						}
						else
						{
							// The standard layout shows users, upkeep and CallBillFirePer(0,
							// BillIndex) as a percentage, with the upkeep row drawn above the rate
							// row.
							g.SetColor(60, 100, 200);
							g.DrawString(MyFormBase.LT("利用者"), 112.00F, 94.00F);
							g.SetColor(30, 30, 30);
							g.DrawString(MyFormBase.LT("<0>人/月", GameForm.BillRaikyaku[GameForm.BillIndex]), 208.00F, 94.00F, 4);
							g.SetColor(60, 100, 200);
							g.DrawString(MyFormBase.LT("ｵｰﾗ発生度"), 112.00F, 130.00F);
							g.SetColor(60, 100, 200);
							g.DrawString(MyFormBase.LT("維持費"), 112.00F, 112.00F);
							g.SetColor(30, 30, 30);
							g.DrawString(MyFormBase.YEN(GameForm.KentikuIzihi[GameForm.BillKentiku[GameForm.BillIndex]]), 208.00F, 112.00F, 4);
							g.SetColor(30, 30, 30);
							g.DrawString(GameForm.CallBillFirePer(0, GameForm.BillIndex) + "%", 208.00F, 130.00F, 4);
							g.DrawImage(GameForm.imgMain, 112.00F, 147.00F, 0, 115, 94, 5);
							g.DrawImage(GameForm.imgMain, 206.00F, 147.00F, 0, 115, 1, 5);
							g.SetColor(248, 204, 183);
							g.FillRect(108.00F, 159.00F, 1.00F, 30.00F);
							// CallBillFirePer is called again for each use. The fill width is
							// value * 94 / 50, so 50 fills the 94-pixel track and 25 fills 47
							// pixels; zero or negative values draw no fill.
							if (GameForm.CallBillFirePer(0, GameForm.BillIndex) > 0)
							{
								g.DrawImage(GameForm.imgMain, 112.00F, 147.00F, 0, 120, GameForm.CallBillFirePer(0, GameForm.BillIndex) * 94 / 50, 5);
							}
							int kind = 0;
							// Three icons from row 16 of imgDataIcon are drawn 21 pixels apart.
							// For each icon SubKentikuKenkyu(0, BillIndex, kind) is called up to
							// three times, and a non-zero result is drawn beneath it at y 179.
							while (kind < 3)
							{
								g.DrawImage(GameForm.imgDataIcon, 44 + 21 * kind, 158.00F, 0 + 16 * kind, 16, 16, 16);
								if (GameForm.SubKentikuKenkyu(0, GameForm.BillIndex, kind) != 0)
								{
									// Values at or above 10 and values below it use
									// different DrawYen styles (0 and 2). A zero value draws no
									// number.
									if (GameForm.SubKentikuKenkyu(0, GameForm.BillIndex, kind) >= 10)
									{
										GameForm.DrawYen(g, 44 + 21 * kind, 179, GameForm.SubKentikuKenkyu(0, GameForm.BillIndex, kind), 0, 0);
									}
									else
									{
										GameForm.DrawYen(g, 44 + 21 * kind, 179, GameForm.SubKentikuKenkyu(0, GameForm.BillIndex, kind), 2, 0);
									}
								}
								kind += 1;
							}
							kind = 0;
							// Four icons from row 0 follow, 19 pixels apart. CallSeikakuPower of
							// each SubKentikuSeikaku value sets how many markers stack upward from
							// y 180 in 7-pixel steps: a positive power uses source y 66, a
							// negative one source y 76, and the count is the magnitude. The first
							// marker is 9 high and the rest 8, so a power of -2 draws two
							// source-76 markers at y 180 and 173.
							while (kind < 4)
							{
								g.DrawImage(GameForm.imgDataIcon, 114 + 19 * kind, 158.00F, 0 + 16 * kind, 0, 16, 16);
								int power = GameForm.CallSeikakuPower(GameForm.SubKentikuSeikaku(0, GameForm.BillIndex, kind));
								if (power >= 0)
								{
									int bar = 0;
									while (bar < power)
									{
										if (bar > 0)
										{
											g.DrawImage(GameForm.imgMain, 114 + 19 * kind + 10, 180 - bar * 7, 223, 66, 8, 8);
										}
										else
										{
											g.DrawImage(GameForm.imgMain, 114 + 19 * kind + 10, 180 - bar * 7, 223, 66, 8, 9);
										}
										bar += 1;
									}
								}
								else
								{
									int bar = 0;
									while (bar < -power)
									{
										if (bar > 0)
										{
											g.DrawImage(GameForm.imgMain, 114 + 19 * kind + 10, 180 - bar * 7, 223, 76, 8, 8);
										}
										else
										{
											g.DrawImage(GameForm.imgMain, 114 + 19 * kind + 10, 180 - bar * 7, 223, 76, 8, 9);
										}
										bar += 1;
									}
								}
								kind += 1;
							}
							g.DrawImage(GameForm.imgYorokobi, 25.00F, 161.00F, 155, 62, 14, 28);
							GameForm.DrawHuman(g, 193, 160, 0, GameForm.SeifukuKigae[0][0], 6);
							if (localValue == 0)
							{
								// Level 5 or higher shows the maximum-level message. Below that,
								// the remaining-users hint appears only when the first
								// KentikuLvUpRaikyaku entry of the kind is positive.
								if (GameForm.KentikuLevel[GameForm.BillKentiku[GameForm.BillIndex]] >= 5)
								{
									g.SetColor(60, 100, 200);
									g.DrawString(MyFormBase.LT("最高Lvに達しています"), 120.00F, 198.00F, 2);
								}
								else
								{
									g.SetColor(30, 30, 30);
									if (GameForm.KentikuLvUpRaikyaku[GameForm.BillKentiku[GameForm.BillIndex]][0] > 0)
									{
										// The remaining count is the threshold at index level - 1
										// minus the kind's KentikuRaikyaku. At level 2 with
										// thresholds {100, 300, ...} and 120 users, it prints 300
										// - 120 = 180.
										g.DrawString(MyFormBase.LT("次のLvまで利用者 あと <0>人", GameForm.KentikuLvUpRaikyaku[GameForm.BillKentiku[GameForm.BillIndex]][GameForm.KentikuLevel[GameForm.BillKentiku[GameForm.BillIndex]] - 1] - GameForm.KentikuRaikyaku[GameForm.BillKentiku[GameForm.BillIndex]]), 120.00F, 198.00F, 2);
									}
								}
							}
						}
					}
					else if ((GameForm.FormY == 1) && (GameForm.KentikuSeichoMax[GameForm.BillKentiku[GameForm.BillIndex]][0] > 0))
					{
						// Point 10 lists each plant with PlantEnabled of at least 2 in a grid of
						// five rows per column, with columns 96 pixels apart. Plant 7 lands at x
						// 32 + 96 = 128, y 94 + 19 * 2 = 132, and its price is drawn 74 pixels to
						// the right. The cell comes from the plant's own index, so plants that are
						// skipped leave gaps.
						if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] == 10)
						{
							g.SetColor(60, 100, 200);
							g.DrawString(MyFormBase.LT("収穫できる植物と金額"), 120.00F, 70.00F, 2);
							int plant = 0;
							while (plant < GameForm.PlantMax)
							{
								if (GameForm.PlantEnabled[plant] >= 2)
								{
									g.DrawImage(GameForm.imgBill[13], 32 + 96 * (plant / 5), 94 + 19 * (plant % 5), 16 * (GameForm.PlantGraph[plant] % 15), 37 + 16 * (GameForm.PlantGraph[plant] / 15), 16, 16);
									GameForm.DrawYen(g, 32 + 96 * (plant / 5) + 74, 94 + 19 * (plant % 5) + 4, GameForm.PlantNedan[plant], 1, 1);
								}
								plant += 1;
							}
							g.DrawString(MyFormBase.LT("今期の収穫高"), 28.00F, 198.00F);
							g.SetColor(30, 30, 30);
							g.DrawString(MyFormBase.LT("<0>回", GameForm.BillPlantTime[GameForm.BillIndex]), 118.00F, 198.00F);
							g.DrawString(MyFormBase.YEN(GameForm.BillPlantNedan[GameForm.BillIndex]), 212.00F, 198.00F, 4);
						}
						else if ((GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] >= 35) && (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] <= 39))
						{
							g.SetColor(60, 100, 200);
							g.DrawString(MyFormBase.LT("最近の収穫結果"), 32.00F, 70.00F);
							int graph = 0;
							if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] == 35)
							{
								graph = 23;
							}
							else if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] == 36)
							{
								graph = 20;
							}
							else if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] == 37)
							{
								graph = 26;
							}
							else if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] == 38)
							{
								graph = 24;
							}
							else if (GameForm.KentikuPoint[GameForm.BillKentiku[GameForm.BillIndex]] == 39)
							{
								graph = 18;
							}
							int slot = 0;
							// Only slots with a non-negative BillPlantKakoIndex draw a row, but
							// each slot keeps its own y position, so empty slots leave blank rows.
							// The price comes from BillPlantKakoNedan for the same slot.
							while (slot < 5)
							{
								if (GameForm.BillPlantKakoIndex[GameForm.BillIndex][slot] >= 0)
								{
									g.DrawImage(GameForm.imgBill[13], 32.00F, 94 + 19 * slot + 1 - 2 + 1, 16 * (graph % 15), 37 + 16 * (graph / 15), 16, 16);
									GameForm.DrawYen(g, 116, 94 + 19 * slot + 1 + 4, GameForm.BillPlantKakoNedan[GameForm.BillIndex][slot], 1, 1);
								}
								slot += 1;
							}
							g.DrawString(MyFormBase.LT("今期の収穫高"), 28.00F, 198.00F);
							g.SetColor(30, 30, 30);
							g.DrawString(MyFormBase.LT("<0>回", GameForm.BillPlantTime[GameForm.BillIndex]), 118.00F, 198.00F);
							g.DrawString(MyFormBase.YEN(GameForm.BillPlantNedan[GameForm.BillIndex]), 212.00F, 198.00F, 4);
							g.SetColor(60, 100, 200);
							g.DrawString(MyFormBase.LT("<0>で", GameForm.KentikuName[GameForm.BillKentiku[GameForm.BillIndex]]), 170.00F, 102.00F, 2);
							g.DrawString(MyFormBase.LT("収穫された"), 170.00F, 121.00F, 2);
							g.DrawString(MyFormBase.LT("歴代最高額"), 170.00F, 140.00F, 2);
							// The figure and the item drawn over it at an offset of (9, 6) share
							// humanX and humanY, so changing the pair moves both together.
							int humanX = 126;
							int humanY = 155;
							GameForm.DrawHuman(g, humanX, humanY, 0, GameForm.SeifukuKigae[0][0], 15);
							g.DrawImage(GameForm.imgBill[13], humanX + 9, humanY + 6, 16 * (graph % 15), 37 + 16 * (graph / 15), 16, 16);
							GameForm.DrawYen(g, 208, 167, GameForm.BillPlantMost[GameForm.BillIndex], 1, 1);
						}
					}
					else
					{
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LT("ｽﾎﾟｯﾄ名"), 28.00F, 70.00F);
						g.DrawString(MyFormBase.LT("ﾊﾟﾜｰｱｯﾌﾟ"), 102.00F, 70.00F);
						g.SetColor(30, 30, 30);
						int row = 0;
						while (row < 6)
						{
							if ((GameForm.FormY - 1) * 6 + row < GameForm.SenmonListMax)
							{
								g.DrawString(GameForm.SenmonName[GameForm.SenmonList[(GameForm.FormY - 1) * 6 + row]] + string.Empty, 28.00F, 106 + 16 * row - 12);
								int senmon = GameForm.SenmonList[(GameForm.FormY - 1) * 6 + row];
								// iconX advances only for icons that are actually drawn, by 30
								// pixels after a research value and 23 after a personality marker.
								// Each row therefore packs its non-zero effects rightward from x
								// 102 with no gaps.
								int iconX = 0;
								int kind = 0;
								while (kind < 3)
								{
									// A non-zero SenmonUpKenkyu value draws an icon with the value
									// beside it; a zero value takes no space.
									if (GameForm.SenmonUpKenkyu[senmon][kind] != 0)
									{
										g.DrawImage(GameForm.imgDataIcon, 102 + iconX, 106 + 16 * row - 15, 16 * kind, 16, 16, 16);
										GameForm.DrawYen(g, 129 + iconX, 106 + 16 * row + 6 - 15, GameForm.SenmonUpKenkyu[senmon][kind], 2, 1);
										iconX += 30;
									}
									kind += 1;
								}
								kind = 0;
								while (kind < 4)
								{
									// Personality effects follow the same sign rule as on the
									// building page: one marker per unit of magnitude, from source
									// y 66 when positive and y 76 when negative. A power of 0
									// draws nothing and takes no space. Here the marker height is
									// chosen by kind, 9 for kind 0 and 8 for the others.
									int power = GameForm.CallSeikakuPower(GameForm.SenmonUpSeikaku[senmon][kind]);
									if (power != 0)
									{
										g.DrawImage(GameForm.imgDataIcon, 102 + iconX, 106 + 16 * row - 15, 16 * kind, 0, 16, 16);
										if (power >= 0)
										{
											int bar = 0;
											while (bar < power)
											{
												if (kind > 0)
												{
													g.DrawImage(GameForm.imgMain, 102 + iconX + 10, 106 + 16 * row + 8 - bar * 7 - 15, 223, 66, 8, 8);
												}
												else
												{
													g.DrawImage(GameForm.imgMain, 102 + iconX + 10, 106 + 16 * row + 8 - bar * 7 - 15, 223, 66, 8, 9);
												}
												bar += 1;
											}
										}
										else
										{
											int bar = 0;
											while (bar < -power)
											{
												if (kind > 0)
												{
													g.DrawImage(GameForm.imgMain, 102 + iconX + 10, 106 + 16 * row + 8 - bar * 7 - 15, 223, 76, 8, 8);
												}
												else
												{
													g.DrawImage(GameForm.imgMain, 102 + iconX + 10, 106 + 16 * row + 8 - bar * 7 - 15, 223, 76, 8, 9);
												}
												bar += 1;
											}
										}
										iconX += 23;
									}
									kind += 1;
								}
							}
							row += 1;
						}
						// A positive SenmonListMax shows the count message at the bottom, and zero
						// shows the empty message near the top. Exactly one of the two appears on
						// each list page.
						if (GameForm.SenmonListMax > 0)
						{
							g.DrawString(MyFormBase.LT("上の <0>個のｽﾎﾟｯﾄに指定されてます", GameForm.SenmonListMax), 120.00F, 198.00F, 2);
						}
						if (GameForm.SenmonListMax == 0)
						{
							g.SetColor(70, 50, 90);
							g.DrawString(MyFormBase.LT("人気ｽﾎﾟｯﾄの指定はありません"), 120.00F, 94.00F, 2);
						}
					}
				}
			}
			// Mode 12 draws a list window. FormPageNow selects the title and columns, FormX
			// selects a sub-view on some pages, and FormY is the index in GameForm.List of the
			// first visible row.
			if (GameForm.ModeForm == 12)
			{
				int localValue = 0;
				// localValue is set only on page 0, the page whose title shows FormX + 1 out of 2
				// and the only one that gets the left and right arrows below. Pages 1 and 2 get no
				// window title from this code.
				if (GameForm.FormPageNow == 0)
				{
					localValue = 1;
					GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("生徒一覧") + " " + (GameForm.FormX + 1) + "/2");
				}
				else if (GameForm.FormPageNow == 3)
				{
					GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("校内の施設一覧"));
				}
				else if (GameForm.FormPageNow == 4)
				{
					GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("<0>一覧", GameForm.KentikuName[GameForm.KentikuIndex]));
				}
				else if (GameForm.FormPageNow == 5)
				{
					GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("教員一覧"));
				}
				else if (GameForm.FormPageNow == 6)
				{
					GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("友達情報"));
				}
				if (localValue == 1)
				{
					// The two arrows bob outward with KeyAnimeT, stepping every 4 ticks: the left
					// one moves from x 30 to 28 and the right one from 206 to 208, and then both
					// repeat.
					GameView.AddTouch(g, 1, 30 - GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 3, 16);
					GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 1, 18);
				}
				int localValue2 = 0;
				GameForm.DrawBox(g, 17, 85, 219, 195);
				g.SetColor(159, 189, 255);
				// The selection bar for visible row StatusY starts at y 106 + 16 * StatusY - 13,
				// so row 0 spans 93 to 107 and row 5 spans 173 to 187. Rows here are 16 pixels
				// apart, against 19 in the member list.
				g.FillRect(24.00F, 106 + 16 * GameForm.StatusY - 13, 189.00F, 14.00F);
				if (GameForm.FormPageNow == 0)
				{
					if (GameForm.FormX == 0)
					{
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LT("学年"), 146.00F, 70.00F, 4);
						g.DrawString(MyFormBase.LT("学力"), 179.00F, 70.00F, 4);
						g.DrawString(MyFormBase.LT("友達"), 212.00F, 70.00F, 4);
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LT("全校生徒"), 184.00F, 198.00F, 4);
						g.SetColor(30, 30, 30);
						g.DrawString(MyFormBase.LT("<0>人", GameForm.SchoolHumanMax[0]), 212.00F, 198.00F, 4);
					}
					else if (GameForm.FormX == 1)
					{
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LT("希望進路"), 48.00F, 70.00F);
						g.DrawString(MyFormBase.LT("予想合格率"), 114.00F, 70.00F);
						g.DrawString(MyFormBase.LT("卒業"), 212.00F, 70.00F, 4);
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LT("直接進路指導します"), 106.00F, 198.00F);
					}
					// FormY + StatusY is the absolute index of the selected entry. The bounds
					// check stops GameForm.List from being read past ListMax when the cursor sits
					// on an empty row.
					if (GameForm.FormY + GameForm.StatusY < GameForm.ListMax)
					{
						g.SetColor(30, 30, 30);
						g.DrawString(MyFormBase.LT("所属"), 28.00F, 198.00F);
						// The class is shown in red when any of three conditions holds: HumanClass
						// divisible by 10, HumanHome equal to -1, or a negative
						// HumanStatus.
						if ((GameForm.HumanClass[GameForm.List[GameForm.FormY + GameForm.StatusY]] % 10 == 0) || (GameForm.HumanHome[GameForm.List[GameForm.FormY + GameForm.StatusY]] == -1) || (GameForm.HumanStatus[GameForm.List[GameForm.FormY + GameForm.StatusY]] < 0))
						{
							g.SetColor(255, 30, 30);
						}
						else
						{
							g.SetColor(30, 30, 30);
						}
						g.DrawString(GameForm.JClass(GameForm.HumanClass[GameForm.List[GameForm.FormY + GameForm.StatusY]]), 58.00F, 198.00F);
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					if (GameForm.FormX == 0)
					{
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LT("合計"), 28.00F, 198.00F);
						g.DrawString(MyFormBase.LT("名前"), 52.00F, 70.00F);
						g.SetColor(30, 30, 30);
						g.DrawString(MyFormBase.LT("<0>種類", GameForm.ListMax), 94.00F, 198.00F, 4);
					}
				}
				else if (GameForm.FormPageNow == 2)
				{
					if (GameForm.FormX == 0)
					{
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LT("名前"), 52.00F, 70.00F);
						g.DrawString(MyFormBase.LT("合計"), 28.00F, 198.00F);
						g.SetColor(30, 30, 30);
						g.DrawString(MyFormBase.LT("<0>種類", GameForm.ListMax), 94.00F, 198.00F, 4);
					}
				}
				else if (GameForm.FormPageNow == 3)
				{
					if (GameForm.FormX == 0)
					{
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LT("名前"), 28.00F, 70.00F);
						g.DrawString(MyFormBase.LT("校内"), 134.00F, 70.00F, 4);
						g.DrawString(MyFormBase.LT("維持費合計"), 212.00F, 70.00F, 4);
						g.DrawString(MyFormBase.LT("合計"), 28.00F, 198.00F);
						int total = 0;
						int item = 0;
						while (item < GameForm.ListMax)
						{
							// The footer total adds, for each listed kind, its KentikuIzihi times
							// KaishaPListMax at its point. Two kinds with upkeep 100 and 50 and
							// counts 3 and 2 give a total of 400.
							total += GameForm.KentikuIzihi[GameForm.List[item]] * GameForm.KaishaPListMax[GameForm.KentikuPoint[GameForm.List[item]]];
							item += 1;
						}
						g.SetColor(30, 30, 30);
						g.DrawString(MyFormBase.YEN(total), 212.00F, 198.00F, 4);
						g.DrawString(MyFormBase.LT("<0>種類", GameForm.ListMax), 58.00F, 198.00F);
					}
				}
				else if (GameForm.FormPageNow == 4)
				{
					if (GameForm.FormX == 0)
					{
						localValue2 = 1;
						// localValue2 removes the monthly-user column for point 11 and for modes
						// 1, 5 and 6. The same flag is read again when each row is drawn.
						if ((GameForm.KentikuPoint[GameForm.KentikuIndex] == 11) || (GameForm.KentikuMode[GameForm.KentikuIndex] == 1) || (GameForm.KentikuMode[GameForm.KentikuIndex] == 5) || (GameForm.KentikuMode[GameForm.KentikuIndex] == 6))
						{
							localValue2 = 0;
						}
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LT("名前"), 28.00F, 70.00F);
						if (localValue2 == 1)
						{
							g.DrawString(MyFormBase.LT("今月利用者"), 208.00F, 70.00F, 4);
						}
						g.DrawString(MyFormBase.LT("決定キーで施設に移動します"), 120.00F, 198.00F, 2);
					}
				}
				else if (GameForm.FormPageNow == 5)
				{
					if (GameForm.FormY + GameForm.StatusY < GameForm.ListMax)
					{
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LT("決定キーで詳細が見れます"), 120.00F, 198.00F, 2);
					}
					g.SetColor(60, 100, 200);
					g.DrawString(MyFormBase.LT("名前"), 48.00F, 70.00F);
					g.DrawString(MyFormBase.LT("給料"), 200.00F, 70.00F, 4);
				}
				// This is the same sync as in mode 11. It runs before the rows because the row
				// touch tags below are built from scrollValue_.
				if ((GameForm.StatusY != this.select_ - this.scrollValue_) || (GameForm.FormY != this.scrollValue_))
				{
					this.scrollValue_ = GameForm.FormY;
					this.select_ = (GameForm.StatusY + this.scrollValue_);
				}
				for (int row = 0; row < 6; row++)
				{
					// Rows beyond ListMax get neither a touch region nor content, so a short list
					// leaves its lower rows blank and untouchable.
					if (GameForm.FormY + row < GameForm.ListMax)
					{
						// Each row's tag is 131072 ORed with scrollValue_ + row, the entry's
						// absolute index. Lists shorter than six use TouchOption.Create(4) instead
						// of the no-argument form, and both call Margin(20, 20, 0, 0).
						if (GameForm.ListMax < 6)
						{
							GameView.AddTouch(g, 11, 24, 106 + 16 * row - 13 - 1, 189, 16, 131072 | (this.scrollValue_ + row), TouchOption.Create(4).Margin(20, 20, 0, 0));
						}
						else
						{
							GameView.AddTouch(g, 11, 24, 106 + 16 * row - 13 - 1, 189, 16, 131072 | (this.scrollValue_ + row), TouchOption.Create().Margin(20, 20, 0, 0));
						}
						if (GameForm.FormPageNow == 0)
						{
							// The top of the clip, 94 + 16 * row - 5, works out to 89 + 16 * row,
							// which is the same y that DrawHuman is given. Only a 16 by 18 part of
							// the figure shows.
							g.SetClip(27.00F, 94 + 16 * row - 13 + 12 - 4, 16.00F, 18.00F);
							GameForm.DrawHuman(g, 27, 89 + 16 * row, GameForm.HumanFace[GameForm.List[GameForm.FormY + row]], GameForm.HumanBody(GameForm.List[GameForm.FormY + row]), 3, GameForm.HumanFireNow[GameForm.List[GameForm.FormY + row]]);
							g.ClearClip();
							if (GameForm.FormX == 0)
							{
								// Students with a negative HumanStatus get their name in red, one
								// of the three conditions that also turns the selected row's class
								// label red.
								if (GameForm.HumanStatus[GameForm.List[GameForm.FormY + row]] < 0)
								{
									g.SetColor(255, 30, 30);
								}
								else
								{
									g.SetColor(30, 30, 30);
								}
								g.DrawString(GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.List[GameForm.FormY + row]]], 48.00F, 106 + 16 * row - 12);
								// The grade badge is an 18 by 11 cell of imgMain picked by
								// HumanClass / 10, 11 pixels per step, so class 23 uses source y
								// 157 + 22 = 179.
								g.DrawImage(GameForm.imgMain, 124.00F, 106 + 16 * row - 12 + 1, 43, 157 + 11 * (GameForm.HumanClass[GameForm.List[GameForm.FormY + row]] / 10), 18, 11);
								int score = 0;
								int kamoku = 0;
								// The score column sums CallKamokuNow over kamoku 0 to 4. A total
								// of 300 or more passes 0 as the last DrawYen argument, and lower
								// totals pass 1.
								while (kamoku < 5)
								{
									score += GameForm.CallKamokuNow(GameForm.HumanZyumin[GameForm.List[GameForm.FormY + row]], kamoku);
									kamoku += 1;
								}
								if (score >= 300)
								{
									GameForm.DrawYen(g, 178, 106 + 16 * row - 10, score, 0, 1, 0);
								}
								else
								{
									GameForm.DrawYen(g, 178, 106 + 16 * row - 10, score, 0, 1, 1);
								}
								g.DrawString(MyFormBase.LT("<0>人", GameForm.HumanFriendMax[GameForm.List[GameForm.FormY + row]]), 212.00F, 106 + 16 * row - 12, 4);
							}
							else if (GameForm.FormX == 1)
							{
								g.SetColor(30, 30, 30);
								g.DrawString(GameForm.DreamName[GameForm.HumanDream[GameForm.List[GameForm.FormY + row]]] + string.Empty, 48.00F, 106 + 16 * row - 12);
								// A non-zero HumanGokakuDream shows the confirmed label and skips
								// both the rate and the count column. Otherwise a DreamPoint of 0
								// shows dashes instead of the rate bar.
								if (GameForm.HumanGokakuDream[GameForm.List[GameForm.FormY + row]] != 0)
								{
									g.SetColor(30, 30, 255);
									g.DrawString(MyFormBase.LT("確定済"), 144.00F, 106 + 16 * row - 12, 2);
								}
								else
								{
									if (GameForm.DreamPoint[GameForm.HumanDream[GameForm.List[GameForm.FormY + row]]] == 0)
									{
										g.DrawString(MyFormBase.LT("--") + " ", 162.00F, 106 + 16 * row - 12, 4);
									}
									else
									{
										// The rate bar is 33 pixels wide at 100 and filled to per
										// * 33 / 100, so 80 fills 26 pixels. A value of 80 or more
										// is drawn with style 0, a value under 30 is negated and
										// drawn with style 3, and anything between uses style 1.
										int per = GameForm.CallHuamnDreamPer(GameForm.List[GameForm.FormY + row], GameForm.HumanDream[GameForm.List[GameForm.FormY + row]], 0);
										g.DrawImage(GameForm.imgMain, 114.00F, 106 + 16 * row - 8, 0, 115, 33, 5);
										g.DrawImage(GameForm.imgMain, 147.00F, 106 + 16 * row - 8, 0, 115, 1, 5);
										g.DrawImage(GameForm.imgMain, 114.00F, 106 + 16 * row - 8, 0, 120, per * 33 / 100, 5);
										if (per >= 80)
										{
											GameForm.DrawYen(g, 174, 106 + 16 * row - 3 - 8, per, 0, 1, 0);
										}
										else if (per < 30)
										{
											GameForm.DrawYen(g, 174, 106 + 16 * row - 3 - 8, -per, 0, 1, 3);
										}
										else
										{
											GameForm.DrawYen(g, 174, 106 + 16 * row - 3 - 8, per, 0, 1, 1);
										}
									}
									// The DreamOB count for the student's HumanDream is drawn on
									// each undecided row, whether or not the rate bar was shown.
									g.DrawString(MyFormBase.LT("<0>人", GameForm.DreamOB[GameForm.HumanDream[GameForm.List[GameForm.FormY + row]]]), 212.00F, 106 + 16 * row - 12, 4);
								}
							}
						}
						else
						{
							// Pages 1 and 2 draw no row content here, although their rows still
							// got touch regions above.
							if (GameForm.FormPageNow == 1)
							{
								continue;
							}
							if (GameForm.FormPageNow == 2)
							{
								continue;
							}
							if (GameForm.FormPageNow == 3)
							{
								g.SetColor(30, 30, 30);
								g.DrawString(GameForm.KentikuName[GameForm.List[GameForm.FormY + row]], 28.00F, 106 + 16 * row - 12);
								int total = 0;
								int item = 0;
								// The loop adds the kind's upkeep KaishaPListMax times, the same
								// product the footer uses. The footer total is therefore the sum
								// of these row amounts over all ListMax entries, not only the six
								// visible ones.
								while (item < GameForm.KaishaPListMax[GameForm.KentikuPoint[GameForm.List[GameForm.FormY + row]]])
								{
									total += GameForm.KentikuIzihi[GameForm.List[GameForm.FormY + row]];
									item += 1;
								}
								g.DrawString(MyFormBase.YEN(total), 212.00F, 106 + 16 * row - 12, 4);
								// The count column reads KentikuPointMax for the point, which is a
								// different array from the KaishaPListMax used for the amount.
								g.DrawString(MyFormBase.LT("<0>個", GameForm.KentikuPointMax[GameForm.KentikuPoint[GameForm.List[GameForm.FormY + row]]]), 134.00F, 106 + 16 * row - 12, 4);
							}
							else if (GameForm.FormPageNow == 4)
							{
								g.SetColor(30, 30, 30);
								g.DrawString(GameForm.BillName[GameForm.List[GameForm.FormY + row]], 28.00F, 106 + 16 * row - 12);
								if (localValue2 == 1)
								{
									g.SetColor(30, 30, 30);
									g.DrawString(MyFormBase.LT("<0>人", GameForm.BillRaikyaku[GameForm.List[GameForm.FormY + row]]), 208.00F, 106 + 16 * row - 12, 4);
								}
							}
							else if (GameForm.FormPageNow == 5)
							{
								g.SetClip(27.00F, 94 + 16 * row - 13 + 12 - 2, 16.00F, 16.00F);
								// Page 5 uses a 16 by 16 clip at y 91 + 16 * row and calls the
								// DrawHuman overload without the last argument.
								GameForm.DrawHuman(g, 27, 94 + 16 * row - 13 + 12 - 2, GameForm.HumanFace[GameForm.List[GameForm.FormY + row]], GameForm.HumanBody(GameForm.List[GameForm.FormY + row]), 3);
								g.ClearClip();
								g.DrawImage(GameForm.imgMain, 120.00F, 94 + 16 * row - 10 + 12, 73, 84, 12, 10);
								// The number after the icon is the first ZyuminSeikakuLevel entry
								// of the person, and the salary column reads ZyuminKyuyo for the
								// same person.
								GameForm.DrawYen(g, 134, 94 + 16 * row - 10 + 12, GameForm.ZyuminSeikakuLevel[GameForm.HumanZyumin[GameForm.List[GameForm.FormY + row]]][0], 0, 0, 0);
								g.SetColor(30, 30, 30);
								g.DrawString(GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.List[GameForm.FormY + row]]], 47.00F, 106 + 16 * row - 12);
								g.DrawString(MyFormBase.YEN(GameForm.ZyuminKyuyo[GameForm.HumanZyumin[GameForm.List[GameForm.FormY + row]]]), 212.00F, 106 + 16 * row - 12, 4);
							}
						}
					}
				}
				// The scroll region is added once, after the rows. Its option entries are ListMax,
				// 6 and 131072, and 131072 is the same value ORed into the row tags.
				GameView.AddTouch(g, 12, 219, 86, 3, 107, 262144, TouchOption.Create(new int[] { GameForm.ListMax, 6, 131072 }));
			}
		}
	}
}
