/*
 * Draws one of seven panels, picked by GameForm.ModeForm (38, 39, 41, 42, 44, 45 or 46). Every
 * branch opens a window with GameForm.DrawWindow, then lays out rows, icons and numbers from
 * GameForm's shared arrays. It also registers tap areas through surface.GameView.AddTouch. The
 * list panels (38, 39, 44) keep the fields select_ and scrollValue_ in step with GameForm.StatusY
 * and GameForm.FormY, and panel 45 sets them itself. Some branches also write GameForm state:
 * FormTime in 38, BillIndex and HumanIndex in 44, FormUnload in 46, and the AddKaiwa call in 45.
 */
using bririlin.unity.ui;
using bririlin.unity.surface;

namespace form
{
	public partial class SubForm
	{
		/// <summary>
		/// The mode blocks are separate if statements on one ModeForm value, so one call runs at
		/// most one of them. An unknown mode draws nothing.
		/// </summary>
		private void _draw2_2( Graphics g )
		{
			// f is only read in mode 42, where half of f.StringWidth offsets text from a centre x.
			Font f = g.GetFont();

			#region assessment
			// The title uses ZyugyoName when ZyugyoIndex is set, otherwise GyouziName when
			// GyouziIndex is set, otherwise a fixed text. ZyugyoIndex wins when both are zero or
			// above.
			if (GameForm.ModeForm == 38)
			{
				if (GameForm.ZyugyoIndex >= 0)
				{
					GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("<0>の結果", GameForm.ZyugyoName[GameForm.ZyugyoIndex]));
				}
				else if (GameForm.GyouziIndex >= 0)
				{
					GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("<0>の結果", GameForm.GyouziName[GameForm.GyouziIndex]));
				}
				else
				{
					GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("イベントの結果"));
				}

				GameForm.DrawBox(g, 17, 85, 219, 195);

				// Recomputes the cached scroll and selection only when StatusY or FormY no longer
				// match them. select_ becomes the absolute row, for example FormY 3 and StatusY 2
				// give 5.
				if (GameForm.StatusY != select_ - scrollValue_ ||
					GameForm.FormY != scrollValue_)
				{
					scrollValue_ = GameForm.FormY;
					select_ = GameForm.StatusY + scrollValue_;
				}

				// Touch region along the right edge of the box, built from the list length
				// TParaHumanListMax and 6.
				surface.GameView.AddTouch(g, 12, 219, 86, 3, 107, 0x40000, TouchOption.Create(new int[] { GameForm.TParaHumanListMax, 6 }));

				// Draws four column icons at x 118, 144, 170 and 196, each 16 left of the DrawYen
				// column at 134 + 26 * n. The source x steps by 16.
				for (int n = 0; n <= 3; n++)
				{
					g.DrawImage(GameForm.imgDataIcon, 134 + 26 * n - 16, 68, 0 + 16 * n, 0, 16, 16);
				}

				g.SetColor(60, 100, 200);

				// FormTime advances once per call here and drives the number reveal below.
				GameForm.FormTime++;
				bool _flag = false;
				for (int n = 0; n <= 4; n++)
				{
					// _table holds 0 to 10 in order, so _y is FormTime capped at 10. It is the
					// same value for every row.
					int[] _table = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 };

					int _ani = GameForm.FormTime;
					if (_ani > _table.Length - 1) _ani = _table.Length - 1;
					int _y = _table[_ani];

