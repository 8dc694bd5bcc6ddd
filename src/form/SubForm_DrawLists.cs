/*
 * Draws one of three SubForm screens, chosen by GameForm.ModeForm: a three-entry menu (8), a
 * settings window with four adjustable rows (9), or a detail window for the entry of
 * GameForm.SeitoList at GameForm.StatusX (10). Each call both paints and registers touch regions
 * through surface.GameView.AddTouch, so what is drawn and where it can be touched are rebuilt
 * together every frame. The code reads and writes state shared with GameForm (HumanIndex,
 * ZyuminIndex, FriendList, FormTime2) and with this form (select_, scrollValue_, errorFunc_). Mode
 * 10 branches first on FormPageNow, then on FormX for the window title and action button and on
 * FormY for the body page.
 */
using java.lang;
using bririlin.common.cfg;
using bririlin.unity.surface;
using bririlin.unity.ui;

namespace form
{
	public partial class SubForm : MyFormBase, JRunnable
	{
		/// <summary>
		/// The three mode checks are separate ifs rather than else-ifs, but nothing inside them
		/// changes GameForm.ModeForm, so at most one branch runs per call; any other ModeForm value
		/// draws nothing.
		/// </summary>
		private void _draw1_1(Graphics g)
		{
			Font font = g.GetFont(null);
			if (GameForm.ModeForm == 8)
			{
				string[] magText = new string[]
				{
					LT("\u751f\u5f92\u4e00\u89a7"),
					LT("\u6559\u54e1\u4e00\u89a7"),
					LT("\u65bd\u8a2d\u4e00\u89a7")
				};
				// The three labels are laid out from TSubMenuX/TSubMenuY, and GameForm.StatusY is
				// handed through as the last argument, so the menu follows the caller's cursor
				// state rather than select_.
				DrawMenu(g, magText, TSubMenuX, TSubMenuY, GameForm.StatusY);
			}
			if (GameForm.ModeForm == 9)
			{
				// errorFunc_ is overwritten at checkpoints through this branch (20900, 20902,
				// 20999). Its value after a call therefore shows the last checkpoint reached.
				errorFunc_ = 20900;
				GameForm.DrawWindow(g, 210, 169, 0, LT("\u8a2d\u5b9a\u5909\u66f4"));
				GameForm.DrawBox(g, 21, 62, 219, 164);
				errorFunc_ = 20902;
				// The box edges come from this fixed array, read through the
				// MyFormBase.WNDRET_BOX_* indexes. Changing the window or box drawn above means
				// editing these numbers to match.
				int[] pointArr = new int[] { 43, 225, 213, 15, 200, 200, 63, 221, 164, 19 };
				// Layout per row: the label starts 10 px inside the box's left edge, values start
				// 65 px to the right of the label, and the value area ends 15 px inside the right
				// edge.
				int labelX = pointArr[MyFormBase.WNDRET_BOX_LEFT] + 10;
				int lineY = pointArr[MyFormBase.WNDRET_BOX_TOP] + 10;
				int valueLeft = labelX + 65;
				int valueRight = pointArr[MyFormBase.WNDRET_BOX_RIGHT] - 15;
				// Four rows are drawn, each 24 px below the previous (see the lineY step at the
				// bottom of the loop).
				for (int i = 0; i < 4; i++)
				{
					// Width of the cursor bar behind the label: 0x24 (36 px) by default, 0x36 (54
					// px) for the BGM and SE rows, and 0x30 (48 px) for the currency and
					// orientation rows. It applies only when Jp() is true; otherwise a fixed 56 px
					// bar is used.
					int highlightWidth = 0x24;
					if (i == CONFIG_BGM || i == CONFIG_SE)
					{
						highlightWidth = 0x36;
					}
					else if (i == CONFIG_CURRENCY || i == CONFIG_ORIENTATION)
					{
						highlightWidth = 0x30;
					}
					// The bar is filled before the label is drawn so that the text stays on top of
					// it.
					if (select_ == i)
					{
						g.SetColor(159, 189, 255);
						if (Jp())
						{
							g.FillRect(labelX - 1, lineY - 1, highlightWidth + 2, 14f);
						}
						else
						{
							g.FillRect(labelX - 1, lineY - 1, 56f, 14f);
						}
					}
					// touchSplitX separates the label's touch area from the value's. The label
					// area starts at x -120 with width 120 + touchSplitX, so its right edge lands
					// exactly on touchSplitX. Each row's tag is 0x20000 OR'd with the row index.
					int touchSplitX = labelX + 30;
					surface.GameView.AddTouch(g, 6, -120, lineY - 6, 120 + touchSplitX, 24, 0x20000 | i);
					g.SetColor(30, 30, 30);
					g.DrawString(CONFIG_NAMES[i], labelX, lineY);
					// The stored value is read from the touch state keyed by CONFIG_VALUES[i],
					// with 0 as the second argument.
					int currentValue = GetTouchValue(CONFIG_VALUES[i], 0);
					// For reversed rows, (v + 1) % 2 swaps 0 and 1 (0→1, 1→0). Any larger value
					// becomes its parity flipped, e.g. 2→1.
					if (CONFIG_VALUE_REVERSE[i])
					{
						currentValue = (currentValue + 1) % 2;
					}
					// Volume rows get a number plus three touch areas instead of option labels: a
					// left step zone, a right step zone, and a drag track between them.
					if (i == CONFIG_BGM || i == CONFIG_SE)
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString(currentValue, valueLeft - 12, lineY, 4);
						surface.GameView.AddTouch(g, 21, touchSplitX, lineY - 6, valueLeft + 20 - touchSplitX, 24, 0x20000 | i, TouchOption.Create().ExtendValues(0x10010));
						// The right step zone starts 20 px before valueRight and is 240 px wide,
						// so it runs past the visible window edge.
						surface.GameView.AddTouch(g, 20, valueRight - 20, lineY - 6, 240, 24, 0x20000 | i, TouchOption.Create().ExtendValues(0x10012));
						// The drag track runs from valueLeft + 25 to valueRight - 25, a width of
						// valueRight - valueLeft - 50. Its origin adds
						// g.GetOriginX()/GetOriginY(), which moves the track from the translated
						// drawing coordinates into untranslated ones. The row tag travels as an
						// extended value.
						surface.GameView.AddTouch(g, 19, valueLeft + 25, lineY - 6, valueRight - valueLeft - 25 - 25, 24, CONFIG_VALUES[i], TouchOption.Drag(g.GetOriginX() + valueLeft + 25, g.GetOriginY(), valueRight - valueLeft - 25 - 25, 0, 6, 0).Flag(4).ExtendValues(0x20000 | i));
					}
					else
					{
						for (int j = 0; j < CONFIG_VALUE_NAMES[i].Length; j++)
						{
							// optionArea[0] and optionArea[1] are used as the left and right edges
							// of option slot j. The label is centred on their midpoint below.
							int[] optionArea = apdat_.GetEvenlyDivisionArea(valueLeft, valueRight, 2, j, 2);
							bool condition = false;
							// Orientation is highlighted by sentinel rather than by index: a
							// stored -1 lights option 0, and any other stored value lights option
							// 1.
							if (i == CONFIG_ORIENTATION)
							{
								if (j == 0 && currentValue == -1)
								{
									condition = true;
								}
								if (j == 1 && currentValue != -1)
								{
									condition = true;
								}
							}
							else if (currentValue == j)
							{
								condition = true;
							}
							if (condition)
							{
								g.SetColor(159, 189, 255);
								// The 54 px highlight is centred on the slot: it starts at mid -
								// 27 and ends at mid + 27.
								g.FillRect(optionArea[0] + (optionArea[1] - optionArea[0]) / 2 - 26 - 1, lineY - 1, 54f, 14f);
							}
							g.SetColor(30, 30, 30);
							// Option 0 of the speed row is greyed while apdat_.sysSave_.ints[11]
							// is 0. The same condition below forces its touch value to 0.
							if (i == CONFIG_SPEED && j == 0 && apdat_.sysSave_.ints[11] == 0)
							{
								g.SetColor(128, 128, 128);
							}
							// In the trial build, option 0 of the orientation row is greyed. Its
							// touch value is also replaced below, so choosing it never stores -1.
							if (i == CONFIG_ORIENTATION && Config.TRIAL_VERSION && j == 0)
							{
								g.SetColor(128, 128, 128);
							}
							g.DrawString(CONFIG_VALUE_NAMES[i][j], optionArea[0] + (optionArea[1] - optionArea[0]) / 2, lineY, 2);
							int optionValue;
							if (i == CONFIG_ORIENTATION)
							{
								if (j == 0)
								{
									optionValue = -1;
								}
								else
								{
									// Option 1 does not store a constant. Touching it stores
									// whatever app_.GetOrientation() returns at draw time.
									optionValue = app_.GetOrientation();
								}
								if (i == CONFIG_ORIENTATION && j == 0 && Config.TRIAL_VERSION)
								{
									optionValue = app_.GetOrientation();
								}
							}
							else
							{
								optionValue = j;
								if (CONFIG_VALUE_REVERSE[i])
								{
									optionValue = (optionValue + 1) % 2;
								}
								// This runs after the reverse flip, so on a reversed speed row,
								// option 0 still yields 0 instead of the flipped 1.
								if (i == CONFIG_SPEED && j == 0 && apdat_.sysSave_.ints[11] == 0)
								{
									optionValue = 0;
								}
							}
							// The first option's touch area starts at touchSplitX and reaches 2 px
							// past its slot's right edge. Later options start 2 px before their
							// slot and extend 240 px to the right. Each area's touch value
							// combines CONFIG_VALUES[i] with optionValue through Tv.
							if (j == 0)
							{
								surface.GameView.AddTouch(g, 6, touchSplitX, lineY - 6, optionArea[1] + 2 - touchSplitX, 24, Tv(CONFIG_VALUES[i], optionValue), TouchOption.Create().ExtendValues(0x20000 | i));
							}
							else
							{
								surface.GameView.AddTouch(g, 6, optionArea[0] - 2, lineY - 6, 240, 24, Tv(CONFIG_VALUES[i], optionValue), TouchOption.Create().ExtendValues(0x20000 | i));
							}
						}
						// The arrows on both sides of the value area bob outward. loopCounter_ %
						// 20 / 5 cycles through 0–3, e.g. a counter of 37 gives 17 / 5 = 3, moving
						// the left arrow 3 px left and the right arrow 3 px right.
						apdat_.resCom_.DrawSeb(g, valueLeft - 7 - loopCounter_ % 20 / 5, lineY + 4, 0, 3);
						apdat_.resCom_.DrawSeb(g, valueRight + loopCounter_ % 20 / 5, lineY + 4, 0, 1);
					}
					lineY += 24;
				}
				// The footer gives two hint lines, 18 px apart, for whichever row select_ points
				// at. CONFIG_QUALITY and CONFIG_SPEED are matched here as well as the looped rows.
				lineY = GetBoxFooterY(pointArr[MyFormBase.WNDRET_BOX_BOTTOM]);
				if (select_ == CONFIG_QUALITY)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					g.DrawString(LT("\u901f\u5ea6\u512a\u5148\u306b\u3059\u308b\u3068\u4e00\u90e8\u306e\u6f14\u51fa\u3084"), pointArr[MyFormBase.WNDRET_BOX_LEFT] + 15, lineY, 17);
					g.DrawString(LT("\u8868\u793a\u304c\u524a\u9664\u3055\u308c\u307e\u3059"), pointArr[MyFormBase.WNDRET_BOX_LEFT] + 15, lineY + 18, 17);
				}
				else if (select_ == CONFIG_SPEED)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					g.DrawString(LT("\u30b2\u30fc\u30e0\u306e\u52d5\u4f5c\u901f\u5ea6\u3092\u5909\u66f4\u3057\u307e\u3059"), pointArr[MyFormBase.WNDRET_BOX_LEFT] + 15, lineY, 17);
					g.SetColor(Graphics.GetColorOfRGB(200, 0, 0));
					g.DrawString(LT("\uff79\uff9e\uff70\uff91\u3092\uff78\uff98\uff71\u3059\u308b\u3068\u5909\u66f4\u3067\u304d\u307e\u3059"), pointArr[MyFormBase.WNDRET_BOX_LEFT] + 15, lineY + 18);
				}
				else if (select_ == CONFIG_BGM || select_ == CONFIG_SE)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					g.DrawString(LT("\u30b2\u30fc\u30e0\u4e2d\u306e\u30dc\u30ea\u30e5\u30fc\u30e0\u3092"), pointArr[MyFormBase.WNDRET_BOX_LEFT] + 15, lineY, 17);
					g.DrawString(LT("\u8a2d\u5b9a\u3057\u307e\u3059"), pointArr[MyFormBase.WNDRET_BOX_LEFT] + 15, lineY + 18, 17);
				}
				else if (select_ == CONFIG_CURRENCY)
				{
					g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
					g.DrawString(LT("\u304a\u91d1\u306e\u8868\u8a18\u3092\u5909\u66f4\u3067\u304d\u307e\u3059"), pointArr[MyFormBase.WNDRET_BOX_LEFT] + 15, lineY, 17);
					g.DrawString(LT("\\100 = $1\u3068\u3044\u3046\u30ec\u30fc\u30c8\u3067\u3059"), pointArr[MyFormBase.WNDRET_BOX_LEFT] + 15, lineY + 18, 17);
				}
				else if (select_ == CONFIG_ORIENTATION)
				{
					// In the trial build, the orientation hint is replaced by red text.
					if (Config.TRIAL_VERSION)
					{
						g.SetColor(Graphics.GetColorOfRGB(255, 30, 30));
						g.DrawString(LT("\u6a2a\u753b\u9762\u30e2\u30fc\u30c9\u306f"), pointArr[MyFormBase.WNDRET_BOX_LEFT] + 15, lineY, 17);
						g.DrawString(LT("\u6b63\u5f0f\u7248\u3067\u3054\u5229\u7528\u9802\u3051\u307e\u3059!!"), pointArr[MyFormBase.WNDRET_BOX_LEFT] + 15, lineY + 18, 17);
					}
					else
					{
						g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
						g.DrawString(LT("\u672c\u4f53\u306e\u5411\u304d\u306b\u5408\u308f\u305b\u3066"), pointArr[MyFormBase.WNDRET_BOX_LEFT] + 15, lineY, 17);
						g.DrawString(LT("\u753b\u9762\u3092\u56de\u8ee2\u3059\u308b\u304b\u8a2d\u5b9a\u3057\u307e\u3059"), pointArr[MyFormBase.WNDRET_BOX_LEFT] + 15, lineY + 18, 17);
					}
				}
				errorFunc_ = 20999;
			}
			if (GameForm.ModeForm == 10)
			{
				// These shared indexes are recomputed on every draw from the list position in
				// StatusX. ZyuminIndex is always HumanZyumin[HumanIndex], and any code reading
				// them afterwards sees these values.
				GameForm.HumanIndex = GameForm.SeitoList[GameForm.StatusX];
				GameForm.ZyuminIndex = GameForm.HumanZyumin[GameForm.HumanIndex];
				if (GameForm.FormPageNow == 0)
				{
					// The friend list is rebuilt every frame. It scans all HumanMax entries, skips
					// the person themselves, and keeps enabled ones with positive friendship.
					// Example: HumanIndex 2, with HumanFriend[2][0] = 3 and HumanFriend[2][4] = 1,
					// both enabled, gives FriendList = [0, 4] and FriendListMax = 2.
					GameForm.FriendListMax = 0;
					for (int j = 0; j < GameForm.HumanMax; j++)
					{
						if (GameForm.HumanIndex != j)
						{
							if (GameForm.HumanEnabled[j] > 0)
							{
								if (GameForm.HumanFriend[GameForm.HumanIndex][j] > 0)
								{
									GameForm.FriendList[GameForm.FriendListMax++] = j;
								}
							}
						}
					}
					// This keeps the invariant scrollValue_ == FormY and select_ == StatusY +
					// FormY. Example: StatusY 1 and FormY 3 give scrollValue_ 3 and select_ 4.
					if (GameForm.StatusY != select_ - scrollValue_ || GameForm.FormY != scrollValue_)
					{
						scrollValue_ = GameForm.FormY;
						select_ = GameForm.StatusY + scrollValue_;
					}
					if (GameForm.FormX == 0)
					{
						if (GameForm.SeitoListMax >= 2)
						{
							// With two or more entries, the title gets " n/total" and two animated
							// arrow touch areas. KeyAnimeT / 4 % 3 moves each arrow outward by 0–2
							// px.
							GameForm.DrawWindow(g, 220, 170, 11, LT("\u751f\u5f92\u306e\u60c5\u5831") + " " + (GameForm.StatusX + 1) + "/" + GameForm.SeitoListMax);
							surface.GameView.AddTouch(g, 1, 24 - GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 3, 16);
							surface.GameView.AddTouch(g, 1, 212 + GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 1, 18);
						}
						else
						{
							GameForm.DrawWindow(g, 220, 170, 11, LT("\u751f\u5f92\u306e\u60c5\u5831"));
						}
						// The first option value follows the page layout below: FormY 0 and 1 are
						// fixed pages, and each FormY ≥ 2 lists 6 friends. C# integer division
						// truncates toward zero, so 0 friends gives (−1)/6 = 0 → 3, 6 friends
						// gives 3, and 7 friends gives 6/6 = 1 → 4.
						surface.GameView.AddTouch(g, 12, 219, 86, 3, 107, 0x40000, TouchOption.Create(new int[]
						{
							2 + (GameForm.FriendListMax - 1) / 6 + 1,
							1,
							0x20000
						}));
					}
					else if (GameForm.FormX == 1)
					{
						GameForm.DrawWindow(g, 220, 170, 11, LT("\u8ee2\u6821\u751f\u306e\u60c5\u5831"));
						// This variant has no friend pages. The scroll bar and the touch area are
						// both set up for a single page.
						GameForm.DrawScrollBarY(g, 219, 86, 107, 1, 0, 1);
						surface.GameView.AddTouch(g, 12, 219, 86, 3, 107, 0x40000, TouchOption.Create(new int[]
						{
							1,
							1,
							0x20000
						}));
						surface.GameView.AddTouch(2);
					}
					else if (GameForm.FormX == 2)
					{
						if (GameForm.SeitoListMax >= 2)
						{
							GameForm.DrawWindow(g, 220, 170, 11, LT("\u59c9\u5987\u6821\u306b\u7559\u5b66") + " " + (GameForm.StatusX + 1) + "/" + GameForm.SeitoListMax);
							// This variant also draws the two arrow images itself, at x 30 and
							// 206, instead of the 24/212 positions the other titles use.
							g.DrawImage(GameForm.imgMain, 30 - GameForm.KeyAnimeT / 4 % 3, 50f, 20, 0, 4, 8);
							g.DrawImage(GameForm.imgMain, 206 + GameForm.KeyAnimeT / 4 % 3, 50f, 16, 0, 4, 8);
							surface.GameView.AddTouch(g, 1, 30 - GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 3, 16);
							surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 1, 18);
						}
						else
						{
							GameForm.DrawWindow(g, 220, 170, 11, LT("\u59c9\u5987\u6821\u306b\u7559\u5b66"));
						}
						surface.GameView.AddTouch(g, 12, 219, 86, 3, 107, 0x40000, TouchOption.Create(new int[]
						{
							2 + (GameForm.FriendListMax - 1) / 6 + 1,
							1,
							0x20000
						}));
					}
					else if (GameForm.FormX == 3)
					{
						if (GameForm.SeitoListMax >= 2)
						{
							// string.Concat joins the formatted title with the counter, because LT
							// here takes the name as an argument.
							GameForm.DrawWindow(g, 220, 170, 11, string.Concat(new object[]
							{
								LT("<0>\u59d4\u54e1\u9577", GameForm.ZyugyoName[GameForm.ZyugyoIndex]),
								" ",
								GameForm.StatusX + 1,
								"/",
								GameForm.SeitoListMax
							}));
							surface.GameView.AddTouch(g, 1, 24 - GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 3, 16);
							surface.GameView.AddTouch(g, 1, 212 + GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 1, 18);
						}
						else
						{
							GameForm.DrawWindow(g, 220, 170, 11, LT("<0>\u59d4\u54e1\u9577", GameForm.ZyugyoName[GameForm.ZyugyoIndex]));
						}
						surface.GameView.AddTouch(g, 12, 219, 86, 3, 107, 0x40000, TouchOption.Create(new int[]
						{
							2 + (GameForm.FriendListMax - 1) / 6 + 1,
							1,
							0x20000
						}));
					}
					else if (GameForm.FormX == 4)
					{
						if (GameForm.SeitoListMax >= 2)
						{
							GameForm.DrawWindow(g, 220, 170, 11, LT("\u8ab2\u984c\u306b\u6311\u6226") + " " + (GameForm.StatusX + 1) + "/" + GameForm.SeitoListMax);
							surface.GameView.AddTouch(g, 1, 24 - GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 3, 16);
							surface.GameView.AddTouch(g, 1, 212 + GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 1, 18);
						}
						else
						{
							GameForm.DrawWindow(g, 220, 170, 11, LT("\u8ab2\u984c\u306b\u6311\u6226"));
						}
						surface.GameView.AddTouch(g, 12, 219, 86, 3, 107, 0x40000, TouchOption.Create(new int[]
						{
							2 + (GameForm.FriendListMax - 1) / 6 + 1,
							1,
							0x20000
						}));
					}
					GameForm.DrawBox(g, 17, 85, 219, 195);
					// bubbleId stays 0 unless the FormX 4 block below picks one. It is consumed by
					// the speech bubble on page FormY 0.
					int bubbleId = 0;
					// The name and class header appears only on the two fixed pages. Friend pages
					// draw their own header.
					if (GameForm.FormY <= 1)
					{
						g.SetColor(60, 100, 200);
						g.DrawString(GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.ZyuminIndex]), 28f, 70f);
						// A class ending in digit 0 takes the red branch, with class / 10 + 1
						// passed in. Example: class 20 passes 3.
						if (GameForm.HumanClass[GameForm.HumanIndex] % 10 == 0)
						{
							g.SetColor(255, 30, 30);
							g.DrawString(LT("<0>\u5e74 \u7121\u6240\u5c5e", (long)(GameForm.HumanClass[GameForm.HumanIndex] / 10 + 1)), 212f, 70f, 4);
						}
						else
						{
							// A negative HumanHome draws the class name in red instead of dark
							// grey.
							if (GameForm.HumanHome[GameForm.HumanIndex] >= 0)
							{
								g.SetColor(30, 30, 30);
							}
							else
							{
								g.SetColor(255, 30, 30);
							}
							g.DrawString(GameForm.JClass(GameForm.HumanClass[GameForm.HumanIndex]), 182f, 70f, 2);
						}
						if (GameForm.FormX == 4)
						{
							g.SetColor(30, 30, 30);
							g.DrawString(LT("\u4e88\u60f3\u6210\u529f\u7387"), 34f, 198f);
							// The predicted percentage picks both a bubble and a colour style: 80
							// or more gives bubble 49, 20 or less gives bubble 106, and anything
							// between gives bubble 32. The bar fills percent * 61 / 100 px, so 50
							// % fills 30 px.
							int successPercent = GameForm.CallHuamnKadaiPer(GameForm.HumanIndex, GameForm.KadaiIndex);
							if (successPercent >= 80)
							{
								bubbleId = 49;
							}
							else if (successPercent <= 20)
							{
								bubbleId = 106;
							}
							else
							{
								bubbleId = 32;
							}
							// The empty bar is 61 px wide, an end cap is drawn at 106 + 61 = 167,
							// and then the fill is laid over it.
							g.DrawImage(GameForm.imgMain, 106f, 203f, 0, 0x73, 61, 5);
							g.DrawImage(GameForm.imgMain, 167f, 203f, 0, 0x73, 1, 5);
							g.DrawImage(GameForm.imgMain, 106f, 203f, 0, 0x78, successPercent * 61 / 100, 5);
							if (successPercent >= 80)
							{
								GameForm.DrawYen(g, 194, 200, successPercent, 0, 1, 0);
								g.DrawImage(GameForm.imgMain, 195f, 201f, 213, 0x71, 9, 9);
							}
							else if (successPercent <= 20)
							{
								// At the low end, the percentage is passed to DrawYen negated, the
								// same pattern the dream bar uses below.
								GameForm.DrawYen(g, 194, 200, -successPercent, 0, 1, 0);
								g.DrawImage(GameForm.imgMain, 195f, 201f, 222, 0x71, 9, 9);
							}
							else
							{
								GameForm.DrawYen(g, 194, 200, successPercent, 0, 1, 1);
								g.DrawImage(GameForm.imgMain, 195f, 201f, 231, 0x71, 9, 9);
							}
						}
					}
					g.SetColor(30, 30, 30);
					if (GameForm.FormY == 0)
					{
						// EventGChange must run first, since it sets what imgEvent[1] holds. The
						// picture is bottom-aligned at y 150 and centred on x 64, and the clip
						// 0..240 × 93..240 hides anything above y 93.
						GameForm.EventGChange(1, GameForm.DreamHomeGraph[GameForm.ZyuminZikkaDream[GameForm.ZyuminIndex]]);
						g.SetClip(0f, 93f, 240f, 147f);
						g.DrawImage(GameForm.imgEvent[1], 64 - GameForm.imgEvent[1].GetWidth() / 2, 150 - GameForm.imgEvent[1].GetHeight(), 0, 0, GameForm.imgEvent[1].GetWidth(), GameForm.imgEvent[1].GetHeight());
						g.ClearClip();
						// FormTime2 counts 0..80 and wraps, and walkTime caps at 20. The figure
						// therefore walks from (56, 122) to (46, 127) over the first 20 frames,
						// then stands until the wrap. Page FormPageNow 1 shares this counter.
						GameForm.FormTime2++;
						if (GameForm.FormTime2 > 80)
						{
							GameForm.FormTime2 = 0;
						}
						int walkTime = GameForm.FormTime2;
						if (walkTime > 20)
						{
							walkTime = 20;
						}
						// The body frame is 6 plus a WalkAnime entry chosen by KeyAnimeT / 6 % 4,
						// cycling four frames that each last six ticks.
						GameForm.DrawHuman(g, 56 - walkTime / 2, 122 + walkTime / 4, GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex), 6 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4], GameForm.HumanFireNow[GameForm.HumanIndex]);
						if (GameForm.FormX == 1)
						{
							GameForm.DrawFuki(g, 56 - walkTime / 2 + 8, 122 + walkTime / 4 - 20, 13, false);
						}
						// Four trait rows, 16 px apart. Both the bar's outline and its fill scale
						// by 28/50: a maximum of 50 gives a 28 px frame, and a current value of 25
						// fills 14 px.
						for (int j = 0; j < 4; j++)
						{
							g.SetColor(60, 100, 200);
							g.DrawString(LT(GameForm.SeikakuName[j]), 132f, 106 + 16 * j - 12);
							g.DrawImage(GameForm.imgMain, 159f, 96 + 16 * j, 73, 84, 12, 10);
							GameForm.DrawYen(g, 172, 96 + 16 * j, GameForm.ZyuminSeikakuLevel[GameForm.ZyuminIndex][j], 0, 0, 1);
							g.DrawImage(GameForm.imgMain, 183f, 100 + 16 * j, 0, 0x73, GameForm.CallSeikakuMax(GameForm.ZyuminIndex, j) * 28 / 50, 5);
							g.DrawImage(GameForm.imgMain, 183 + GameForm.CallSeikakuMax(GameForm.ZyuminIndex, j) * 28 / 50, 100 + 16 * j, 0, 0x73, 1, 5);
							g.DrawImage(GameForm.imgMain, 183f, 100 + 16 * j, 0, 0x78, GameForm.ZyuminSeikakuNow[GameForm.ZyuminIndex][j] * 28 / 50, 5);
							g.DrawImage(GameForm.imgDataIcon, 112f, 106 + 16 * j - 14, 0 + 16 * j, 0, 16, 16);
						}
						// The five subject scores are summed, and the bar width is total * 38 /
						// 500. A total of 500 fills 38 px, and 250 fills 19 px.
						int subjectTotal = 0;
						for (int j = 0; j < 5; j++)
						{
							subjectTotal += GameForm.CallKamokuNow(GameForm.ZyuminIndex, j);
						}
						g.SetColor(60, 100, 200);
						g.DrawString(LT("5\u79d1\u76ee\u6210\u7e3e"), 32f, 161f);
						GameForm.DrawYen(g, 26, 177, subjectTotal, 0, 0, 1);
						int barWidth = 0;
						barWidth = subjectTotal * 38 / 500;
						g.DrawImage(GameForm.imgMain, 61f, 185f, 0x83, 0x71, 1, 2);
						g.DrawImage(GameForm.imgMain, 69f, 184f, 0x83, 0x70, 1, 3);
						g.DrawImage(GameForm.imgMain, 76f, 183f, 0x83, 0x6f, 1, 4);
						g.DrawImage(GameForm.imgMain, 84f, 182f, 0x83, 0x6e, 1, 5);
						g.DrawImage(GameForm.imgMain, 92f, 181f, 0x83, 0x6d, 1, 6);
						g.DrawImage(GameForm.imgMain, 54f, 186f, 0x83, 0x72, 38, 1);
						// The fill and its end cap are skipped when the width rounds down to 0,
						// i.e. for totals below 14.
						if (barWidth > 0)
						{
							g.DrawImage(GameForm.imgMain, 54f, 179f, 0x83, 0x6b, barWidth, 8);
							g.DrawImage(GameForm.imgMain, 54 + barWidth, 179f, 0x83, 0x6b, 1, 8);
							g.DrawImage(GameForm.imgMain, 54f, 179f, 0x83, 0x73, barWidth, 7);
						}
						// Career info is shown except for FormX 1 and 4, which use this line for
						// other text. A nonzero HumanGokakuDream shows the confirmed career.
						// Otherwise, a DreamPoint of 0 shows a single message, and anything else
						// shows name, bar and percentage.
						if (GameForm.FormX != 1 && GameForm.FormX != 4)
						{
							g.SetColor(60, 100, 200);
							if (GameForm.HumanGokakuDream[GameForm.HumanIndex] == 0)
							{
								if (GameForm.DreamPoint[GameForm.HumanDream[GameForm.HumanIndex]] == 0)
								{
									g.SetColor(60, 100, 200);
									g.DrawString(LT("\u5e0c\u671b\u9032\u8def\u306f\u3042\u308a\u307e\u305b\u3093"), 120f, 198f, 2);
								}
								else
								{
									g.SetColor(60, 100, 200);
									g.DrawString(LT("\u5e0c\u671b\u9032\u8def"), 28f, 198f);
									g.SetColor(30, 30, 30);
									g.DrawString(GameForm.DreamName[GameForm.HumanDream[GameForm.HumanIndex]], 88f, 198f);
									int dreamPercent = GameForm.CallHuamnDreamPer(GameForm.HumanIndex, GameForm.HumanDream[GameForm.HumanIndex], 0);
									g.DrawImage(GameForm.imgMain, 154f, 198f, 0, 0x73, 61, 5);
									g.DrawImage(GameForm.imgMain, 215f, 198f, 0, 0x73, 1, 5);
									g.DrawImage(GameForm.imgMain, 154f, 198f, 0, 0x78, dreamPercent * 61 / 100, 5);
									// The dream bar's thresholds are 80 or more and below 30,
									// unlike the 80/20 split used for the prediction above.
									if (dreamPercent >= 80)
									{
										GameForm.DrawYen(g, 206, 202, dreamPercent, 0, 1, 0);
										g.DrawImage(GameForm.imgMain, 207f, 202f, 213, 0x71, 9, 9);
									}
									else if (dreamPercent < 30)
									{
										GameForm.DrawYen(g, 206, 202, -dreamPercent, 0, 1, 0);
										g.DrawImage(GameForm.imgMain, 207f, 202f, 222, 0x71, 9, 9);
									}
									else
									{
										GameForm.DrawYen(g, 206, 202, dreamPercent, 0, 1, 1);
										g.DrawImage(GameForm.imgMain, 207f, 202f, 231, 0x71, 9, 9);
									}
								}
							}
							else
							{
								g.SetColor(60, 100, 200);
								g.DrawString(LT("\u9032\u8def\u306f <0>\u306b\u78ba\u5b9a\u6e08", GameForm.DreamName[GameForm.HumanDream[GameForm.HumanIndex]]), 120f, 198f, 2);
							}
						}
						if (GameForm.FormX == 0)
						{
							g.SetColor(159, 189, 255);
							// The highlight's y works out to 167 + 16 * StatusY. With StatusY 0 it
							// is the same 167-based rectangle that FormX 2 and 3 use, while the
							// label stays at y 168.
							g.FillRect(119f, 172 + 16 * GameForm.StatusY + 8 - 12 - 1, 85f, 14f);
							g.SetColor(30, 30, 30);
							surface.GameView.AddTouch(g, 3, 119, 172 + 16 * GameForm.StatusY + 8 - 12 - 1, 85, 14, 0x20000);
							g.DrawString("   " + LT("\u9032\u8def\u6307\u5c0e"), 120f, 168f);
							g.DrawImage(GameForm.imgMain, 201 + GameForm.KeyAnimeT / 6 % 3, 172 + 16 * GameForm.StatusY + 8 - 10, 66, 0, 16, 10);
						}
						else if (GameForm.FormX == 1)
						{
							g.SetColor(60, 100, 200);
							g.DrawString(LT("\u5b9f\u5bb6"), 102f, 161f);
							g.DrawString(LT("\u5e74\u53ce"), 102f, 177f);
							g.SetColor(30, 30, 30);
							g.DrawString(GameForm.DreamName[GameForm.ZyuminZikkaDream[GameForm.ZyuminIndex]], 172f, 161f, 2);
							g.DrawString(YEN("\u4e07\u5186", GameForm.DreamNenpo[GameForm.ZyuminZikkaDream[GameForm.ZyuminIndex]]), 208f, 177f, 4);
							g.SetColor(60, 100, 200);
							g.DrawString(LT("\u751f\u5f92\u6570\u304c <0>\u4eba\u306b\u306a\u308a\u307e\u3057\u305f", (long)GameForm.SchoolHumanMax[0]), 120f, 198f, 2);
						}
						else if (GameForm.FormX == 2)
						{
							g.SetColor(159, 189, 255);
							g.FillRect(118f, 167f, 88f, 14f);
							surface.GameView.AddTouch(g, 3, 118, 167, 88, 14, 0x20000);
							g.DrawImage(GameForm.imgMain, 203 + GameForm.KeyAnimeT / 6 % 3, 171f, 66, 0, 16, 10);
							g.SetColor(30, 30, 30);
							g.DrawString(LT("\u9001\u308a\u51fa\u3057\u307e\u3059"), 126f, 168f);
						}
						else if (GameForm.FormX == 3)
						{
							g.SetColor(159, 189, 255);
							g.FillRect(118f, 167f, 88f, 14f);
							surface.GameView.AddTouch(g, 3, 118, 167, 88, 14, 0x20000);
							g.DrawImage(GameForm.imgMain, 203 + GameForm.KeyAnimeT / 6 % 3, 171f, 66, 0, 16, 10);
							g.SetColor(30, 30, 30);
							g.DrawString(LT("\u59d4\u54e1\u9577\u306b\u9078\u51fa"), 126f, 168f);
						}
						else if (GameForm.FormX == 4)
						{
							surface.GameView.AddTouch(g, 3, 106, 167, 100, 14, 0x20000);
							g.SetColor(159, 189, 255);
							g.FillRect(106f, 167f, 100f, 14f);
							g.SetColor(30, 30, 30);
							// The cost scales with the current level: base * (100 + (level − 1) *
							// 50) / 100. Example: base 1000 at level 3 gives 1000 * 200 / 100 =
							// 2000.
							g.DrawString(LT("<0>\u3067\u6311\u6226", YEN(GameForm.KadaiUpGessya[GameForm.KadaiIndex][0] * (100 + (GameForm.KadaiLevelNow[GameForm.KadaiIndex] - 1) * 50) / 100)), 156f, 168f, 2);
							g.DrawImage(GameForm.imgMain, 203 + GameForm.KeyAnimeT / 6 % 3, 170f, 66, 0, 16, 10);
						}
						// A negative HumanStatus replaces any percentage bubble with one chosen by
						// GakuenSeason. Seasons 10–12 each have their own bubble, 13–15 share 109,
						// and every other season uses 73.
						if (GameForm.HumanStatus[GameForm.HumanIndex] < 0)
						{
							if (GameForm.GakuenSeason == 10)
							{
								GameForm.DrawFuki(g, 64, 92, 75, false);
							}
							else if (GameForm.GakuenSeason == 11)
							{
								GameForm.DrawFuki(g, 64, 92, 76, false);
							}
							else if (GameForm.GakuenSeason == 12)
							{
								GameForm.DrawFuki(g, 64, 92, 77, false);
							}
							else if (GameForm.GakuenSeason == 13)
							{
								GameForm.DrawFuki(g, 64, 92, 109, false);
							}
							else if (GameForm.GakuenSeason == 14)
							{
								GameForm.DrawFuki(g, 64, 92, 109, false);
							}
							else if (GameForm.GakuenSeason == 15)
							{
								GameForm.DrawFuki(g, 64, 92, 109, false);
							}
							else
							{
								GameForm.DrawFuki(g, 64, 92, 73, false);
							}
						}
						else if (bubbleId > 0)
						{
							// walkTime is recomputed with the same cap of 20, so this bubble
							// follows the walking figure just as the FormX 1 bubble does.
							walkTime = GameForm.FormTime2;
							if (walkTime > 20)
							{
								walkTime = 20;
							}
							GameForm.DrawFuki(g, 56 - walkTime / 2 + 8, 122 + walkTime / 4 - 20, bubbleId, false);
						}
					}
					else if (GameForm.FormY == 1)
					{
						// Page FormY 1 draws five subject columns 29 px apart, with their total at
						// x 207.
						int subjectTotal = 0;
						for (int j = 0; j < 5; j++)
						{
							g.DrawImage(GameForm.imgDataIcon, 32 + j * 29, 162f, 0 + 23 * j, 33, 23, 12);
							GameForm.DrawYen(g, 52 + j * 29, 178, GameForm.CallKamokuNow(GameForm.ZyuminIndex, j), 0, 1, 1);
							subjectTotal += GameForm.CallKamokuNow(GameForm.ZyuminIndex, j);
						}
						GameForm.DrawYen(g, 207, 178, subjectTotal, 0, 1, 1);
						g.SetColor(60, 100, 200);
						g.DrawString(LT("\u5408\u8a08"), 196f, 161f, 2);
						g.SetColor(60, 100, 200);
						g.DrawString(LT("\u5b9f\u5bb6"), 32f, 102f);
						g.DrawString(LT("\u5e74\u53ce"), 32f, 123f);
						g.DrawString("  " + LT("\u6821\u5185"), 128f, 102f);
						g.DrawString(LT("\u524d\u56de\u8a66\u9a13"), 128f, 123f);
						g.SetColor(30, 30, 30);
						g.DrawString(GameForm.DreamName[GameForm.ZyuminZikkaDream[GameForm.ZyuminIndex]], 92f, 102f, 2);
						g.DrawString(YEN("\u4e07", GameForm.DreamNenpo[GameForm.ZyuminZikkaDream[GameForm.ZyuminIndex]]), 110f, 123f, 4);
						// Only non-negative test scores are added. When the sum is 0, including
						// when every score is negative, "--" is shown instead.
						int testTotal = 0;
						for (int j = 0; j < 5; j++)
						{
							if (GameForm.ZyuminTestTen[GameForm.ZyuminIndex][j] >= 0)
							{
								testTotal += GameForm.ZyuminTestTen[GameForm.ZyuminIndex][j];
							}
						}
						if (testTotal == 0)
						{
							g.DrawString("-- ", 208f, 123f, 4);
						}
						else
						{
							g.DrawString(LT("", (long)testTotal), 208f, 123f, 4);
						}
						// A previous rank of 0 is shown as "--" rather than as a number.
						if (GameForm.ZyuminZenkaiZyuni[GameForm.ZyuminIndex][0] == 0)
						{
							g.DrawString("--", 208f, 102f, 4);
						}
						else
						{
							g.DrawString(LT("<0>\u4f4d", (long)((int)GameForm.ZyuminZenkaiZyuni[GameForm.ZyuminIndex][0])), 208f, 102f, 4);
						}
						g.SetColor(248, 204, 183);
						g.FillRect(32f, 151f, 176f, 1f);
						if (GameForm.FormX == 0)
						{
							g.SetColor(159, 189, 255);
							g.FillRect(70f, 197f, 100f, 14f);
							surface.GameView.AddTouch(g, 3, 70, 197, 100, 14, 0x20000);
							g.SetColor(30, 30, 30);
							g.DrawString(LT("\u6240\u5c5e\u6559\u5ba4\u306b\u79fb\u52d5"), 120f, 198f, 2);
							g.DrawImage(GameForm.imgMain, 167 + GameForm.KeyAnimeT / 6 % 3, 201f, 66, 0, 16, 10);
						}
					}
					else if (GameForm.FormY >= 2)
					{
						// The portrait is clipped to an 18 px strip so that only the head shows
						// beside the name.
						g.SetClip(0f, 65f, 240f, 18f);
						GameForm.DrawHuman(g, 27, 65, GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex), 3);
						g.ClearClip();
						g.SetColor(60, 100, 200);
						g.DrawString(LT("<0>\u3068", GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]])), 48f, 70f);
						g.DrawString(LT("\u89aa\u3057\u3055"), 206f, 70f, 4);
						if (GameForm.FriendListMax == 0)
						{
							g.SetColor(96, 96, 96);
							g.DrawString(LT("\u53cb\u9054\u306f\u3044\u307e\u305b\u3093"), 48f, 94f);
						}
						else
						{
							g.SetColor(60, 100, 200);
							// The count shown comes from HumanFriendMax, not from the
							// FriendListMax rebuilt above.
							g.DrawString(LT("\u53cb\u9054\u304c <0>\u4eba\u3044\u307e\u3059", (long)GameForm.HumanFriendMax[GameForm.HumanIndex]), 120f, 198f, 2);
						}
						for (int j = 0; j < 6; j++)
						{
							// Friend page p = FormY − 2 shows FriendList entries p * 6 to p * 6 +
							// 5, stopping at FriendListMax. Example: FormY 3 shows entries 6–11.
							if ((GameForm.FormY - 2) * 6 + j < GameForm.FriendListMax)
							{
								g.SetClip(27f, 94 + 16 * j - 13 + 12 - 4, 16f, 18f);
								GameForm.DrawHuman(g, 27, 94 + 16 * j - 13 + 12 - 4, GameForm.HumanFace[GameForm.FriendList[(GameForm.FormY - 2) * 6 + j]], GameForm.HumanBody(GameForm.FriendList[(GameForm.FormY - 2) * 6 + j]), 3);
								g.ClearClip();
								g.SetColor(30, 30, 30);
								g.DrawString(GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.FriendList[(GameForm.FormY - 2) * 6 + j]]], 48f, 106 + 16 * j - 12);
								// The class icon row is chosen by HumanClass / 10, and each row is
								// 11 px tall in imgMain.
								g.DrawImage(GameForm.imgMain, 136f, 106 + 16 * j - 12 + 1, 43, 157 + 11 * (GameForm.HumanClass[GameForm.FriendList[(GameForm.FormY - 2) * 6 + j]] / 10), 18, 11);
								// Friendship sets the number of heart icons: 10 or more gives 4,
								// 6–9 gives 3, 3–5 gives 2, and 1–2 gives 1. Example: 7 gives 3
								// icons, 12 px apart.
								int closenessLevel = 0;
								if (GameForm.HumanFriend[GameForm.HumanIndex][GameForm.FriendList[(GameForm.FormY - 2) * 6 + j]] >= 10)
								{
									closenessLevel = 4;
								}
								else if (GameForm.HumanFriend[GameForm.HumanIndex][GameForm.FriendList[(GameForm.FormY - 2) * 6 + j]] >= 6)
								{
									closenessLevel = 3;
								}
								else if (GameForm.HumanFriend[GameForm.HumanIndex][GameForm.FriendList[(GameForm.FormY - 2) * 6 + j]] >= 3)
								{
									closenessLevel = 2;
								}
								else if (GameForm.HumanFriend[GameForm.HumanIndex][GameForm.FriendList[(GameForm.FormY - 2) * 6 + j]] >= 1)
								{
									closenessLevel = 1;
								}
								for (int k = 0; k < closenessLevel; k++)
								{
									g.DrawImage(GameForm.imgFuki, 164 + 12 * k, 106 + 16 * j - 10, 170, 13, 11, 10);
								}
							}
						}
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					if (GameForm.SeitoListMax >= 2)
					{
						GameForm.DrawWindow(g, 220, 170, 11, LT("\u6559\u54e1\u60c5\u5831") + " " + (GameForm.StatusX + 1) + "/" + GameForm.SeitoListMax);
						surface.GameView.AddTouch(g, 1, 30 - GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 3, 16);
						surface.GameView.AddTouch(g, 1, 210 + GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 1, 18);
					}
					else
					{
						GameForm.DrawWindow(g, 220, 170, 11, LT("\u6559\u54e1\u60c5\u5831"));
					}
					// This uses the same select_/scrollValue_ resynchronisation as page 0.
					if (GameForm.StatusY != select_ - scrollValue_ || GameForm.FormY != scrollValue_)
					{
						scrollValue_ = GameForm.FormY;
						select_ = GameForm.StatusY + scrollValue_;
					}
					// This page uses tag 0x100000 with a single page, so it does not scroll
					// through friend pages.
					surface.GameView.AddTouch(g, 12, 219, 86, 3, 107, 0x100000, TouchOption.Create(new int[]
					{
						1,
						1,
						0
					}));
					GameForm.DrawBox(g, 17, 85, 219, 195);
					g.SetColor(60, 100, 200);
					// This passes ZyuminIndex where page 0 passes HumanZyumin[HumanIndex]. Both
					// are the same value, because of the assignment at the top of mode 10.
					g.DrawString(GameForm.Seibetu(GameForm.ZyuminIndex, GameForm.ZyuminName[GameForm.ZyuminIndex]), 120f, 70f, 2);
					GameForm.EventGChange(1, GameForm.DreamHomeGraph[GameForm.ZyuminZikkaDream[GameForm.ZyuminIndex]]);
					g.SetClip(0f, 93f, 240f, 147f);
					g.DrawImage(GameForm.imgEvent[1], 64 - GameForm.imgEvent[1].GetWidth() / 2, 150 - GameForm.imgEvent[1].GetHeight(), 0, 0, GameForm.imgEvent[1].GetWidth(), GameForm.imgEvent[1].GetHeight());
					g.ClearClip();
					GameForm.FormTime2++;
					if (GameForm.FormTime2 > 80)
					{
						GameForm.FormTime2 = 0;
					}
					int walkTime = GameForm.FormTime2;
					if (walkTime > 20)
					{
						walkTime = 20;
					}
					GameForm.DrawHuman(g, 56 - walkTime / 2, 122 + walkTime / 4, GameForm.HumanFace[GameForm.HumanIndex], GameForm.HumanBody(GameForm.HumanIndex), 6 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4], GameForm.HumanFireNow[GameForm.HumanIndex]);
					for (int j = 0; j < 5; j++)
					{
						g.DrawImage(GameForm.imgDataIcon, 72 + j * 29, 162f, 0 + 23 * j, 33, 23, 12);
						GameForm.DrawYen(g, 92 + j * 29, 178, GameForm.CallKamokuNow(GameForm.ZyuminIndex, j), 0, 1, 1);
					}
					g.SetColor(60, 100, 200);
					g.DrawString(LT("\u6307\u5c0e\u529b"), 28f, 162f);
					g.DrawImage(GameForm.imgMain, 32f, 178f, 73, 84, 16, 10);
					GameForm.DrawYen(g, 50, 178, GameForm.ZyuminSeikakuLevel[GameForm.ZyuminIndex][0], 0, 0);
					// Cursor row 0 shows the level-up cost. At level 5 or above, a single message
					// is shown instead; otherwise the row SenseiLevelUpKenkyu[level − 1] is read,
					// so level 2 uses row 1.
					if (GameForm.StatusY == 0)
					{
						if (GameForm.ZyuminSeikakuLevel[GameForm.ZyuminIndex][0] >= 5)
						{
							g.DrawString(LT("\u6307\u5c0e\u529b\u306f\u6700\u5927\uff9a\uff8d\uff9e\uff99\u306b\u9054\u3057\u3066\u3044\u307e\u3059"), 120f, 198f, 2);
						}
						else
						{
							g.DrawString(LT("Lv\uff71\uff6f\uff8c\uff9f\u306b\u306f"), 28f, 198f);
							int iconCount = 0;
							for (int j = 0; j < 3; j++)
							{
								// Only resource kinds with a positive cost get an icon, and the
								// icons pack left, 40 px apart, via iconCount. Each cost is drawn
								// negated when KenkyuPoint for that kind is below it.
								if (GameForm.SenseiLevelUpKenkyu[GameForm.ZyuminSeikakuLevel[GameForm.ZyuminIndex][0] - 1][j] > 0)
								{
									g.DrawImage(GameForm.imgDataIcon, 92 + iconCount * 40, 196f, 16 * j, 16, 16, 16);
									if (GameForm.KenkyuPoint[j] >= GameForm.SenseiLevelUpKenkyu[GameForm.ZyuminSeikakuLevel[GameForm.ZyuminIndex][0] - 1][j])
									{
										GameForm.DrawYen(g, 92 + 40 * iconCount + 35, 200, GameForm.SenseiLevelUpKenkyu[GameForm.ZyuminSeikakuLevel[GameForm.ZyuminIndex][0] - 1][j], 0, 1);
									}
									else
									{
										GameForm.DrawYen(g, 92 + 40 * iconCount + 35, 200, -GameForm.SenseiLevelUpKenkyu[GameForm.ZyuminSeikakuLevel[GameForm.ZyuminIndex][0] - 1][j], 0, 1);
									}
									iconCount++;
								}
							}
							// The trailing text follows the last icon. With two icons drawn, it
							// starts at x 94 + 80 = 174.
							g.DrawString(LT("\u3092\u6d88\u8cbb"), 94 + 40 * iconCount, 198f);
						}
					}
					else if (GameForm.StatusY == 1)
					{
						g.SetColor(255, 30, 30);
						g.DrawString(LT("\u6c7a\u5b9a\u30ad\u30fc\u3067\u89e3\u96c7\u3057\u307e\u3059"), 120f, 198f, 2);
					}
					g.SetColor(60, 100, 200);
					g.DrawString(LT("\u7d66\u6599"), 126f, 96f);
					g.SetColor(159, 189, 255);
					// The highlight's y is 117 + 20 * StatusY, which gives 117 or 137 and matches
					// the two touch rows below. The cursor image uses a 16 px step instead (121 or
					// 137).
					g.FillRect(130f, 106 + 20 * (2 + GameForm.StatusY) - 8 - 12 - 1 - 8, 76f, 14f);
					// The two buttons share the 0x20000 base, and the low bit tells them apart: 0
					// for the upper button, 1 for the lower.
					surface.GameView.AddTouch(g, 3, 130, 117, 76, 14, 0x20000);
					surface.GameView.AddTouch(g, 3, 130, 137, 76, 14, 0x20001);
					g.DrawImage(GameForm.imgMain, 202 + GameForm.KeyAnimeT / 6 % 3, 106 + 16 * (2 + GameForm.StatusY) - 8 - 9, 66, 0, 16, 10);
					g.SetColor(30, 30, 30);
					g.DrawString(LT("Lv\uff71\uff6f\uff8c\uff9f\u3059\u308b"), 138f, 118f);
					g.DrawString(LT("\u89e3\u96c7\u3059\u308b"), 138f, 138f);
					g.SetColor(30, 30, 30);
					g.DrawString(YEN(GameForm.ZyuminKyuyo[GameForm.ZyuminIndex]), 212f, 96f, 4);
				}
			}
		}
	}
}