					// Only rows whose absolute index FormY + n is inside TParaHumanListMax are
					// drawn, at most five.
					if (GameForm.FormY + n < GameForm.TParaHumanListMax)
					{

						// The face clip is 16 by 18 at y 89 + 16 * n, so the figure is cut to its
						// head area.
						g.SetClip(27, -4 + 94 + 16 * n - 13 + 12, 16, 18);
						GameForm.DrawHuman(g, 27, -4 + 94 + 16 * n - 13 + 12,
							GameForm.HumanFace[GameForm.TParaHumanList[GameForm.FormY + n]],
							GameForm.HumanBody(GameForm.TParaHumanList[GameForm.FormY + n]),
							3);
						g.ClearClip();

						g.SetColor(30, 30, 30);
						g.DrawString(GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.TParaHumanList[GameForm.FormY + n]]]
							, 48, 106 + 16 * n - 12);

						{
							// The clip is _y tall and ends at the row baseline 106 + 16 * n, and
							// the numbers are drawn at baseline - _y. As _y grows from 0 to 10 the
							// values rise into view. For example, FormTime 4 shows the top 4
							// pixels.
							g.SetClip(0, 106 + 16 * n - _y, 240, _y);
							for (int o = 0; o <= 3; o++)
							{
								// Only nonzero deltas are drawn. Any nonzero value among the
								// visible rows sets _flag; rows scrolled out of view do not count.
								if (GameForm.HumanPlusPara[GameForm.TParaHumanList[GameForm.FormY + n]][o] != 0)
								{
									_flag = true;
									GameForm.DrawYen(g, 134 + 26 * o, 106 + 16 * n - _y, GameForm.HumanPlusPara[GameForm.TParaHumanList[GameForm.FormY + n]][o], 2, 1);
								}
							}
						}
					}
				}
				// Clears the last row's clip, which the loop leaves set.
				g.ClearClip();

				g.SetColor(30, 30, 30);
				// This text is drawn only when no visible row had a nonzero value in any of the
				// four columns.
				if (_flag == false) g.DrawString(MyFormBase.LT("特に変化がありませんでした…"), 120, 198, 2);
			}
			#endregion assessment

			#region kadai
			// FormPageNow 0 lists levels with the fee per course and the monthly total. Page 1
			// shows the challenge cost and draws the human at HumanIndex.
			if (GameForm.ModeForm == 39)
			{
				if (GameForm.FormPageNow == 0) GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("設置されている学科"));
				else GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("どの課題に挑戦しますか"));

				GameForm.DrawBox(g, 17, 85, 219, 179);

				g.SetColor(60, 100, 200);
				g.DrawString(MyFormBase.LT("学科"), 28, 70);

				if (GameForm.StatusY != select_ - scrollValue_ ||
					GameForm.FormY != scrollValue_)
				{
					scrollValue_ = GameForm.FormY;
					select_ = GameForm.StatusY + scrollValue_;
				}

				// Both calls register the same region; Flag(4) is added only when the list holds
				// more than five entries.
				if (GameForm.ListMax > 5)
				{
					surface.GameView.AddTouch(g, 12, 219, 86, 3, 91, 0x40000, TouchOption.Create(new int[] { GameForm.ListMax, 5, 0x20000 }).Flag(4));
				}
				else
				{
					surface.GameView.AddTouch(g, 12, 219, 86, 3, 91, 0x40000, TouchOption.Create(new int[] { GameForm.ListMax, 5, 0x20000 }));
				}

				if (GameForm.FormPageNow == 0)
				{
					g.SetColor(60, 100, 200);
					g.DrawString(MyFormBase.LT("現在のﾚﾍﾞﾙ"), 88, 70);
					g.DrawString(MyFormBase.LT("授業料"),
						206, 70, 4);

					g.SetColor(30, 30, 30);
					g.DrawString(MyFormBase.YEN(GameForm.SchoolGessya())
						,212, 182, 4);

					g.SetColor(60, 100, 200);
					g.DrawString(MyFormBase.LT("毎月の合計授業料"), 28, 182);
				}
				else
				{
					g.SetColor(60, 100, 200);
					g.DrawString(MyFormBase.LT("現在のﾚﾍﾞﾙ"), 88, 70);
					g.DrawString(MyFormBase.LT("挑戦費"),
						206, 70, 4);

					// object描画
					GameForm.DrawHuman(g, 196, 182,
						GameForm.HumanFace[GameForm.HumanIndex],
						GameForm.HumanBody(GameForm.HumanIndex),
						6,
						GameForm.HumanFireNow[GameForm.HumanIndex]
						);
				}

				g.SetColor(159, 189, 255);
				// Highlight bar for row StatusY at y 93 + 16 * StatusY, 14 pixels tall.
				g.FillRect(24, 106 + 16 * GameForm.StatusY - 13, 189, 14);

				#region 学科表示
				g.SetColor(60, 100, 200);
				for (int n = 0; n <= 4; n++)
				{
					if (GameForm.FormY + n < GameForm.ListMax)
					{
						// Each row's touch id carries its absolute index, because + binds tighter
						// than |. For example, scrollValue_ 3 and n 1 give 0x20004.
						surface.GameView.AddTouch(g, 11, 24, 106 + 16 * n - 13, 189, 14, 0x20000 | scrollValue_ + n, TouchOption.Create(16).Margin(20, 20, 1, 1));
						g.SetColor(30, 30, 30);
						// Entry 0 of KadaiName for a course is its row label.
						g.DrawString(GameForm.KadaiName[GameForm.List[GameForm.FormY + n]][0], 28, 106 + 16 * n - 12);

						if (GameForm.FormPageNow == 0)
						{
							int _exp = 0;
							// The per-course fee sums KadaiUpGessya entries 1 to the current
							// level; entry 0 is left out. For example, level 2 adds entries 1 and
							// 2, and level 0 gives 0.
							for (int m = 1; m <= GameForm.KadaiLevelNow[GameForm.List[GameForm.FormY + n]]; m++)
							{
								_exp += GameForm.KadaiUpGessya[GameForm.List[GameForm.FormY + n]][m];
							}
							g.DrawString("" + MyFormBase.YEN(_exp), 212, 106 + 16 * n - 12, 4);

							// Empty markers are drawn for each level up to KadaiLevelMax, then
							// filled markers over the first KadaiLevelNow of them, 12 pixels
							// apart.
							for (int m = 0; m < GameForm.KadaiLevelMax[GameForm.List[GameForm.FormY + n]]; m++)
							{
								g.DrawImage(GameForm.imgFuki, 88 + 12 * m, 106 + 16 * n - 11, 159, 13, 11, 10);
							}

							for (int m = 0; m < GameForm.KadaiLevelNow[GameForm.List[GameForm.FormY + n]]; m++)
							{
								g.DrawImage(GameForm.imgFuki, 88 + 12 * m, 106 + 16 * n - 11, 170, 13, 11, 10);
							}
						}
						else if (GameForm.FormPageNow == 1)
						{
							// Cost is entry 0 scaled by 100 + (level - 1) * 50 percent with
							// integer division. For example, base 1000 at level 3 gives 2000, and
							// at level 0 gives 500.
							int _exp = GameForm.KadaiUpGessya[GameForm.List[GameForm.FormY + n]][0] * (100 + (GameForm.KadaiLevelNow[GameForm.List[GameForm.FormY + n]] - 1) * 50) / 100;
							g.DrawString("" + MyFormBase.YEN(_exp), 212, 106 + 16 * n - 12, 4);

							for (int m = 0; m < GameForm.KadaiLevelMax[GameForm.List[GameForm.FormY + n]]; m++)
							{
								g.DrawImage(GameForm.imgFuki, 88 + 12 * m, 106 + 16 * n - 11, 159, 13, 11, 10);
							}

							for (int m = 0; m < GameForm.KadaiLevelNow[GameForm.List[GameForm.FormY + n]]; m++)
							{
								g.DrawImage(GameForm.imgFuki, 88 + 12 * m, 106 + 16 * n - 11, 170, 13, 11, 10);
							}
						}
					}
				}
				#endregion

				// カーソル表示
				g.DrawImage(GameForm.imgMain, 211 + (GameForm.KeyAnimeT / 6) % 3,
					106 + 16 * GameForm.StatusY - 10, 66, 0, 16, 10);

				#region 課題詳細
				// Skips the detail lines when the highlighted row lies past the end of the list.
				if (GameForm.FormY + GameForm.StatusY < GameForm.ListMax)
				{

				if (GameForm.FormPageNow == 0)
				{
					// A level of 5 or more counts as finished whatever KadaiLevelMax holds.
					// Otherwise the KadaiName entry at the current level is shown as the next one.
					if (GameForm.KadaiLevelNow[GameForm.List[GameForm.FormY + GameForm.StatusY]] >= 5)
					{
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LT("最高ﾚﾍﾞﾙに達しています"), 26, 198);
					}
					else
					{
						g.SetColor(60, 100, 200);
						g.DrawString("  " + MyFormBase.LT("次の課題"), 26, 198);

						g.SetColor(30, 30, 30);
						g.DrawString(MyFormBase.LT("『<0>』", GameForm.KadaiName[GameForm.List[GameForm.FormY + GameForm.StatusY]][GameForm.KadaiLevelNow[GameForm.List[GameForm.FormY + GameForm.StatusY]]]), 
							90, 198);
					}
				}
				else if (GameForm.FormPageNow == 1)
				{
					if (GameForm.KadaiLevelNow[GameForm.List[GameForm.FormY + GameForm.StatusY]] >= 5)
					{
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LT("このコースの課題は"), 26, 182);
						g.DrawString(MyFormBase.LT("全て習得が完了しました"), 26, 198);
					}
					else
					{
						if (GameForm.KadaiLevelNow[GameForm.List[GameForm.FormY + GameForm.StatusY]] < 5 ||
							GameForm.KadaiLevelNow[GameForm.List[GameForm.FormY + GameForm.StatusY]] < GameForm.KadaiLevelMax[GameForm.List[GameForm.FormY + GameForm.StatusY]]) 
						{
							// Blinks the filled marker in the next level's slot on the highlighted
							// row, switching every 12 KeyAnimeT ticks.
							if ((GameForm.KeyAnimeT / 12) % 2 == 0)
								g.DrawImage(GameForm.imgFuki, 88 + 12 * GameForm.KadaiLevelNow[GameForm.List[GameForm.FormY + GameForm.StatusY]], 106 + 16 * GameForm.StatusY - 11, 170, 13, 11, 10);
						}

						g.SetColor(30, 30, 30);
						g.DrawString(MyFormBase.LT("『<0>』", GameForm.KadaiName[GameForm.List[GameForm.FormY + GameForm.StatusY]][GameForm.KadaiLevelNow[GameForm.List[GameForm.FormY + GameForm.StatusY]]]), 
							90, 182);

						g.SetColor(60, 100, 200);
						g.DrawString("  "+MyFormBase.LT("次の課題"), 26, 182);
						g.DrawString(MyFormBase.LT("予想成功率"), 26, 198);

						// The bar is _per / 2 pixels wide inside a 50-pixel frame with a 1-pixel
						// end cap, so 64 gives 32 pixels and 100 fills it.
						int _per = GameForm.CallHuamnKadaiPer(GameForm.HumanIndex, GameForm.List[GameForm.FormY+GameForm.StatusY]);
						g.DrawImage(GameForm.imgMain, 94, 202, 0, 115, 50, 5);
						g.DrawImage(GameForm.imgMain, 94 + 50, 202, 0, 115, 1, 5);
						g.DrawImage(GameForm.imgMain, 94, 202, 0, 120, _per / 2, 5);

                        // The percentage number is followed by a 9 by 9 symbol from imgMain.
                        GameForm.DrawYen(g, 172, 200, _per, 0, 1, 1);
                        g.DrawImage(GameForm.imgMain, 173, 200, 231, 113, 9, 9);
					}
				}
				
				}
				#endregion

			}
			#endregion

			#region seiseki
			// Mode 41 plots one column per SchoolSeiseki entry. Entry n sits at x 186 - n * 10, so
			// entry 0 is the rightmost and StatusX picks the one shown in detail.
			if (GameForm.ModeForm == 41)
			{
				GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("過去 5年の成績推移"));

				// Left and right tap areas whose x wobbles with KeyAnimeT over three positions.
				surface.GameView.AddTouch(g, 1, 0 + 40 - (GameForm.KeyAnimeT / 4) % 3, 53, apdat_.resCom_.seb[0], 3, 16);
				surface.GameView.AddTouch(g, 1, 0 + 200 + (GameForm.KeyAnimeT / 4) % 3, 53, apdat_.resCom_.seb[0], 1, 18);
				GameForm.DrawBox(g, 17, 85, 219, 195);

				surface.GameView.AddTouch(g, 12, 219, 86, 3, 107, 0x100000, TouchOption.Create(new int[] { 1,1,0 }));

				g.SetColor(60, 100, 200);
				g.DrawString(MyFormBase.LT("平均点と全国順位") + " ", 
					120, 70, 2);
				
				g.SetClip(0, 66, 240, 19);
				GameForm.DrawHuman(g, 26, 66, 0, GameForm.SeifukuKigae[0][0], 3);
				GameForm.DrawHuman(g, 198, 66, 35, GameForm.SeifukuKigae[1][0], 6);
				g.ClearClip();

				// Axis labels match the scales below: scores 0 to 500 map onto the 80 pixels from
				// y 180 up to 100, and ranks 1 to 200 map downward from about y 99.
				g.SetColor(0, 128, 0);
				g.DrawString("500", 24, 94);
				g.DrawString("250", 24, 134);
				g.DrawString(MyFormBase.LT("0点"), 24, 94 + 80);

				g.SetColor(30, 30, 30);
				g.DrawString(MyFormBase.LT("1位"), 215, 94, 4);
				g.DrawString("100", 215, 134, 4);
				g.DrawString("200", 215, 174, 4);

				g.SetColor(159, 189, 255);
				g.FillRect(46, 100, 147, 1);
				g.FillRect(46, 140, 147, 1);
				g.FillRect(46, 180, 147, 1);

				g.SetColor(220, 235, 255);
				g.FillRect(46, 120, 147, 1);
				g.FillRect(46, 160, 147, 1);

				for (int n = 0; n <= GameForm.SchoolSeiseki.Length - 1; n++)
				{
					// Bar height is 80 * score / 500, so 375 gives 60 pixels. The bar's bottom
					// stays at y 180.
					int _hyosu = 80 * GameForm.SchoolSeiseki[n] / 500;

				g.DrawImage(GameForm.imgFire, 186 - n * 10, 180 - _hyosu, 40, 0, 7, _hyosu);
					// Each bar also gets its own touch area with id 0xf0000 | n.
					surface.GameView.AddTouch(g, 29, 186 - n * 10, 100, 7, 80, 0xf0000 | n, TouchOption.Create().Margin(2,2,15,35));
				}

				// Joins each rank point to the next older one, only when that older rank is
				// nonzero. The rank y is 99 + 80 * rank / 200 plus 1, so rank 50 sits near y 120.
				for (int n = 0; n <= GameForm.SchoolSeiseki.Length - 1; n++)
				{
					g.SetColor(30, 64, 255);
					if (n <= GameForm.SchoolSeiseki.Length - 2)
						if (GameForm.SchoolRank[n + 1] != 0)
							g.DrawLine(186-n*10+2 + 1, 94 + 5 + 80 * GameForm.SchoolRank[n] / 200 + 1, 186-(n+1)*10+2 + 1, 94+5 + 80 * GameForm.SchoolRank[n+1] / 200+1, 2);
				}

				for (int n = 0; n <= GameForm.SchoolSeiseki.Length - 1; n++)
				{
					// A rank of 0 is treated as missing: no point is drawn, and the detail text
					// below shows dashes.
					if (GameForm.SchoolRank[n] != 0)
					{
						int _hyosu = 80 * GameForm.SchoolRank[n] / 200;
						g.SetColor(30, 30, 255);
						g.FillRect(186 - n * 10 + 2, 94 + 5 + _hyosu, 3, 3);
						g.SetColor(255, 255, 255);
						g.FillRect(186 - n * 10 + 2 + 1, 94 + 5 + _hyosu + 1, 1, 1);
					}
				}

				// Marker under the selected column, using the same x formula as the bars.
				g.DrawImage(GameForm.imgMain, 186 - GameForm.StatusX * 10 - 1, 183 + (GameForm.KeyAnimeT / 4) % 3, 82, 4, 8, 4);

				g.SetColor(30, 30, 30);
                g.FillRect(25, 200, 9, 9);
				g.DrawImage(GameForm.imgFire, 26, 201, 40, 0, 7, 7);

				g.SetColor(60, 100, 200);
				// StatusX 0 and 1 use fixed labels. Larger values fill the template with StatusX +
				// 1, so 2 shows 3.
				if (GameForm.StatusX == 0)
					g.DrawString(MyFormBase.LT("今回"), 40, 198);
				else if (GameForm.StatusX == 1)
					g.DrawString(MyFormBase.LT("前回"), 40, 198);
				else
				{
					g.DrawString(MyFormBase.LT("<0>回前", GameForm.StatusX + 1), 40, 198);
				}

				g.SetColor(30, 30, 255);
                g.FillRect(116, 204, 3, 3);
				g.SetColor(30, 30, 255);
                g.FillRect(124, 204, 3, 3);
				g.SetColor(30, 30, 255);
                g.FillRect(117, 205, 7, 1);

				g.DrawString(MyFormBase.LT("全国順位"), 132, 198);

				g.SetColor(0, 128, 0);
				// A score of 0 also counts as missing and prints dashes.
				if (GameForm.SchoolSeiseki[GameForm.StatusX] == 0)
				{
					g.DrawString(MyFormBase.LT("---点"), 108, 198, 4);
				}
				else
				{
					g.DrawString(MyFormBase.LT("<0>点", GameForm.SchoolSeiseki[GameForm.StatusX]), 108, 198, 4);
				}


				g.SetColor(30, 30, 30);
				if (GameForm.SchoolRank[GameForm.StatusX] == 0)
				{
					g.DrawString(MyFormBase.LT("--位"), 212, 198, 4);
				}
				else
				{
					g.DrawString(MyFormBase.LT("<0>位", GameForm.SchoolRank[GameForm.StatusX]), 212, 198, 4);
				}
			}
			#endregion

			#region spot
			// Mode 42 shows one entry of List per page. StatusX is the page and ListMax the page
			// count.
			if (GameForm.ModeForm == 42)
			{
				GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("人気ｽﾎﾟｯﾄ辞典") + " " + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);

				g.DrawImage(GameForm.imgMain, 30 - (GameForm.KeyAnimeT / 4) % 3, 50, 20, 0, 4, 8);
				g.DrawImage(GameForm.imgMain, 210 + (GameForm.KeyAnimeT / 4) % 3, 50, 16, 0, 4, 8);
				surface.GameView.AddTouch(g, 1, 30 - (GameForm.KeyAnimeT / 4) % 3, 53, apdat_.resCom_.seb[0], 3, 16);
				surface.GameView.AddTouch(g, 1, 210 + (GameForm.KeyAnimeT / 4) % 3, 53, apdat_.resCom_.seb[0], 1, 18);
				GameForm.DrawBox(g, 17, 85, 219, 195);

				surface.GameView.AddTouch(g, 12, 219, 86, 3, 107, 0x100000, TouchOption.Create(new int[] { 1, 1, 0 }));

				// _senmon is the entry on the current page; it indexes every Senmon table below.
				int _senmon = GameForm.List[GameForm.StatusX];

				// 必要な施設が揃っているか
				int[] _ready = new int[4];
				// Checks the four facilities listed in SenmonKentikuP. Only an index above 0 from
				// KentikuPointIndex can count. Modes 2 and 3 need KentikuEnabled of at least 2,
				// mode 5 always counts, and other modes count by KentikuPoint 12 or 14, or 55 with
				// enabled 2 or more.
				for (int n = 0; n <= 3; n++)
				{
					int _point = GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[_senmon][n]];
					if (_point > 0)
					{
						if (GameForm.KentikuMode[_point] == 2 || GameForm.KentikuMode[_point] == 3)
						{
							if (GameForm.KentikuEnabled[_point] >= 2) _ready[n] = 1;
						}
						else if (GameForm.KentikuMode[_point] == 5) _ready[n] = 1;
						else if (GameForm.KentikuPoint[_point] == 12) _ready[n] = 1;
						else if (GameForm.KentikuPoint[_point] == 14) _ready[n] = 1;
						else if (GameForm.KentikuPoint[_point] == 55 && GameForm.KentikuEnabled[_point] >= 2) _ready[n] = 1;
					}
				}

				bool _build = false;
				// Facilities 0 and 1 are both required; facility 2 or its alternative 3 completes
				// the set.
				if (_ready[0] == 1 && _ready[1] == 1 && (_ready[2] == 1 || _ready[3] == 1)) _build = true;

				g.SetColor(51, 26, 89);
				// The buildable text also shows when the entry already exists in the school, by
				// the same SenmonPointList test used at the bottom.
				if (GameForm.SenmonPointList[GameForm.SenmonPoint[_senmon]] > 0 || _build)
				{
					g.DrawString(MyFormBase.LT("<0> 建設可能", GameForm.SenmonName[_senmon]), 120, 70, 2);
					g.SetColor(0, 36, 170);
					// Redraws the suffix over the full string in a new colour. With the full text
					// centred at 120, a suffix after a name of width w is centred at 120 + w / 2,
					// so it covers the same pixels when the formatted text is the name followed by
					// that suffix.
					g.DrawString(" " + MyFormBase.LT("建設可能"), 120 + f.StringWidth(GameForm.SenmonName[_senmon]) / 2, 70, 2);
				}
				else
				{
					g.DrawString(MyFormBase.LT("<0> 現在建設不可", GameForm.SenmonName[_senmon]), 120, 70, 2);
					g.SetColor(205, 26, 39);
					g.DrawString(" " + MyFormBase.LT("現在建設不可"), 120 + f.StringWidth(GameForm.SenmonName[_senmon]) / 2, 70, 2);
				}

				g.SetColor(51, 26, 89);
				// _alt is facility 3, shown in turns with facility 2 in the third cell.
				int _alt = GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[_senmon][3]];
				for (int n = 0; n <= 2; n++)
				{
					// Resets the clip each pass, since the cell drawing narrows it to one 63 by 65
					// cell.
					g.SetClip(0, 0, 216, 216);

					bool _or = false;
					if (n == 2 && _alt != 0)
					{
						// Third cell by FormTime: 0 to 14 shows facility 2, 15 to 19 a joining
						// word, 20 to 34 the alternative, 35 to 39 the word again, and 40 onward
						// the alternative.
						if (GameForm.FormTime >= 15 && GameForm.FormTime < 20 || GameForm.FormTime >= 35 && GameForm.FormTime < 40)
						{
							g.DrawString(MyFormBase.LT("または"), 46 + 60 * n - f.StringWidth(MyFormBase.LT("または")) / 2, 113);
							_or = true;
						}
					}

					if (_or == false)
					{
						g.SetClip(24 + n * 64, 111, 63, 65);

						int _index = GameForm.KentikuPointIndex[GameForm.SenmonKentikuP[_senmon][n]];
						if (n == 2 && GameForm.FormTime >= 20 && _alt != 0) _index = _alt;

						if (_index >= 0)
						{
							if (GameForm.KentikuGraph[_index] >= 0)
							{
								int _katati = 0;
								// Katati 1 shifts the sprite 15 pixels right and 2 shifts it 15
								// left.
								if (GameForm.KentikuKatati[_index] == 1) _katati = 15;
								else if (GameForm.KentikuKatati[_index] == 2) _katati = -15;

								// Centres the sprite on x 54 + 64 * n and puts its bottom near y
								// 170, then applies the ZX and ZY offsets. For example, width 40
								// in cell 0 starts at 34 plus the offsets.
								int _x = 54 + 64 * n - GameForm.KentikuHX[_index] / 2 + GameForm.KentikuZX[_index] + _katati;
								int _y = 170 - GameForm.KentikuHY[_index] + GameForm.KentikuZY[_index];
								g.DrawImage(GameForm.imgBill[GameForm.KentikuGraph[_index]], _x, _y, 0, 0, GameForm.KentikuHX[_index], GameForm.KentikuHY[_index]);

								// Overlays every KenPlus piece whose point matches this facility,
								// cut from the same image at its own source rectangle and offset.
								for (int m = 0; m < GameForm.KenPlusMax; m++)
								{
									if (GameForm.KenPlusPoint[m] == GameForm.KentikuPoint[_index])
									{
										g.DrawImage(GameForm.imgBill[GameForm.KentikuGraph[_index]], _x + GameForm.KenPlusX[m], _y + GameForm.KenPlusY[m],
                                            GameForm.KenPlusCX[m], GameForm.KenPlusCY[m], GameForm.KenPlusWX[m], GameForm.KenPlusWY[m]);
									}
								}
							}
							else if (GameForm.KentikuGraph[_index] == -3)
							{
								g.DrawImage(GameForm.imgRoad[1], 24 + 64 * n, 140, 60, 0, 60, 29);
							}
							else if (GameForm.KentikuGraph[_index] == -9)
							{
								g.DrawImage(GameForm.imgGrass, 24 + 64 * n, 140, 60, 0, 60, 29);
							}
							else if (GameForm.KentikuGraph[_index] == -12)
							{
								g.DrawImage(GameForm.imgSeason, 24 + 64 * n, 169 - GameForm.KentikuHY[_index], GameForm.KentikuShort[_index][0], GameForm.KentikuShort[_index][1], GameForm.KentikuHX[_index], GameForm.KentikuHY[_index]);
							}
							else if (GameForm.KentikuGraph[_index] == -13)
							{
								g.DrawImage(GameForm.imgBill[13], 24 + 64 * n, 169 - GameForm.KentikuHY[_index], GameForm.KentikuShort[_index][0], GameForm.KentikuShort[_index][1], GameForm.KentikuHX[_index], GameForm.KentikuHY[_index]);
							}

							g.SetClip(0, 0, 216, 216);
							g.SetColor(60, 100, 200);
							// Code -4 gets a fixed label in place of KentikuName.
							if (GameForm.KentikuGraph[_index] == -4)
							{
								g.DrawString(MyFormBase.LT("斜面"), 54 + 64 * n - f.StringWidth(MyFormBase.LT("斜面")) / 2, 94);
							}
							else
							{
								g.DrawString(GameForm.KentikuName[_index], 54 + 64 * n - f.StringWidth(GameForm.KentikuName[_index]) / 2, 94);
							}
						}
					}
				}

				// Three research values; zero values show only the icon.
				for (int n = 0; n <= 2; n++)
				{
					g.DrawImage(GameForm.imgDataIcon, 24 + 30 * n, 172, 16 * n, 16, 16, 16);
					if (GameForm.SenmonUpKenkyu[_senmon][n] != 0)
					{
						GameForm.DrawYen(g, 51 + 30 * n, 178, GameForm.SenmonUpKenkyu[_senmon][n], 2, 1);
					}
				}

				for (int n = 0; n <= 3; n++)
				{
					g.DrawImage(GameForm.imgDataIcon, 122 + 23 * n, 172, 16 * n, 0, 16, 16);

					// The sign of the power picks the marker image (source y 66 or 76), and its
					// size sets how many stack upward in 7-pixel steps. For example, -2 draws two
					// markers at y 180 and 173. The first marker is 9 pixels tall and the rest 8.
					int _power = GameForm.CallSeikakuPower(GameForm.SenmonUpSeikaku[_senmon][n]);
					if (_power > 0)
					{
						for (int m = 0; m < _power; m++)
						{
							g.DrawImage(GameForm.imgMain, 122 + 23 * n + 10, 180 - m * 7, 223, 66, 8, m > 0 ? 8 : 9);
						}
					}
					else if (_power < 0)
					{
						for (int m = 0; m < -_power; m++)
						{
							g.DrawImage(GameForm.imgMain, 122 + 23 * n + 10, 180 - m * 7, 223, 76, 8, m > 0 ? 8 : 9);
						}
					}
				}

				if (GameForm.SenmonPointList[GameForm.SenmonPoint[_senmon]] > 0)
				{
					g.SetColor(60, 100, 200);
					g.DrawString(MyFormBase.LT("学校内に存在します"), 120, 198, 2);
				}
				else
				{
					g.SetColor(30, 30, 30);
					g.DrawString(MyFormBase.LT("学校内に存在してません"), 120, 198, 2);
				}
			}
			#endregion

			#region class
			if (GameForm.ModeForm == 44)
			{
				// Writes GameForm.BillIndex from the class list at StatusX, so it holds the shown
				// class after this call.
				GameForm.BillIndex = GameForm.TClassList[GameForm.StatusX];
				GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("<0>の生徒", GameForm.JClass(GameForm.BillClass[GameForm.BillIndex])));

				// The arrow tap areas are only added when there is more than one class to flip
				// through.
				if (GameForm.TClassListMax > 1)
				{
					surface.GameView.AddTouch(g, 1, 31 - (GameForm.KeyAnimeT / 4) % 3, 53, apdat_.resCom_.seb[0], 3, 16);
					surface.GameView.AddTouch(g, 1, 202 + (GameForm.KeyAnimeT / 4) % 3, 53, apdat_.resCom_.seb[0], 1, 18);
				}

				GameForm.DrawBox(g, 17, 72, 219, 72 + 22);

				int _top = 110;
				int _row = _top + 26;
				GameForm.DrawBox(g, 17, _top + 3, 219, _top + 83);
				surface.GameView.AddTouch(g, 12, 219, _top + 4, 3, 78, 0x100000, TouchOption.Create(new int[] { 1, 1, 0 }));

				g.SetColor(60, 100, 200);

				if (GameForm.StatusY != select_ - scrollValue_ ||
					GameForm.FormY != scrollValue_)
				{
					scrollValue_ = GameForm.FormY;
					select_ = GameForm.StatusY + scrollValue_;
				}

				// Touch ids 0x20000 to 0x20003 cover the four seat rows starting at y 123, 16
				// apart. Id 0x20004 covers the button at the bottom.
				surface.GameView.AddTouch(g, 3, 25, _row - 13, 188, 14, 0x20000, TouchOption.Create().Margin(20, 20, 1, 1));
				surface.GameView.AddTouch(g, 3, 25, _row + 16 - 13, 188, 14, 0x20001, TouchOption.Create().Margin(20, 20, 1, 1));
				surface.GameView.AddTouch(g, 3, 25, _row + 32 - 13, 188, 14, 0x20002, TouchOption.Create().Margin(20, 20, 1, 1));
				surface.GameView.AddTouch(g, 3, 25, _row + 48 - 13, 188, 14, 0x20003, TouchOption.Create().Margin(20, 20, 1, 1));
				surface.GameView.AddTouch(g, 3, 70, 197, 100, 14, 0x20004);

				// カーソル表示
				if (GameForm.StatusY <= 3)
				{
					g.SetColor(159, 189, 255);
					g.FillRect(25, _row + 16 * GameForm.StatusY - 13, 188, 14);
					g.DrawImage(GameForm.imgMain, 211 + (GameForm.KeyAnimeT / 6) % 3, _row + 16 * GameForm.StatusY - 10, 66, 0, 16, 10);
				}
				else if (GameForm.StatusY == 4)
				{
					g.SetColor(159, 189, 255);
					g.FillRect(70, 197, 100, 14);
					g.DrawImage(GameForm.imgMain, 167 + (GameForm.KeyAnimeT / 6) % 3, 201, 66, 0, 16, 10);
				}

				// A negative BillGoBack puts the warning in place of the column headers.
				if (GameForm.BillGoBack[GameForm.BillIndex] < 0)
				{
					g.SetColor(255, 30, 30);
					g.DrawString(MyFormBase.LT("正門と道がつながっていません"), 120, _top - 12, 2);
				}
				else
				{
					// FormX 0 shows five per-subject columns. Other values show the name column
					// and four other values.
					if (GameForm.FormX == 0)
					{
						for (int n = 0; n <= 4; n++)
						{
							g.DrawImage(GameForm.imgDataIcon, 45 + 27 * n, _top - 11, 0 + 23 * n, 33, 23, 12);
						}
					}
					else
					{
						for (int n = 0; n <= 3; n++)
						{
							g.DrawImage(GameForm.imgDataIcon, 111 + 16 * n, _top - 14, 0 + 16 * n, 0, 16, 16);
						}
					}

					g.SetColor(60, 100, 200);
					g.DrawString(MyFormBase.LT("成績"), 198, _top - 12, 2);
					g.FillRect(180, 123, 1, 62);
				}

				g.SetColor(60, 100, 200);
				g.DrawString(MyFormBase.LT("<0>の平均学力", GameForm.JClass(GameForm.BillClass[GameForm.BillIndex])), 34, 77);

				g.SetColor(30, 30, 30);
				int _total = 0;
				int _count = 0;
				// Walks every seat up to BillInMax. A negative BillHuman entry is an empty seat
				// and is left out of the average.
				for (int n = 0; n < GameForm.BillInMax[GameForm.BillIndex]; n++)
				{
					int _yenY = _top + 4 + 12 + 16 * n;

					if (GameForm.BillHuman[GameForm.BillIndex][n] >= 0)
					{
						// Also writes GameForm.HumanIndex, which ends up holding the last occupied
						// seat's human.
						GameForm.HumanIndex = GameForm.BillHuman[GameForm.BillIndex][n];

						g.SetClip(24, _row + 16 * n - 12 - 5, 16, 18);
						GameForm.DrawHuman(g, 24, _row + 16 * n - 12 - 5,
							GameForm.HumanFace[GameForm.HumanIndex],
							GameForm.HumanBody(GameForm.HumanIndex),
							3,
							GameForm.HumanFireNow[GameForm.HumanIndex]);
						g.ClearClip();

						_count++;
						int _sum = 0;
						// _sum adds the five CallKamokuNow values; it feeds both the average and
						// the bar.
						for (int m = 0; m <= 4; m++)
						{
							_sum += GameForm.CallKamokuNow(GameForm.HumanZyumin[GameForm.HumanIndex], m);
						}
						_total += _sum;

						if (GameForm.FormX == 0)
						{
							for (int m = 0; m <= 4; m++)
							{
								GameForm.DrawYen(g, 64 + 27 * m, _yenY, GameForm.CallKamokuNow(GameForm.HumanZyumin[GameForm.HumanIndex], m), 0, 1, 1);
							}
						}
						else
						{
							// A negative HumanStatus draws the name in red.
							if (GameForm.HumanStatus[GameForm.HumanIndex] < 0) g.SetColor(255, 30, 30);
							else g.SetColor(30, 30, 30);
							g.DrawString(GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]], 43, _row + 16 * n - 12);

							for (int m = 0; m <= 3; m++)
							{
								GameForm.DrawYen(g, 115 + 16 * m, _yenY, GameForm.ZyuminSeikakuLevel[GameForm.HumanZyumin[GameForm.HumanIndex]][m], 0, 0, 2);
							}
						}

						// 成績バー
						if (_sum > 0)
						{
							// Bar width is 33 * sum / 500, so 250 gives 16 pixels, plus a 1-pixel
							// end cap.
							int _bar = _sum * 33 / 500;
							g.DrawImage(GameForm.imgMain, 180, _yenY, 131, 107, _bar, 8);
							g.DrawImage(GameForm.imgMain, 180 + _bar, _yenY, 131, 107, 1, 8);
							g.DrawImage(GameForm.imgMain, 180, _yenY, 131, 115, _bar, 7);
						}
					}
					else
					{
						g.SetColor(96, 96, 96);
						g.DrawString(MyFormBase.LT("空き"), 43, _row + 16 * n - 12);
					}
				}

				g.SetColor(30, 30, 30);
				// With no occupied seat, _count is raised to 1 so the average prints 0 without
				// dividing by zero.
				if (_count < 1) _count = 1;
				g.DrawString(MyFormBase.LT("<0>点", _total / _count), 200, 77, 4);

				g.SetColor(30, 30, 30);
				g.DrawString(MyFormBase.LT("特別授業を行う"), 120, 198, 2);
			}
			#endregion

			#region gyouzi
			if (GameForm.ModeForm == 45)
			{
				// Pages of five: ListMax 11 gives 3. ListMax 0 gives 1, because -1 / 5 truncates
				// to 0.
				int _pageMax = (GameForm.ListMax - 1) / 5 + 1;
				GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("行事開催") + " " + (GameForm.StatusX + 1) + "/" + _pageMax);

				if (_pageMax > 1)
				{
					surface.GameView.AddTouch(g, 1, 30 - (GameForm.KeyAnimeT / 4) % 3, 53, apdat_.resCom_.seb[0], 3, 16);
					surface.GameView.AddTouch(g, 1, 210 + (GameForm.KeyAnimeT / 4) % 3, 53, apdat_.resCom_.seb[0], 1, 18);
				}

				GameForm.DrawBox(g, 17, 85, 219, 179);

				// select_ follows the highlighted row of the page (scrollValue_ 0: the rows' values are 0-4).
				scrollValue_ = 0;
				select_ = GameForm.StatusY;
				g.SetColor(159, 189, 255);
				g.FillRect(24, 106 + 16 * GameForm.StatusY - 13, 189, 14);

				g.SetColor(60, 100, 200);
				g.DrawString(MyFormBase.LT("過去"), 134, 70, 4);
				g.DrawString(MyFormBase.LT("必要予算"), 212, 70, 4);

				for (int n = 0; n <= 4; n++)
				{
					// Items on page StatusX are List entries StatusX * 5 to StatusX * 5 + 4.
					int _index = GameForm.StatusX * 5 + n;
					if (_index < GameForm.ListMax)
					{
						// Because scrollValue_ was set to 0, the touch id is 0x20000 | n for the
						// row on the page.
						surface.GameView.AddTouch(g, 11, 24, 106 + 16 * n - 13, 189, 14, 0x20000 | scrollValue_ + n, TouchOption.Create(16).Margin(20, 20, 0, 0));

						g.SetColor(30, 30, 30);
						g.DrawString(GameForm.ZyugyoName[GameForm.List[_index]], 28, 106 + 16 * n - 12);
						g.DrawString(MyFormBase.LT("<0>回", GameForm.ZyugyoKaisai[GameForm.List[_index]]), 134, 106 + 16 * n - 12, 4);

						// The cost turns red when ZyugyoHiyou exceeds Shikin.
						if (GameForm.ZyugyoHiyou[GameForm.List[_index]] <= GameForm.Shikin) g.SetColor(30, 30, 30);
						else g.SetColor(255, 30, 30);
						g.DrawString(MyFormBase.YEN(GameForm.ZyugyoHiyou[GameForm.List[_index]]), 212, 106 + 16 * n - 12, 4);
					}
				}

				int _select = GameForm.StatusX * 5 + GameForm.StatusY;
				if (_select < GameForm.ListMax)
				{
					g.SetColor(60, 100, 200);
					// Both KaiwaLine entries are read before this call's AddKaiwa runs.
					g.DrawString(GameForm.KaiwaLine[0], 26, 183);
					g.DrawString(GameForm.KaiwaLine[1], 26, 198);

					// The two figures' outfits come from SeifukuKigae, picked by the selected
					// entry's ZyugyoKigae.
					GameForm.DrawHuman(g, 176, 182, 0, GameForm.SeifukuKigae[0][GameForm.ZyugyoKigae[GameForm.List[_select]]], 6);
					GameForm.DrawHuman(g, 196, 182, 35, GameForm.SeifukuKigae[1][GameForm.ZyugyoKigae[GameForm.List[_select]]], 6);

					GameForm.AddKaiwa(GameForm.ZyugyoMemo[GameForm.List[_select]], 0, 0, 14, 3);
				}
			}
			#endregion

			#region levelup
			if (GameForm.ModeForm == 46)
			{
				GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("施設のﾚﾍﾞﾙｱｯﾌﾟ"));
				GameForm.DrawBox(g, 17, 85, 219, 194);

				surface.GameView.AddTouch(g, 12, 219, 86, 3, 106, 0x100000, TouchOption.Create(new int[] { 1, 1, 0 }));

				int _katati = 0;
				if (GameForm.KentikuKatati[GameForm.KentikuIndex] == 1) _katati = 15;
				else if (GameForm.KentikuKatati[GameForm.KentikuIndex] == 2) _katati = -15;

				// Centres the building near x 117 with the same Katati and Z offsets as mode 42.
				// _by places its bottom at 171 + ZY for any height.
				int _bx = 120 - 3 - GameForm.KentikuHX[GameForm.KentikuIndex] / 2 + GameForm.KentikuZX[GameForm.KentikuIndex] + _katati;
				int _by = 142 - (GameForm.KentikuHY[GameForm.KentikuIndex] - 29) + GameForm.KentikuZY[GameForm.KentikuIndex];
				g.DrawImage(GameForm.imgBill[GameForm.KentikuGraph[GameForm.KentikuIndex]], _bx, _by, 0, 0, GameForm.KentikuHX[GameForm.KentikuIndex], GameForm.KentikuHY[GameForm.KentikuIndex]);

				for (int m = 0; m < GameForm.KenPlusMax; m++)
				{
					if (GameForm.KenPlusPoint[m] == GameForm.KentikuPoint[GameForm.KentikuIndex])
					{
						g.DrawImage(GameForm.imgBill[GameForm.KentikuGraph[GameForm.KentikuIndex]], _bx + GameForm.KenPlusX[m], _by + GameForm.KenPlusY[m],
                            GameForm.KenPlusCX[m], GameForm.KenPlusCY[m], GameForm.KenPlusWX[m], GameForm.KenPlusWY[m]);
					}
				}

				g.SetColor(60, 100, 200);
				// Name and level go in as one tab-joined argument for a template with placeholders
				// <0> and <1>.
				g.DrawString(MyFormBase.LT("<0>が Lv.<1>になりました", GameForm.KentikuName[GameForm.KentikuIndex] + "\t" + GameForm.KentikuLevel[GameForm.KentikuIndex]), 120, 70, 2);

				int[] _table = { 0, 0, 3, 3, 4, 4, 4, 3, 3, 0, 0, 0, 3, 3, 4, 4, 4, 3, 3, 0, 0, 0, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 0 };
				// The index runs 0 to 45 but the table has 37 entries, so 37 to 45 clamp to its
				// last value 0. This adds a rest at the end of each cycle, with each step lasting
				// two FormTime ticks.
				int _ani = GameForm.FormTime / 2 % 46;
				if (_ani > _table.Length - 1) _ani = _table.Length - 1;
				int _pose = _table[_ani];

				// 喜ぶ人たち
				g.DrawImage(GameForm.imgYorokobi, 39 - 2, 128 - 1, 19 * (GameForm.FormTime / 2 % 2), 60, 19, 30);
				g.DrawImage(GameForm.imgYorokobi, 181 - 2, 128 - 1, 19 * (GameForm.FormTime / 2 % 2 + 6), 60, 19, 30);

				// Pose 0 draws the plain figures; other poses pick frames from imgYorokobi, row 0
				// at 19 * (pose - 1) on the left and row 30 at 19 * (pose + 3) on the right.
				if (_pose == 0) GameForm.DrawHuman(g, 23, 132, 0, 0, 3);
				else g.DrawImage(GameForm.imgYorokobi, 23 - 2, 132 - 1, 19 * (_pose - 1), 0, 19, 30);

				if (_pose == 0) GameForm.DrawHuman(g, 197, 132, 35, 1, 6);
				else g.DrawImage(GameForm.imgYorokobi, 197 - 1, 132 - 1, 19 * (_pose + 3), 30, 19, 30);

				// The text reveal grows 2 pixels per FormTime tick from y 164, so FormTime 10
				// shows 20 pixels, and it is full at 30.
				int _h = GameForm.FormTime * 2;
				if (_h >= 60) _h = 60;

				// FormUnload is set once FormTime reaches 26, and from then on the blinking marker
				// below is drawn.
				if (GameForm.FormTime >= 26) GameForm.FormUnload = 1;

				g.SetClip(0, 164, 240, _h);
				g.SetColor(30, 30, 30);
				g.DrawString(MyFormBase.LT("研究ﾎﾟｲﾝﾄや人への影響が"), 120, 176, 2);
				g.SetColor(60, 100, 200);
				// Level 5 gets the maximum wording; any other level gets the plain one.
				if (GameForm.KentikuLevel[GameForm.KentikuIndex] == 5)
				{
					g.DrawString(MyFormBase.LT("最大にﾊﾟﾜｰｱｯﾌﾟしました!!"), 120, 198, 2);
				}
				else
				{
					g.DrawString(MyFormBase.LT("ﾊﾟﾜｰｱｯﾌﾟしました!!"), 120, 198, 2);
				}
				g.ClearClip();

				if (GameForm.FormUnload == 1 && (GameForm.KeyAnimeT / 6) % 2 == 0)
				{
					g.DrawImage(GameForm.imgMain, 208, 208, 60, 0, 6, 3);
				}

				surface.GameView.AddTouch(2);
			}
			#endregion

		}
	}
}
