/*
 * Draws one modal sub-form per call, picked by GameForm.ModeForm inside _draw2_1. The screens are
 * an event screen with a progress bar, talk text and a sprite animation; a single-entry card with
 * a confirm button; paged and scrolling lists whose rows show costs; a building preview with a
 * yes/no choice and a follow-up animation; three setup pages; a large clipped scene; a paged
 * six-line text window; and a scrolling results table. Nearly every value comes from static
 * GameForm fields. Each screen that accepts touch registers its areas with GameView.AddTouch in
 * the same pass that draws them, so touch targets always match the current frame. The method also
 * advances counters such as EventTime and FormTime2 and writes shared fields, so the call rate
 * sets animation speed and later readers see these writes.
 */
namespace form {
    using java.lang;
    using java.util;
    using bririlin.unity.ui;
    using bririlin.unity.surface;
    using UnityEngine;
    using GameView = surface.GameView;

    public partial class SubForm : MyFormBase, java.lang.JRunnable {
        /// <summary>
        /// Per-frame draw for ModeForm values 27 to 37. Each block tests ModeForm for equality and
        /// no block changes it, so at most one block runs per call. Text drawn at x 120 with anchor
        /// 2 is centred on that x; the talk code computes the same centring by hand when it places
        /// lines at 120 - width/2. The locals are scratch values that several blocks reuse: p and q
        /// hold positions, m and n loop counters, and c a frame or a count.
        /// </summary>
        private void _draw2_1(bririlin.unity.ui.Graphics g) {
            int i;
            int j, m, n, o, p = 0, q = 0;
            int c, r, u, v, ad;
            int i4;
            string s2;
            // Fetched once so the talk blocks can measure line widths with the font the Graphics
            // is currently using.
            bririlin.unity.ui.Font font_ = g.GetFont(null);
            // Event screen with three pages. Pages 0 and 1 show a progress bar and the current
            // entry's name. Page 2 shows up to three talk lines over one of two sprite animations
            // chosen by FormX.
            if (GameForm.ModeForm == 27) {
                if (GameForm.FormPageNow == 0) {
                    GameForm.DrawWindow(g, 220, 176, 11, LT("特別授業中"));
                } else if (GameForm.FormPageNow == 1) {
                    GameForm.DrawWindow(g, 220, 176, 11, LT("行事"));
                } else if (GameForm.FormPageNow == 2) {
                    GameForm.DrawWindow(g, 220, 176, 11, LT("イベント"));
                }
                // The framed box, then the 180×80 backdrop at (30,72). Every clip in this screen
                // reuses that rectangle, so sprites never spill past the picture.
                GameForm.DrawBox(g, 17, 66, 223, 212);
                g.DrawImage(GameForm.imgEvent[0], 30f, 72f, 0, 0, 180, 80);
                if (GameForm.FormPageNow <= 1) {
                    // m is the bar's fill amount. A SceneTime past SceneTimeMax drops back to 0
                    // instead of being held at the maximum, so the bar empties rather than staying
                    // full.
                    m = GameForm.SceneTime;
                    if (m > GameForm.SceneTimeMax) m = 0;
                    // The 52×8 empty frame is drawn first and the fill on top of it. The fill
                    // width grows linearly: with SceneTime 15 and SceneTimeMax 60 it is 15*52/60 =
                    // 13 px.
                    g.DrawImage(GameForm.imgMain, 94f, 160f, 134, 148, 52, 8);
                    g.DrawImage(GameForm.imgMain, 94f, 160f, 134, 156, m * 52 / GameForm.SceneTimeMax, 7);
                    g.SetColor(30, 30, 30);
                    if (GameForm.FormPageNow == 0) {
                        g.DrawString(GameForm.ZyugyoName[GameForm.ZyugyoIndex], 120f, 174f, 2);
                    } else if (GameForm.FormPageNow == 1) {
                        g.DrawString(GameForm.GyouziName[GameForm.GyouziIndex], 120f, 174f, 2);
                    }
                    // FormUnload is the shared completion flag. Here it adds a label under the
                    // name, and at the end of this screen it makes the continue marker blink.
                    if (GameForm.FormUnload == 1) {
                        g.SetColor(30, 30, 30);
                        g.DrawString(LT("完了"), 120f, 190f, 2);
                    }
                }else if(GameForm.FormPageNow == 2){
                    // i is an extra downward shift for the talk block. It stays 0 unless the
                    // current page has empty second or third lines.
                    i = 0;
                    // When the last page is reached (KaiwaMax 7 gives last page (7-1)/3 = 2) and
                    // EventYesNo is not negative, the block keeps shift 0 even if lines are empty.
                    // Each page occupies three consecutive KaiwaLine slots starting at
                    // KaiwaPage*3.
                    if (GameForm.KaiwaPage >= (GameForm.KaiwaMax - 1) / 3 && GameForm.EventYesNo >= 0) {
                    } else if (GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + 1] == string.Empty &&
                               GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + 2] == string.Empty) {
                        // When only the first line has text, the block is pushed down by
                        // 16. When two lines have text it moves down 8. This keeps short
                        // messages near the vertical centre.
                        i = 16;
                    } else if (GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + 2] == string.Empty) {
                        i = 8;
                    }
                    // With EventStringCenter 0, all three lines start at one shared left edge. The
                    // edge is 120 minus half the widest line, so the block as a whole is centred
                    // while its lines stay left-aligned. Any other value centres each line on its
                    // own.
                    if (GameForm.EventStringCenter == 0) {
                        j = 0;
                        for (m = 0; m < 3; m++) {
                            if (j < font_.StringWidth(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + m])) {
                                j = font_.StringWidth(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + m]);
                            }
                        }
                        for (m = 0; m < 3; m++) {
                            g.SetColor(220, 240, 255);
                            // Each line is drawn twice: first in the light colour one pixel lower,
                            // then in the dark colour on top, which leaves a one-pixel shadow. The
                            // baseline is 160 + 16*m + i, so with i = 16 the first line sits at
                            // 176.
                            g.DrawString(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + m], 
                                120 - j / 2, 108 + 16 * (4 + m) + i + 1 - 12);
                            g.SetColor(30, 70, 170);
                            g.DrawString(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + m], 
                                120 - j / 2, 108 + 16 * (4 + m) + i - 12);
                        }
                    } else {
                        for (m = 0; m < 3; m++) {
                            g.SetColor(220, 240, 255);
                            g.DrawString(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + m], 120, 108 + 16 * (4 + m) + i + 1 - 12, 2);
                            g.SetColor(30, 70, 170);
                            g.DrawString(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + m], 120, 108 + 16 * (4 + m) + i - 12, 2);
                        }
                    }
                    // Advances once on every call. All the positions and phase switches below read
                    // the new value, so the animation runs at the rate this method is called.
                    GameForm.EventTime++;
                    // FormX picks the animation. Value 0 is a looping walk that ends the screen
                    // after about 71 ticks. Value 1 is a single timeline that shows a result
                    // message at tick 120.
                    if (GameForm.FormX == 0) {
                        c = 0;
                        // Walk frame 0, 1 or 2 changes every four ticks: EventTime 0–3 gives 0,
                        // 4–7 gives 1, 8–11 gives 2, and 12 starts over. For example EventTime 9
                        // gives 9/4 = 2 and 2 % 3 = 2.
                        if (GameForm.EventTime / 4 % 3 == 0) {
                            c = 0;
                        } else if (GameForm.EventTime / 4 % 3 == 1) {
                            c = 1;
                        } else if (GameForm.EventTime / 4 % 3 == 2) {
                            c = 2;
                        }
                        p = 0;
                        q = 0;
                        // Mode 0 walks right at 2 px per tick at y 124. After tick 57 the sprite
                        // also rises half a pixel per tick, so at tick 65 it sits at y 124 - 4 =
                        // 120.
                        if (GameForm.EventAnimeMode == 0) {
                            p = 0 + GameForm.EventTime * 2;
                            q = 124;
                            if (GameForm.EventTime > 57) {
                                q -= (GameForm.EventTime - 57) / 2;
                            }
                            // The first tick above 70 (tick 71, x 142) moves to mode 1, restarts
                            // the timer and raises FormUnload. The screen can then be closed while
                            // the walk goes on, and mode 0 is never entered again here.
                            if (GameForm.EventTime > 70) {
                                GameForm.EventAnimeMode = 1;
                                GameForm.EventTime = 0;
                                GameForm.FormUnload = 1;
                            }
                            GameForm.EventAnime = 0;
                        } else if (GameForm.EventAnimeMode == 1) {
                            p = 170 - GameForm.EventTime * 2;
                            q = 119;
                            if (GameForm.EventTime > 50) {
                                GameForm.EventAnimeMode = 2;
                                GameForm.EventTime = 0;
                            }
                            GameForm.EventAnime = 1;
                        } else if (GameForm.EventAnimeMode == 2) {
                            p = 40 + GameForm.EventTime * 2;
                            q = 119;
                            if (GameForm.EventTime > 55) {
                                GameForm.EventAnimeMode = 1;
                                GameForm.EventTime = 0;
                            }
                            GameForm.EventAnime = 0;
                        }
                        // Clipping is needed because x runs from 0 up to 170, and the 15×17 sprite
                        // would otherwise be drawn outside the backdrop.
                        g.SetClip(30f, 72f, 180f, 80f);
                        g.DrawImage(GameForm.imgAnimal[0], p, q, 15 * c, 17 * (1 + GameForm.EventAnime), 
                            15, 17);
                        g.ClearClip();
                        // This part of the backdrop is drawn over the sprite in every mode. The
                        // matching left part is added only once the loop modes have started, so
                        // from then on the sprite passes behind both sides.
                        g.DrawImage(GameForm.imgEvent[0], 146f, 108f, 116, 36, 64, 29);
                        if (GameForm.EventAnimeMode > 0) {
                            g.DrawImage(GameForm.imgEvent[0], 30f, 108f, 0, 36, 70, 29);
                        }
                    } else if (GameForm.FormX == 1) {
                        p = 0;
                        q = 124;
                        // Horizontal position in three stages: 2 px per tick up to tick 50 (x
                        // 100), then 1 px per tick up to tick 95 (x 145), then it stays still. For
                        // example tick 70 gives 100 + 20 = 120.
                        if (GameForm.EventTime <= 50) {
                            p = 0 + GameForm.EventTime * 2;
                        } else if (GameForm.EventTime <= 95) {
                            p = 100 + (GameForm.EventTime - 50);
                        } else {
                            p = 145;
                        }
                        // The last argument selects the figure's pose. It is 6 before tick 120,
                        // then 16 if EventSuccess is 1 and 14 otherwise, so the pose changes on
                        // the same tick the message appears.
                        if (GameForm.EventTime < 120) {
                            GameForm.DrawHuman(g, 156, 110, GameForm.HumanFace[GameForm.EventTargetHuman], 
                                GameForm.HumanBody(GameForm.EventTargetHuman), 6);
                        } else if (GameForm.EventSuccess == 1) {
                            GameForm.DrawHuman(g, 156, 110, GameForm.HumanFace[GameForm.EventTargetHuman], 
                                GameForm.HumanBody(GameForm.EventTargetHuman), 16);
                        } else {
                            GameForm.DrawHuman(g, 156, 110, GameForm.HumanFace[GameForm.EventTargetHuman], 
                                GameForm.HumanBody(GameForm.EventTargetHuman), 14);
                        }
                        c = 0;
                        // The walk frame only cycles while the sprite is moving (up to tick 95).
                        // Once it stops at x 145, frame 0 is used.
                        if (GameForm.EventTime <=95) {
                            if (GameForm.EventTime / 4 % 3 == 0) {
                                c = 0;
                            } else if (GameForm.EventTime / 4 % 3 == 1) {
                                c = 1;
                            } else if (GameForm.EventTime / 4 % 3 == 2) {
                                c = 2;
                            }
                        }
                        // This branch draws the sprite only while EventAnimeMode is 0 and never
                        // sets EventAnime. The sprite row therefore comes from whatever value an
                        // earlier pass left behind.
                        if (GameForm.EventAnimeMode == 0) {
                            g.SetClip(30f, 72f, 180f, 80f);
                            g.DrawImage(GameForm.imgAnimal[0], p, q, 15 * c, 
                                17 * (1 + GameForm.EventAnime), 15, 17);
                            g.ClearClip();
                        }
                        // Runs only on the pass where EventTime is exactly 120, so the sound and
                        // the AddKaiwa message happen once. The outcome, EventSuccess, picks both
                        // the sound id and the message template. The target's name is passed
                        // through Seibetu.
                        if (GameForm.EventTime == 120) {
                            if (GameForm.EventSuccess == 1) {
                                GameForm.SoundPlay(1, 0);
                                GameForm.AddKaiwa(
                                    LT("なんと<0>に|ノラ犬がなついています!!",
                                        GameForm.Seibetu(GameForm.HumanZyumin[GameForm.EventTargetHuman], 
                                            GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.EventTargetHuman]])), 
                                    0, 0, 14, 3);
                            } else {
                                GameForm.SoundPlay(1, 4);
                                GameForm.AddKaiwa(
                                    LT("なんと<0>が|ノラ犬に噛まれました!!",
                                        GameForm.Seibetu(GameForm.HumanZyumin[GameForm.EventTargetHuman], 
                                            GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.EventTargetHuman]])), 
                                    0, 0, 14, 3);
                            }
                        }
                        // From tick 120 on, a bubble is drawn beside the figure. It uses index 38
                        // on success and 37 otherwise.
                        if (GameForm.EventTime >= 120) {
                            i4 = 37;
                            if (GameForm.EventSuccess == 1) {
                                i4 = 38;
                            } else {
                                i4 = 37;
                            }
                            if (i4 >= 0) {
                                p = 164;
                                q = 90;
                                GameForm.DrawFuki(g, p, q, i4, false);
                            }
                        }
                        // The screen becomes closable 15 ticks after the message, at tick 135.
                        if (GameForm.EventTime >= 135) {
                            GameForm.FormUnload = 1;
                        }
                    }
                }
                // Shared with the other screens: once FormUnload is set, a small marker at the
                // bottom-right blinks, shown for six KeyAnimeT ticks and hidden for the next six.
                if (GameForm.FormUnload == 1 && GameForm.KeyAnimeT / 6 % 2 == 0) {
                    g.DrawImage(GameForm.imgMain, 208f, 213f, 60, 0, 6, 3);
                }
            }
            // Card for one entry of GameForm.List. StatusX is the page index. The card shows a
            // figure, five subject values, two labelled values and a single confirm button.
            if (GameForm.ModeForm == 28) {
                // Writes the shared ZyuminIndex every frame. Every lookup below, and any code that
                // reads ZyuminIndex after this draw, uses the entry on the current page.
                GameForm.ZyuminIndex = GameForm.List[GameForm.StatusX];
                // With two or more entries, the title gets a "page/total" counter (StatusX+1 over
                // ListMax) and bobbing left and right arrows. Each arrow also gets a touch area.
                if (GameForm.ListMax >= 2) {
                    GameForm.DrawWindow(g, 220, 170, 11, LT("教員の新規採用")
                        + " " + (GameForm.StatusX + 1) + "/" + GameForm.ListMax);
                    // KeyAnimeT/4%3 runs 0, 1, 2, so the left arrow moves left and the right arrow
                    // moves right by up to 2 px.
                    g.DrawImage(GameForm.imgMain, 30 - GameForm.KeyAnimeT / 4 % 3, 50f, 20, 0, 4, 8);
                    g.DrawImage(GameForm.imgMain, 206 + GameForm.KeyAnimeT / 4 % 3, 50f, 16, 0, 4, 8);
                    GameView.AddTouch(g, 1, 30 - GameForm.KeyAnimeT / 4 % 3, 53, 
                        resCom_.seb[0], 3, 16);
                    GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 4 % 3, 53, 
                        resCom_.seb[0], 1, 18);
                } else {
                    GameForm.DrawWindow(g, 220, 170, 11, LT("教員採用"));
                }
                GameView.AddTouch(g, 12, 219, 86, 3, 107,
                    1048576, TouchOption.Create(1, 1, 0));
                GameForm.DrawBox(g, 17, 85, 219, 195);
                g.SetColor(60, 100, 200);
                g.DrawString(GameForm.Seibetu(GameForm.ZyuminIndex, 
                    GameForm.ZyuminName[GameForm.ZyuminIndex]), 120, 70, 2);
                GameForm.EventGChange(1, GameForm.DreamHomeGraph[GameForm.ZyuminZikkaDream[GameForm.ZyuminIndex]]);
                g.SetClip(0f, 93f, 240f, 147f);
                // The picture is centred on x 64 with its bottom edge fixed at y 150 (y = 150
                // minus its height). The clip keeps it inside the band from y 93 to y 240 whatever
                // its size.
                g.DrawImage(GameForm.imgEvent[1], 64f - GameForm.imgEvent[1].GetWidth() / 2, 150 - GameForm.imgEvent[1].GetHeight(), 
                    0, 0, GameForm.imgEvent[1].GetWidth(), GameForm.imgEvent[1].GetHeight());
                g.ClearClip();
                // FormTime2 loops from 0 to 80. m follows it but is capped at 20, so the figure
                // slides over the first 20 ticks and then holds until the loop wraps. At m 20 it
                // is 10 px left and 5 px down, at (46,127).
                GameForm.FormTime2++;
                if (GameForm.FormTime2 > 80) GameForm.FormTime2 = 0;
                m = GameForm.FormTime2;
                if (m > 20) m = 20;
                //顔
                GameForm.DrawHuman(g, 56 - m / 2, 122 + m / 4, GameForm.ZyuminFace[GameForm.ZyuminIndex], 
                    GameForm.ZyuminBody[GameForm.ZyuminIndex], 
                    6 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4]);
                // Five columns 29 px apart. The icon for column m is taken 23*m px into the icon
                // strip, and CallKamokuNow(ZyuminIndex, m) gives the value drawn under it.
                for (m = 0; m < 5; m++) {
                    g.DrawImage(GameForm.imgDataIcon, 72 + 29 * m, 162f, 0 + 23 * m, 33, 23, 12);
                    GameForm.DrawYen(g, 92 + 29 * m, 178,
                        GameForm.CallKamokuNow(GameForm.ZyuminIndex, m), 0, 1, 1);
                }
                g.SetColor(60, 100, 200);
                g.DrawString(LT("指導力"), 28f, 162f);
                g.DrawImage(GameForm.imgMain, 32f, 178f, 73, 84, 16, 10);
                // A further value drawn next to its own icon, taken from element 0 of
                // ZyuminSeikakuLevel for this entry.
                GameForm.DrawYen(g, 50, 178, GameForm.ZyuminSeikakuLevel[GameForm.ZyuminIndex][0], 0, 0);
                g.SetColor(60, 100, 200);
                g.DrawString(LT("給料"), 120f, 104f);
                g.DrawString(LT("前職"), 120f, 130f);
                g.SetColor(30, 30, 30);
                g.DrawString(YEN(GameForm.ZyuminKyuyo[GameForm.ZyuminIndex]), 210f, 104f, 4);
                g.DrawString(GameForm.ZyuminFrom[GameForm.ZyuminIndex], 180f, 130f, 2);
                g.SetColor(159, 189, 255);
                // The button fill and its touch area share the rectangle 88,197,64,14, so moving
                // one means moving the other.
                g.FillRect(88f, 197f, 64f, 14f);
                GameView.AddTouch(g, 3, 88, 197, 64, 14, 131072);
                g.DrawImage(GameForm.imgMain, 149 + GameForm.KeyAnimeT / 6 % 3, 201f, 66, 0, 16, 10);
                g.SetColor(30, 30, 30);
                g.DrawString(LT("採用する"), 120f, 198f, 2);
            }
            if (GameForm.ModeForm == 29) {
            }
            // Paged list, five rows per page, of entries from GameForm.List. Each row shows a
            // name, a cost icon, a cost label and a point value. The selected row's five subject
            // gains are marked below the list.
            if (GameForm.ModeForm == 30) {
                // Page count is (ListMax-1)/5+1: 12 entries give 3 pages, and 5 entries give 1,
                // which uses the plain title without a counter or arrows.
                if ((GameForm.ListMax - 1) / 5 + 1 > 1) {
                    GameForm.DrawWindow(g, 220, 170, 11, LT("<0>に特別授業", GameForm.BillName[GameForm.BillIndex])
                        + " " + (GameForm.StatusX + 1) + "/" + ((GameForm.ListMax - 1) / 5 + 1));
                    g.DrawImage(GameForm.imgMain, 30 - GameForm.KeyAnimeT / 4 % 3, 50f, 20, 0, 4, 8);
                    g.DrawImage(GameForm.imgMain, 210 + GameForm.KeyAnimeT / 4 % 3, 50f, 16, 0, 4, 8);
                    GameView.AddTouch(g, 1, 30 - GameForm.KeyAnimeT / 4 % 3, 53, 
                        resCom_.seb[0], 3, 16);
                    GameView.AddTouch(g, 1, 210 + GameForm.KeyAnimeT / 4 % 3, 53, 
                        resCom_.seb[0], 1, 18);
                } else {
                    GameForm.DrawWindow(g, 220, 170, 11, LT("<0>に特別授業", LT(GameForm.BillName_(GameForm.BillIndex))));
                }
                GameForm.DrawBox(g, 17, 85, 219, 179);
                // select_ follows the highlighted row of the page (the rows' values are 0-4).
                scrollValue_ = 0;
                select_ = GameForm.StatusY;
                g.SetColor(159, 189, 255);
                // The row highlight sits at 106 + 16*row - 13. Rows and their touch
                // areas below use the same base, so they line up.
                g.FillRect(24f, 106 + 16 * GameForm.StatusY - 13, 189f, 14f);
                g.SetColor(60, 100, 200);
                g.DrawString(LT("授業内容"), 28f, 70f);
                g.DrawString(LT("消費ﾎﾟｲﾝﾄ"), 148f, 70f);
                // Two standing figures in the corners, dressed from element 0 of SeifukuKigae[0]
                // and SeifukuKigae[1].
                GameForm.DrawHuman(g, 24, 182, 0, GameForm.SeifukuKigae[0][0], 3);
                GameForm.DrawHuman(g, 200, 182, 35, GameForm.SeifukuKigae[1][0], 6);
                for (m = 0; m < 5; m++) {
                    // Rows past the end of the list are left blank. A touch area is still
                    // registered for them, but without the argument 16.
                    if (GameForm.StatusX * 5 + m < GameForm.ListMax) {
                        g.SetColor(30, 30, 30);
                        // The entry on row m of page StatusX is List[StatusX*5 + m]. For example
                        // page 2, row 3 uses List[13].
                        g.DrawString(GameForm.ZyugyoName[GameForm.List[GameForm.StatusX * 5 + m]], 
                            28f, 106 + 16 * m - 12);
                        //アイコン縦
                        g.DrawImage(GameForm.imgDataIcon, 140f, 106 + 16 * m - 15, 
                            16 * GameForm.ZyugyoKenkyuIndex[GameForm.List[GameForm.StatusX * 5 + m]], 
                            16, 16, 16);
                        //授業の成果
                        g.DrawString(LT(GameForm.KenkyuString[GameForm.ZyugyoKenkyuIndex[GameForm.List[GameForm.StatusX * 5 + m]]]),
                            162f, 106 + 16 * m - 12);
                        // The cost is compared with the points held of that same kind. When the
                        // cost is higher, it is passed to DrawYen negated, so rows that cannot be
                        // paid show differently from rows that can.
                        if (GameForm.ZyugyoKenkyuPoint[GameForm.List[GameForm.StatusX * 5 + m]] > 
                            GameForm.KenkyuPoint[GameForm.ZyugyoKenkyuIndex[GameForm.List[GameForm.StatusX * 5 + m]]]) {
                            GameForm.DrawYen(g, 208,
                                106 + 16 * m - 10, -GameForm.ZyugyoKenkyuPoint[GameForm.List[GameForm.StatusX * 5 + m]],
                                0, 1);
                        } else {
                            GameForm.DrawYen(g, 208,
                                106 + 16 * m - 10, GameForm.ZyugyoKenkyuPoint[GameForm.List[GameForm.StatusX * 5 + m]],
                                0, 1);
                        }
                        GameView.AddTouch(g, 11, 24, 106 + 16 * m - 13, 189, 14, 131072 | m,
                            TouchOption.Create(16).Margin(20,20,1,1));
                    } else {
                        GameView.AddTouch(g, 11, 24, 106 + 16 * m - 13, 189, 14, 131072 | m,
                            TouchOption.Create().Margin(20,20,1,1));
                    }
                }
                // Runs only when the highlighted row holds an entry. Of the five subject icons,
                // those where the entry's ZyugyoKamokuUp is above 0 get a 15×21 marker drawn over
                // them.
                if (GameForm.StatusX * 5 + GameForm.StatusY < GameForm.ListMax) {
                    for (m = 0; m < 5; m++) {
                        g.DrawImage(GameForm.imgDataIcon, 50 + 29 * m, 182f, 0 + 23 * m, 33, 23, 12);
                        if (GameForm.ZyugyoKamokuUp[GameForm.List[GameForm.StatusX * 5 + GameForm.StatusY]][m] > 0) {
                            c = 0;
                            g.DrawImage(GameForm.imgMain, 50 + 29 * m + 4, 191f, 0 + c * 15, 125, 15, 21);
                        }
                    }
                }
            }
            // Scrolling list of six visible rows. FormY is the first visible entry and StatusY the
            // highlighted row. Up to three point costs are shown per row, and a bottom message
            // reports whether the highlighted entry can be paid for.
            if (GameForm.ModeForm == 31) {
                GameForm.DrawWindow(g, 220, 170, 11, LT("新しい施設を研究"));
                GameForm.DrawBox(g, 17, 85, 219, 195);
                // Keeps select_ equal to the absolute index FormY + StatusY, and scrollValue_
                // equal to FormY. They are rewritten only when either value has moved, so on an
                // unchanged frame they stay as they are.
                if (GameForm.StatusY != select_ - scrollValue_||
                    GameForm.FormY != scrollValue_) {
                    scrollValue_ = GameForm.FormY;
                    select_ = GameForm.StatusY + scrollValue_;
                }
                // Both calls register the same scrollbar. Flag(4) is added only when the list has
                // at least six entries, which is more than the visible rows can hold without
                // scrolling.
                if (GameForm.ListMax < 6) {
                    GameView.AddTouch(g, 12, 219, 86, 3, 107, 262144, TouchOption.Create(GameForm.ListMax,6,131072));
                } else {
                    GameView.AddTouch(g, 12, 219, 86, 3, 107, 262144, TouchOption.Create(GameForm.ListMax,6,131072).Flag(4));
                }
                g.SetColor(159, 189, 255);
                g.FillRect(24f, 106 + 16 * GameForm.StatusY - 13, 189f, 14f);
                //ポイントの表示
                g.SetColor(60, 100, 200);
                g.DrawString(LT("消費ﾎﾟｲﾝﾄ"), 28f, 70f);
                // The three kind icons in the header sit 17 px left of each cost column (150 +
                // 28*m), so each icon lines up over the numbers of its kind.
                for (m = 0; m < 3; m++) {
                    g.DrawImage(GameForm.imgDataIcon, 150 + 28 * m - 13 - 3 - 1, 68f, 16 * m, 16, 16, 16);
                }
                // Row m shows entry FormY + m. Its touch value is 131072 with the absolute index
                // scrollValue_ + m OR-ed into the low bits, so a tap names the entry itself, not
                // its screen row.
                for (m = 0; m < 6; m++) {
                    if (GameForm.FormY + m < GameForm.ListMax) {
                        GameView.AddTouch(g, 11, 24, 106 + 16 * m - 13, 189, 14, 131072 | scrollValue_ + m,
                            TouchOption.Create(16).Margin(20,20,0,0));
                        // p ends as the highest kind whose cost exceeds the points held, or -1 if
                        // every cost can be paid. With costs (5,0,3) and points (10,0,2), only
                        // kind 2 is short, so p is 2 and the whole row is drawn red.
                        p = -1;
                        for (i = 0; i < 3; i++) {
                            if (GameForm.KenkyuCost(GameForm.List[GameForm.FormY + m], i) > 
                                GameForm.KenkyuPoint[i]) p = i;
                        }
                        if (p >= 0) {
                            g.SetColor(255, 30, 30);
                            for (i = 0; i < 3; i++) {
                                // Only kinds with a positive cost are drawn. An unaffordable row
                                // passes every cost negated.
                                if (GameForm.KenkyuCost(GameForm.List[GameForm.FormY + m], i) > 0) {
                                    GameForm.DrawYen(g, 150 + 28 * i, 106 + 16 * m - 10, -GameForm.KenkyuCost(GameForm.List[GameForm.FormY + m], i), 
                                        0, 1);
                                }
                            }
                        } else {
                            g.SetColor(30, 30, 30);
                            for (i = 0; i < 3; i++) {
                                if (GameForm.KenkyuCost(GameForm.List[GameForm.FormY + m], i) > 0) {
                                    GameForm.DrawYen(g, 150 + 28 * i, 
                                        106 + 16 * m - 10, GameForm.KenkyuCost(GameForm.List[GameForm.FormY + m], i), 0, 1);
                                }
                            }
                        }
                        g.DrawString(GameForm.KentikuName[GameForm.List[GameForm.FormY + m]], 28f, 106 + 16 * m - 12);
                        g.DrawString(LT("Lv.") + GameForm.KentikuLevel[GameForm.List[GameForm.FormY + m]], 100f, 106 + 16 * m - 12);
                    }
                }
                // The footer reuses the same shortfall test for the highlighted entry. It names
                // kind p, the last short kind, and otherwise shows the confirm prompt.
                if (GameForm.FormY + GameForm.StatusY < GameForm.ListMax) {
                    p = -1;
                    for (m = 0; m < 3; m++) {
                        if (GameForm.KenkyuCost(GameForm.List[GameForm.FormY + GameForm.StatusY], m) > 
                            GameForm.KenkyuPoint[m]) p = m;
                    }
                    if (p >= 0 && p <= 3) {
                        g.SetColor(255, 30, 30);
                        g.DrawString(LT("<0>ﾎﾟｲﾝﾄが足りません", LT(GameForm.KenkyuString[p])), 120f, 198f, 2);
                    } else {
                        g.SetColor(30, 30, 30);
                        g.DrawString(LT("決定キーで研究をします"), 120f, 198f, 2);
                    }
                }
            }
            // Preview of the entry KentikuIndex. Page 0 asks yes or no with the preview shifted
            // left. Any other page is the completion view, centred and animated.
            if (GameForm.ModeForm == 32) {
                if (GameForm.FormPageNow == 0) {
                    GameForm.DrawWindow(g, 220, 170, 11, LT("新しい施設を研究"));
                } else {
                    GameForm.DrawWindow(g, 220, 170, 11, LT("新しい施設の研究完了"));
                }
                GameForm.DrawBox(g, 17, 85, 219, 194);
                GameView.AddTouch(g, 12, 219, 86, 3, 107, 1048576, TouchOption.Create(1, 1, 0));
                // KentikuKatati 1 shifts the picture 15 px right and 2 shifts it 15 px left. Any
                // other value leaves it in place.
                p = 0;
                if (GameForm.KentikuKatati[GameForm.KentikuIndex] == 1) {
                    p = 15;
                } else if (GameForm.KentikuKatati[GameForm.KentikuIndex] == 2) {
                    p = -15;
                }
                q = 120;
                // Horizontal centre of the picture: 90 on the question page, which leaves room for
                // the figures on the right, and 120 on the completion page.
                if (GameForm.FormPageNow == 0) {
                    q = 120 - 30;
                } else {
                    q = 120;
                }
                // The picture's left edge is centre - 3 - HX/2 + ZX + p. Its top is 142 - (HY -
                // 29) + ZY, so every picture shares one bottom line. For example HY 45 puts the
                // top at 126 + ZY.
                g.DrawImage(GameForm.imgBill[GameForm.KentikuGraph[GameForm.KentikuIndex]], 
                    q - 3 - GameForm.KentikuHX[GameForm.KentikuIndex] / 2 + GameForm.KentikuZX[GameForm.KentikuIndex] + p, 
                    142 - (GameForm.KentikuHY[GameForm.KentikuIndex] - 29) + GameForm.KentikuZY[GameForm.KentikuIndex], 
                    0, 0, GameForm.KentikuHX[GameForm.KentikuIndex], GameForm.KentikuHY[GameForm.KentikuIndex]);
                // ここになれてたら、プラス部分も表示してあげる
                for (j = 0; j < GameForm.KenPlusMax; j++) {
                    // Extra pieces whose KenPlusPoint equals this entry's KentikuPoint are drawn
                    // from the same image. They use the same origin moved by KenPlusX/Y, with
                    // source rectangle CX, CY, WX, WY, so they stay attached to the picture when
                    // it moves.
                    if (GameForm.KenPlusPoint[j] == GameForm.KentikuPoint[GameForm.KentikuIndex]) {
                        g.DrawImage(GameForm.imgBill
                            [GameForm.KentikuGraph[GameForm.KentikuIndex]], 
                            q - 3 - GameForm.KentikuHX[GameForm.KentikuIndex] / 2 + GameForm.KentikuZX[GameForm.KentikuIndex] + GameForm.KenPlusX[j] + p, 
                            142 - (GameForm.KentikuHY[GameForm.KentikuIndex] - 29) + GameForm.KentikuZY[GameForm.KentikuIndex] + GameForm.KenPlusY[j], 
                            GameForm.KenPlusCX[j], GameForm.KenPlusCY[j],
                            GameForm.KenPlusWX[j], GameForm.KenPlusWY[j]);
                    }
                }

                // The left figure appears only when KentikuKatati is 0, which is when the picture
                // is not shifted.
                if (GameForm.FormPageNow == 0) {
                    if (GameForm.KentikuKatati[GameForm.KentikuIndex] == 0) {
                        GameForm.DrawHuman(g, 26, 138, 77, 2, 3);
                    }
                    GameForm.DrawGariben(g, 150, 150, GameForm.FormTime / 2 % 24);
                    // 右端に人間。
                    GameForm.DrawHuman(g, 192, 138, 78, 54, 6);
                    p = 164 + 8 + 2;
                    q = 110;
                    r = 32;
                    GameForm.DrawFuki(g, p, q, r, false);
                    g.SetColor(60, 100, 200);
                    g.DrawString(LT("<0>を研究します",
                        GameForm.KentikuName[GameForm.KentikuIndex]), 120f, 70f, 2);
                    g.SetColor(159, 189, 255);
                    // The highlight x is 58 + YesNoX*72, so YesNoX 0 covers the first touch area
                    // (x 58) and 1 covers the second (x 130). The two touch values differ only in
                    // their lowest bit.
                    g.FillRect(58 + GameForm.YesNoX * 72, 197f, 52f, 14f);
                    GameView.AddTouch(g, 3, 58, 197, 52, 14, 851968);
                    GameView.AddTouch(g, 3, 130, 197, 52, 14, 851969);
                    g.SetColor(30, 30, 30);
                    // Jp() picks one combined string whose spacing lines up with both areas.
                    // Otherwise two separate labels are centred 37 px either side of x 120, over
                    // the touch areas.
                    if(Jp()){
                        g.DrawString(LT(" はい \u3000\u3000\u3000いいえ"), 120, 198, 2);
                    } else {
                        g.DrawString(LT("はい"), 120 - 37, 198, 2);
                        g.DrawString(LT("いいえ"), 120 + 37, 198, 2);
                    }
                } else {
                    // Completion view: a celebration loop driven by FormTime, with two flickering
                    // faces, two figures whose frames follow a table, and a closing message.
                    g.SetColor(60, 100, 200);
                    g.DrawString(GameForm.KentikuName[GameForm.KentikuIndex] + string.Empty, 
                        120, 70, 2);
                    // 『おめでとう』に合わせて体を上下させるのと模様
                    int[] arr = {0, 0, 3, 3, 4, 4, 4, 3, 3, 0, 0, 0, 3, 3, 4, 4, 4, 3, 3, 0, 0, 0,
        2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 0};
                    // The table has 37 entries but m runs 0 to 45, so m is clamped. Ticks 36 to 45
                    // all use the last entry, 0, and hold the normal figure for a pause before the
                    // loop repeats.
                    m = GameForm.FormTime / 2 % 46;
                    if (m >= arr.Length - 1) m = arr.Length - 1;
                    n = arr[m];
                    p = 20 + 13 + 6; q = 128; // 左の顔
                    // These two faces switch frames every two FormTime ticks, using columns 0–1 on
                    // the left and 6–7 on the right.
                    g.DrawImage(GameForm.imgYorokobi, p - 2, q - 1, 
                        19 * (GameForm.FormTime / 2 % 2), 60, 19, 30);
                    p = 162 + 13 + 6; q = 128; // 右の顔
                    g.DrawImage(GameForm.imgYorokobi, p - 2, q - 1, 
                        19 * ((GameForm.FormTime / 2 % 2) + 6), 60, 19, 30);
                    p = 23; q = 132; // 左の顔
                    // Table value 0 draws the normal figure. Any other value n replaces it with
                    // frame n-1 from row 0 for the left side, or frame n+3 from row 30 for the
                    // right.
                    if(n == 0){
                        GameForm.DrawHuman(g, p, q, 0, 0, 3);
                    } else {
                        g.DrawImage(GameForm.imgYorokobi, p - 2, q - 1, 
                        19 * (n - 1), 0, 19, 30);
                    }
                    p = 197; q = 132; // 右の顔
                    if(n == 0){
                        GameForm.DrawHuman(g, p, q, 35, 1, 6);
                    } else {
                        g.DrawImage(GameForm.imgYorokobi, p - 1, q - 1, 
                            19 * (n + 3), 30, 19, 30);
                    }
                    g.SetColor(30, 30, 30);
                    g.DrawString(LT("建設可能になりました"), 120f, 176f, 2);
                    g.SetColor(60, 100, 200);
                    g.DrawString(LT("おめでとう"), 120f, 198f, 2);
                    GameView.AddTouch(2);
                }
            }
            if (GameForm.ModeForm == 33) {
                // Three setup pages selected by FormPageNow. Page 0 is a four-item form, page 1 a
                // map list, and page 4 a name and outfit page.
                GameForm.DrawWindow(g, 220, 170, 0, LT("新しい学校を建設"));
                // select_ follows the highlighted row (scrolled by FormY on the map list only).
                scrollValue_ = GameForm.FormPageNow == 1 ? GameForm.FormY : 0;
                select_ = GameForm.StatusY + scrollValue_;
                // Items 0 to 3 are highlighted and given their hint line only when StatusY matches
                // them. Their touch areas are registered on every frame, so any item can be tapped
                // directly. Their values are 131072 to 131075.
                if (GameForm.FormPageNow == 0) {
                    GameForm.DrawBox(g, 17, 74, 219, 183);
                    g.SetColor(159, 189, 255);
                    if (GameForm.StatusY == 0) {
                        g.SetColor(60, 100, 200);
                        g.DrawString(LT("決定キーで名前変更"), 120f, 162f, 2);
                        g.SetColor(159, 189, 255);
                        g.FillRect(138f, 84f, 64f, 14f);
                        g.DrawImage(GameForm.imgMain, 209 + GameForm.KeyAnimeT / 12 % 2, 87f, 66, 
                            0, 16, 10);
                    }
                    GameView.AddTouch(g, 3, 138, 84, 64, 14, 131072);
                    if (GameForm.StatusY == 1) {
                        g.SetColor(60, 100, 200);
                        g.DrawString(LT("← → キーで顔を変更"), 120f, 162f, 2);
                        g.SetColor(159, 189, 255);
                        g.FillRect(138f, 109f, 64f, 14f);
                        g.DrawImage(GameForm.imgMain, 132 - GameForm.KeyAnimeT / 4 % 3, 112f, 20, 0, 4, 8);
                        g.DrawImage(GameForm.imgMain, 204 + GameForm.KeyAnimeT / 4 % 3, 112f, 16, 0, 4, 8);
                        g.DrawImage(GameForm.imgMain, 209 + GameForm.KeyAnimeT / 12 % 2, 112f, 66, 
                            0, 16, 10);
                    }
                    GameView.AddTouch(g, 3, 138, 110, 64, 14, 131073);
                    // Rows 1 and 2 also get left and right arrow touches at the arrows' bobbing
                    // positions, with wide margins. Both arrows carry the row's own value, and
                    // ExtendValues sets them apart.
                    GameView.AddTouch(g, 28, 132 - GameForm.KeyAnimeT / 4 % 3, 112, 0, 8, 131073,
                        TouchOption.Create().ExtendValues(65552).Margin(35,25,15,15));
                    GameView.AddTouch(g, 27, 204 + GameForm.KeyAnimeT / 4 % 3, 112, 0, 8, 131073,
                        TouchOption.Create().ExtendValues(65554).Margin(25,35,15,15));
                    if (GameForm.StatusY == 2) {
                        g.SetColor(60, 100, 200);
                        g.DrawString(LT("← → キーで性別変更"), 120f, 162f, 2);
                        g.SetColor(159, 189, 255);
                        g.FillRect(138f, 134f, 64f, 14f);
                        g.DrawImage(GameForm.imgMain, 132 - GameForm.KeyAnimeT / 4 % 3, 137f, 20, 0, 4, 8);
                        g.DrawImage(GameForm.imgMain, 204 + GameForm.KeyAnimeT / 4 % 3, 137f, 16, 0, 4, 8);
                        g.DrawImage(GameForm.imgMain, 209 + GameForm.KeyAnimeT / 12 % 2, 137f, 66, 
                            0, 16, 10);
                    }
                    GameView.AddTouch(g, 3, 138, 135, 64, 14, 131074);
                    GameView.AddTouch(g, 28, 132 - GameForm.KeyAnimeT / 4 % 3, 137, 0, 8, 131074,
                        TouchOption.Create().ExtendValues(65552).Margin(35,25,15,15));
                    GameView.AddTouch(g, 27, 204 + GameForm.KeyAnimeT / 4 % 3, 137, 0, 8, 131074,
                        TouchOption.Create().ExtendValues(65554).Margin(25,35,15,15));
                    if (GameForm.StatusY == 3) {
                        g.SetColor(60, 100, 200);
                        g.DrawString(LT("決定キーでゲーム開始"), 120f, 162f, 2);
                        g.SetColor(159, 189, 255);
                        g.FillRect(82f, 186f, 76f, 14f);
                        g.DrawImage(GameForm.imgMain, 156 + GameForm.KeyAnimeT / 12 % 2, 188f, 66, 0, 
                            16, 10);
                    }
                    GameView.AddTouch(g, 3, 82, 186, 76, 14, 131075);
                    g.SetColor(60, 100, 200);
                    g.DrawString(LT("第一期生の設定"), 118, 59, 2);
                    g.SetColor(60, 100, 200);
                    g.DrawString(LT("名前"), 100f, 85f);
                    g.DrawString(LT("顔"), 100f, 110f);
                    g.DrawString(LT("性別"), 100f, 135f);
                    g.SetColor(30, 30, 30);
                    // The form edits entry 0: its name, SetFaceIndex shown starting at 1, and
                    // ZyuminSeibetu[0], where 0 picks the first label.
                    g.DrawString(GameForm.ZyuminName[0], 170f, 85f, 2);
                    g.DrawString(LT("その <0>",
                        GameForm.SetFaceIndex + 1), 170f, 110f, 2);
                    if (GameForm.ZyuminSeibetu[0] == 0) {
                        g.DrawString(LT("男の子"), 170f, 135f, 2);
                    } else {
                        g.DrawString(LT("女の子"), 170f, 135f, 2);
                    }
                    //顔
                    GameForm.DrawHuman(g, 46, 114, GameForm.ZyuminFace[0], 
                        GameForm.ZyuminBody[0], 6 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4]);
                    GameForm.DrawFuki(g, 46 + 8, 114 - 20, 13, false);
                    g.SetColor(30, 30, 30);
                    g.DrawString(LT("ゲーム開始"), 120f, 187f, 2);
                } else if (GameForm.FormPageNow == 1) {
                    // Map list page with five rows starting at FormY. The footer describes the
                    // highlighted map.
                    g.DrawImage(GameForm.imgRoad[1], 28f, 56f, 108, 0, 108, 45);
                    g.DrawImage(GameForm.imgYorokobi, 138f, 71f, 155, 32, 14, 28);
                    g.DrawImage(GameForm.imgYorokobi, 118f, 71f, 155, 92, 14, 28);
                    GameForm.DrawHuman(g, 28, 70, 65, 47, 3);
                    GameForm.DrawBox(g, 17, 90, 219, 183);
                    GameView.AddTouch(g, 12, 219, 91, 3, 90, 262144,TouchOption.Create(1,6,131072));
                    // The draw itself sets MapVersionMax to 5. The footer test below and any other
                    // reader of this field see that value.
                    GameForm.MapVersionMax = 5;
                    g.SetColor(60, 100, 200);
                    g.DrawString(LT("ｸﾘｱﾎﾟｲﾝﾄ"), 212f, 74f, 4);
                    // Highlighted positions below 5 show that map's MapFieldMemo. Positions from 5
                    // on show a fixed line.
                    if (GameForm.FormY + GameForm.StatusY < GameForm.MapVersionMax) {
                        g.SetColor(60, 100, 200);
                        g.DrawString(GameForm.MapFieldMemo[GameForm.List[GameForm.FormY + GameForm.StatusY]], 
                            120f, 187f, 2);
                    } else {
                        g.SetColor(60, 100, 200);
                        g.DrawString(LT("ｶｲﾛｸﾗﾌﾞを入れればすぐに遊べる"), 
                            120f, 187f, 2);
                    }
                    g.SetColor(159, 189, 255);
                    // The highlight rectangle and the touch rows both start at 110 + 16*row minus
                    // about 13, so taps line up with the highlighted rows.
                    g.FillRect(24f, 110 + 16 * GameForm.StatusY - 13, 189f, 14f);
                    g.DrawImage(GameForm.imgMain, 211 + GameForm.KeyAnimeT / 12 % 2, 110 + 16 * GameForm.StatusY - 13 + 2, 66, 0, 16, 10);
                    for (m = 0; m < 5; m++) {
                        g.SetColor(30, 30, 30);
                        g.DrawString((m + 1) + "." + 
                            GameForm.MapFieldName[GameForm.List[GameForm.FormY + m]], 28f,
                            110 + 16 * m - 12);
                        // A map with MapFieldClear 0 has not been cleared. If the map above it is
                        // also uncleared, the row is relabelled red with one text; otherwise it
                        // gets a shorter red label. The first row, with no map above it, always
                        // gets the shorter label. Cleared maps show their value through Unit with
                        // a P suffix.
                        if (GameForm.MapFieldClear[GameForm.List[GameForm.FormY + m]] == 0) {
                            if (GameForm.FormY + m > 0) {
                                if (GameForm.MapFieldClear[GameForm.List[GameForm.FormY + m - 1]] == 0) {
                                    g.SetColor(30, 30, 30);
                                    g.DrawString((m + 1) + "." + GameForm.MapFieldName[GameForm.List[GameForm.FormY + m]], 
                                        28f, 110 + 16 * m - 12);
                                    g.SetColor(255, 30, 30);
                                    g.DrawString(LT("ﾏｯﾌﾟｸﾘｱでGET!!"), 
                                        212f, 110 + 16 * m - 12, 4);
                                    // Every branch registers the same row touch area, so uncleared
                                    // rows can still be selected.
                                    GameView.AddTouch(g, 11, 24, 110 + 16 * m - 13 - 1, 189, 14, 131072 | scrollValue_ + m,
                                        TouchOption.Create(16).Margin(20,20,1,1));
                                } else {
                                    g.SetColor(255, 30, 30);
                                    g.DrawString(LT("未ｸﾘｱ"), 212f, 110 + 16 * m - 12,
                                        4);
                                    GameView.AddTouch(g, 11, 24, 110 + 16 * m - 13 - 1, 189, 14, 131072 | scrollValue_ + m,
                                        TouchOption.Create(16).Margin(20,20,1,1));
                                }
                            } else {
                                g.SetColor(255, 30, 30);
                                g.DrawString(LT("未ｸﾘｱ"), 212f, 110 + 16 * m - 12,
                                    4);
                                GameView.AddTouch(g, 11, 24, 110 + 16 * m - 13 - 1, 189, 14, 131072 | scrollValue_ + m,
                                        TouchOption.Create(16).Margin(20,20,1,1));
                            }
                        } else {
                            g.SetColor(30, 30, 30);
                            g.DrawString(GameForm.Unit(GameForm.MapFieldClear[GameForm.List[GameForm.FormY + m]], true) + "P " 
                                 , 212f, 110 + 16 * m - 12, 
                                4);
                                GameView.AddTouch(g, 11, 24, 110 + 16 * m - 13 - 1, 189, 14, 131072 | scrollValue_ + m,
                                        TouchOption.Create(16).Margin(20,20,1,1));
                        }
                    }
                } else if (GameForm.FormPageNow == 4) {
                    //学校の顔
                    GameForm.DrawBox(g, 17, 74, 219, 183);
                    GameView.AddTouch(g, 12, 219, 75, 3, 106, 1048576, TouchOption.Create(1,1,0));
                    // Page 4: a name row, two outfit rows with arrows, and a button. The two
                    // figures wear SeifukuKigae[0][0] and [1][0], and their indices are shown
                    // starting at 1.
                    g.DrawImage(GameForm.imgMain, 28, 83, 38, 68, 19, 16);
                    g.SetColor(60, 100, 200);
                    g.DrawString(LT("学校名"), 54f, 85f);
                    GameView.AddTouch(g, 3, 104, 84, 100, 14, 131072);
                    g.SetColor(60, 100, 200);
                    g.DrawString(LT("学校名と制服を決めましょう"), 120f, 59f, 2);
                    // The hint follows StatusY: 0 is the name row, 1 and 2 are the outfit rows,
                    // and anything higher is the button.
                    if (GameForm.StatusY == 0) {
                        g.DrawString(LT("↑↓ｷｰで移動 決定で学校名変更"), 120f, 162f, 2);
                    } else if (GameForm.StatusY >= 1 && GameForm.StatusY <= 2) {
                        g.DrawString(LT("← → キーで制服を変更"), 120f, 162f, 2);
                    } else {
                        g.DrawString(LT("決定キーで次の画面へ"), 120f, 162f, 2);
                    }
                    g.SetColor(60, 100, 200);
                    g.DrawString(LT("男子の制服"), 84f, 111f);
                    g.DrawString(LT("女子の制服"), 84f, 137f);
                    GameForm.DrawHuman(g, 32, 115, 0, GameForm.SeifukuKigae[0][0], 6 +
                        GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4]);
                    GameForm.DrawHuman(g, 54, 115, 35, GameForm.SeifukuKigae[1][0], 6 +
                        GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4]);
                    g.SetColor(159, 189, 255);
                    // Only the highlighted row gets its fill and arrows. Rows 1 and 2 use arrow x
                    // positions (150 and 206) that match the arrow touch areas registered below.
                    if (GameForm.StatusY == 0) {
                        g.FillRect(104f, 84f, 100f, 14f);
                        g.DrawImage(GameForm.imgMain, 202 + GameForm.KeyAnimeT / 12 % 2, 86f, 66, 0, 16, 10);
                    } else if (GameForm.StatusY == 1) {
                        g.FillRect(157f, 109f, 46f, 14f);
                        g.DrawImage(GameForm.imgMain, 150 - GameForm.KeyAnimeT / 4 % 3, 112f, 20, 0, 4, 8);
                        g.DrawImage(GameForm.imgMain, 206 + GameForm.KeyAnimeT / 4 % 3, 112f, 16, 0, 4, 8);
                    } else if (GameForm.StatusY == 2) {
                        g.FillRect(157f, 135f, 46f, 14f);
                        g.DrawImage(GameForm.imgMain, 150 - GameForm.KeyAnimeT / 4 % 3, 138f, 20, 0, 4, 8);
                        g.DrawImage(GameForm.imgMain, 206 + GameForm.KeyAnimeT / 4 % 3, 138f, 16, 0, 4, 8);
                    } else if (GameForm.StatusY == 3) {
                        g.FillRect(82f, 186f, 76f, 14f);
                        g.DrawImage(GameForm.imgMain, 156 + GameForm.KeyAnimeT / 12 % 2, 188f, 66, 0, 16, 10);
                    }
                    GameView.AddTouch(g, 3, 157, 109, 46, 14, 131073);
                    GameView.AddTouch(g, 3, 157, 135, 46, 14, 131074);
                    
                    // Like the arrows on page 0, but built with Create(4).
                    GameView.AddTouch(g, 28, 150 - GameForm.KeyAnimeT / 4 % 3, 112, 0, 8, 131073,
                        TouchOption.Create(4).ExtendValues(65552).Margin(35,25,15,15));
                    GameView.AddTouch(g, 27, 206 + GameForm.KeyAnimeT / 4 % 3, 112, 0, 8, 131073,
                        TouchOption.Create(4).ExtendValues(65554).Margin(25,35,15,15));
                    GameView.AddTouch(g, 28, 150 - GameForm.KeyAnimeT / 4 % 3, 138, 0, 8, 131074,
                        TouchOption.Create(4).ExtendValues(65552).Margin(35,25,15,15));
                    GameView.AddTouch(g, 27, 206 + GameForm.KeyAnimeT / 4 % 3, 138, 0, 8, 131074,
                        TouchOption.Create(4).ExtendValues(65554).Margin(25,35,15,15));
                    g.SetColor(30, 30, 30);
                    g.DrawString(GameForm.SchoolName + string.Empty, 154f, 85f, 2);
                    g.SetColor(30, 30, 30);
                    g.DrawString(LT("その <0>", (GameForm.SetSeifukuIndex[0] + 1)), 
                        180f, 110f, 2);
                    g.DrawString(LT("その <0>", (GameForm.SetSeifukuIndex[1] + 1)), 
                        180f, 136f, 2);
                    g.SetColor(30, 30, 30);
                    g.DrawString(LT("次へ >>"), 120f, 187f, 2);
                    GameView.AddTouch(g, 3, 76, 186, 88, 14, 131075);
                }
            }
            // Scene view. Inside the clipped backdrop it layers a background picture, character
            // pairs, queued figures, depth-sorted figures split around a front wall, arch pillars
            // and rows of head backs. Speech bubbles, talk text, bottom status lines and gauges
            // follow outside the clip.
            if (GameForm.ModeForm == 34) {
                // The title comes from the first index that is not negative, checked in order
                // ZyugyoIndex, GyouziIndex, KadaiIndex. With none set it falls back to the same
                // label GyouziIndex uses.
                if (GameForm.ZyugyoIndex >= 0) {
                    GameForm.DrawWindow(g, 220, 176, 11, GameForm.ZyugyoName[GameForm.ZyugyoIndex] + string.Empty);
                } else if (GameForm.GyouziIndex >= 0) {
                    GameForm.DrawWindow(g, 220, 176, 11, LT("イベント"));
                } else if (GameForm.KadaiIndex >= 0) {
                    GameForm.DrawWindow(g, 220, 176, 11, LT("課題に挑戦"));
                } else {
                    GameForm.DrawWindow(g, 220, 176, 11, LT("イベント"));
                }
                GameForm.DrawBox(g, 17, 66, 223, 212);
                // The clip is set before the backdrop and stays in force through the bubbles, so
                // everything layered on the scene is cut at its edges.
                g.SetClip(30f, 72f, 180f, 80f);
                g.DrawImage(GameForm.imgEvent[0], 30f, 72f, 0, 0, 180, 80);
                if (GameForm.SceneHome >= 0) {
                    // The background picture is drawn only when SceneHome is not negative. It sits
                    // with its left edge at x 38 and its bottom edge on y 126.
                    g.DrawImage(GameForm.imgEvent[1], 
                        38, 
                        126 - GameForm.imgEvent[1].GetHeight(), 
                        0, 0, GameForm.imgEvent[1].GetWidth(), GameForm.imgEvent[1].GetHeight());
                }
                // Two 19×30 images side by side whose frames switch every four FormTime ticks. In
                // SceneMode 4 with FormUnload set, they change to 15×27 frames that switch every
                // eight ticks.
                if (GameForm.SceneKouchoLeft == 1) {
                    p = 68; q = 100;
                    if (GameForm.SceneMode == 4 && GameForm.FormUnload == 1) {
                        g.DrawImage(GameForm.imgYorokobi, p - 1, q, 
                            60 + 15 * (GameForm.FormTime / 8 % 2), 115, 15, 27);
                        g.DrawImage(GameForm.imgYorokobi, p - 1 + 20, q, 
                            0 + 15 * (GameForm.FormTime / 8 % 2), 115, 15, 27);
                    } else {
                        g.DrawImage(GameForm.imgYorokobi, p - 2, q - 2, 
                            19 * ((GameForm.FormTime / 4 % 2) + 4), 60, 19, 30);
                        g.DrawImage(GameForm.imgYorokobi, p - 2 + 18, q - 2, 
                            19 * (GameForm.FormTime / 4 % 2), 60, 19, 30);
                    }
                }
                if (GameForm.SceneKouchoRight == 1) {
                    p = 138; q = 100;
                    g.DrawImage(GameForm.imgYorokobi, p - 2, q - 2, 
                        19 * ((GameForm.FormTime / 4 % 2) + 6), 60, 19, 30);
                    g.DrawImage(GameForm.imgYorokobi, p - 2 + 18, q - 2, 
                        19 * ((GameForm.FormTime / 4 % 2) + 2), 60, 19, 30);
                }
                // SceneMode 11 picks the pair by SceneGokaku: 0 is a still pair, 1 a moving pair
                // and -1 a second moving set. Active humans of HumanSyurui 1 then line up to its
                // left, 18 px apart, starting 26 px left of it.
                if (GameForm.SceneMode == 11) {
                    p = 160; q = 108;
                    if (GameForm.SceneGokaku == 0) {
                        g.DrawImage(GameForm.imgYorokobi, p - 2 - 1, q - 3, 
                            152, 90, 19, 30);
                        g.DrawImage(GameForm.imgYorokobi, p - 2 + 18 + 1, q - 3, 
                            152, 30, 19, 30);
                    } else if (GameForm.SceneGokaku == 1) {
                        g.DrawImage(GameForm.imgYorokobi, p - 2, q - 2, 
                            19 * ((GameForm.FormTime / 4 % 2) + 6), 60, 19, 30);
                        g.DrawImage(GameForm.imgYorokobi, p - 2 + 18, q - 2, 
                            19 * ((GameForm.FormTime / 4 % 2) + 2), 60, 19, 30);
                    } else if (GameForm.SceneGokaku == -1) {
                        g.DrawImage(GameForm.imgYorokobi, p - 1, q, 
                            90 + 15 * (GameForm.FormTime / 8 % 2), 115, 15, 27);
                        g.DrawImage(GameForm.imgYorokobi, p - 1 + 20, q, 
                            30 + 15 * (GameForm.FormTime / 8 % 2), 115, 15, 27);
                    }
                    c = 0;
                    for (m = 0; m < GameForm.HumanMax; m++) {
                        if (GameForm.HumanEnabled[m] > 0 && GameForm.HumanSyurui[m] == 1) {
                            GameForm.DrawHuman(g, 
                            p - 26 - c * 18, q - 2, 
                            GameForm.HumanFace[m], GameForm.HumanBody(m), 3);
                            c++;
                        }
                    }
                }
                // Mode 1 lines active HumanSyurui 1 figures leftward from x 116 in pose 6. Mode 4
                // lines them rightward from x 106 in pose 3. Both rows sit at y 98.
                if (GameForm.SceneMode == 1) {
                    c = 0;
                    for (m = 0; m < GameForm.HumanMax; m++) {
                        if (GameForm.HumanEnabled[m] > 0 && GameForm.HumanSyurui[m] == 1) {
                            GameForm.DrawHuman(g, 
                            116 - c * 18, 98, 
                            GameForm.HumanFace[m], GameForm.HumanBody(m), 6);
                            c++;
                        }
                    }
                }
                if (GameForm.SceneMode == 4) {
                    c = 0;
                    for (m = 0; m < GameForm.HumanMax; m++) {
                        if (GameForm.HumanEnabled[m] > 0 && GameForm.HumanSyurui[m] == 1) {
                            GameForm.DrawHuman(g,
                            106 + c * 18, 98, 
                            GameForm.HumanFace[m], GameForm.HumanBody(m), 3);
                            c++;
                        }
                    }
                }
                // Full 38×41 pillars are drawn before the figures. Only a 20 px strip of each is
                // drawn again afterwards.
                if(GameForm.SceneArchLeft == 1){
                    g.DrawImage(GameForm.imgEvent[0], 33f, 98f, 180, 0, 38, 41);
                }
                if(GameForm.SceneArchRight == 1){
                    g.DrawImage(GameForm.imgEvent[0], 169f, 98f, 180, 41, 38, 41);
                }
                //人の土台表示
                int[] arr_ = new int[GameForm.HumanSceneX.Length];
                // arr_ is sized by HumanSceneX.Length, but only the first HumanSceneMax slots get
                // an index. The loops below read no further than that.
                for(m = 0; m < GameForm.HumanSceneMax; m++){
                    arr_[m] = m;
                }
                // Insertion sort of the indices by HumanSceneY in ascending order. A later entry
                // moves up only while its Y is strictly smaller, so entries with equal Y keep
                // their order. Figures higher on screen are drawn first, and those nearer the
                // bottom overlap them.
                for(m = 0; m < GameForm.HumanSceneMax; m++){
                    for(n = m; n > 0; n--){
                        if(GameForm.HumanSceneY[arr_[n]] < GameForm.HumanSceneY[arr_[n - 1]]){
                            o = arr_[n - 1];
                            arr_[n - 1] = arr_[n];
                            arr_[n] = o;
                        } else {
                            break;
                        }
                    }
                }
                for (m = 0; m < GameForm.HumanSceneMax; m++) {
                    // Scene coordinates are stored scaled by 10. Dividing gives pixels, and
                    // the -8 and -28 put the sprite's feet on that point.
                    p = GameForm.HumanSceneX[arr_[m]] / 10 - 8;
                    q = GameForm.HumanSceneY[arr_[m]] / 10 - 28;
                    // Figures whose q + 26 (their scene Y/10 - 2) lies above SceneZenmenHumanY are
                    // drawn here, before the front wall. The rest are drawn in a second pass after
                    // it, so the wall hides only the figures behind it.
                    if (GameForm.SceneZenmenHumanY > q + 26) {
                        // Scene slots with no linked human (index below 0) use their own
                        // HumanSceneBodyG. Linked humans use HumanBody, and those whose
                        // HumanSyurui is not 1 also pass HumanFireNow.
                        if (GameForm.HumanSceneHuman[arr_[m]] >= 0) {
                            if (GameForm.HumanSyurui[GameForm.HumanSceneHuman[arr_[m]]] == 1) {
                                GameForm.DrawHuman(g, 
                                    p, q, 
                                    GameForm.HumanSceneFaceG[arr_[m]], 
                                    GameForm.HumanBody(GameForm.HumanSceneHuman[arr_[m]]),
                                    GameForm.HumanSceneAnime[arr_[m]]);
                            } else {
                                GameForm.DrawHuman(g, 
                                    p, q, 
                                    GameForm.HumanSceneFaceG[arr_[m]], 
                                    GameForm.HumanBody(GameForm.HumanSceneHuman[arr_[m]]),
                                    GameForm.HumanSceneAnime[arr_[m]], GameForm.HumanFireNow[GameForm.HumanSceneHuman[arr_[m]]]);
                            }
                        } else {
                            GameForm.DrawHuman(g, 
                                p, q, 
                                GameForm.HumanSceneFaceG[arr_[m]], 
                                GameForm.HumanSceneBodyG[arr_[m]],
                                GameForm.HumanSceneAnime[arr_[m]]);
                        }
                    }
                }
                // The lower part of the front wall, drawn only for SceneGraph 3, between the two
                // figure passes.
                if(GameForm.SceneGraph == 3){
                    g.DrawImage(GameForm.imgEvent[0], 30f, 108f, 0, 81, 180, 29); // 前面の壁の下部分
                }
                for (m = 0; m < GameForm.HumanSceneMax; m++) {
                    p = GameForm.HumanSceneX[arr_[m]] / 10 - 8;
                    q = GameForm.HumanSceneY[arr_[m]] / 10 - 28;
                    if (GameForm.SceneZenmenHumanY <= q + 26) {
                        if (GameForm.HumanSceneHuman[arr_[m]] >= 0) {
                            if (GameForm.HumanSyurui[GameForm.HumanSceneHuman[arr_[m]]] == 1) {
                                GameForm.DrawHuman(g, 
                                    p, q, 
                                    GameForm.HumanSceneFaceG[arr_[m]], 
                                    GameForm.HumanBody(GameForm.HumanSceneHuman[arr_[m]]),
                                    GameForm.HumanSceneAnime[arr_[m]]);
                            } else {
                                GameForm.DrawHuman(g, 
                                    p, q, 
                                    GameForm.HumanSceneFaceG[arr_[m]], 
                                    GameForm.HumanBody(GameForm.HumanSceneHuman[arr_[m]]),
                                    GameForm.HumanSceneAnime[arr_[m]], GameForm.HumanFireNow[GameForm.HumanSceneHuman[arr_[m]]]);
                            }
                        } else {
                            GameForm.DrawHuman(g, 
                                p, q, 
                                GameForm.HumanSceneFaceG[arr_[m]], 
                                GameForm.HumanSceneBodyG[arr_[m]],
                                GameForm.HumanSceneAnime[arr_[m]]);
                        }
                    }
                }
                // These 20 px strips are the inner columns of the full pillars: the right strip at
                // x 187 is the last 20 px of the pillar at 169, since 169 + 18 = 187 and source
                // 180 + 18 = 198. The pillar edges therefore overlap the figures.
                if(GameForm.SceneArchLeft == 1){
                    g.DrawImage(GameForm.imgEvent[0], 33f, 98f, 180, 0, 20, 41);
                }
                if(GameForm.SceneArchRight == 1){
                    g.DrawImage(GameForm.imgEvent[0], 187f, 98f, 198, 41, 20, 41);
                }
                // Rows of backs of heads. Their positions depend on how many students there are
                // (<=5, <=10, <=15, more). SchoolBoy 100 draws all one sprite row, 0 draws
                // all the other, and any other value mixes the two.
                if (GameForm.SceneHumanBack == 1) {
                    // Three 48×16 sprites 66 px apart. Source row 16 or 0 is chosen by SchoolBoy,
                    // and the mixed case alternates the two.
                    if(GameForm.SchoolBoy == 100){
                        // The layout step follows SchoolHumanMax[0]: up to 10 uses y 137, more
                        // uses y 148, and the x start moves between 22, 38, 30 and 46 so each size
                        // band sits at a different offset.
                        if (GameForm.SchoolHumanMax[0] <= 5) {
                            g.DrawImage(GameForm.imgHumanBack, 22f, 137f, 0, 16, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 88f, 137f, 0, 16, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 154f, 137f, 0, 16, 48, 16);
                        } else if (GameForm.SchoolHumanMax[0] <= 10) {
                            g.DrawImage(GameForm.imgHumanBack, 38f, 137f, 0, 16, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 104f, 137f, 0, 16, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 170f, 137f, 0, 16, 48, 16);
                        } else if (GameForm.SchoolHumanMax[0] <= 15) {
                            g.DrawImage(GameForm.imgHumanBack, 30f, 148f, 0, 16, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 96f, 148f, 0, 16, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 162f, 148f, 0, 16, 48, 16);
                        } else {
                            g.DrawImage(GameForm.imgHumanBack, 46f, 148f, 0, 16, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 112f, 148f, 0, 16, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 178f, 148f, 0, 16, 48, 16);
                        }
                    } else if(GameForm.SchoolBoy == 0){
                        if (GameForm.SchoolHumanMax[0] <= 5) {
                            g.DrawImage(GameForm.imgHumanBack, 22f, 137f, 0, 0, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 88f, 137f, 0, 0, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 154f, 137f, 0, 0, 48, 16);
                        } else if (GameForm.SchoolHumanMax[0] <= 10) {
                            g.DrawImage(GameForm.imgHumanBack, 38f, 137f, 0, 0, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 104f, 137f, 0, 0, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 170f, 137f, 0, 0, 48, 16);
                        } else if (GameForm.SchoolHumanMax[0] <= 15) {
                            g.DrawImage(GameForm.imgHumanBack, 30f, 148f, 0, 0, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 96f, 148f, 0, 0, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 162f, 148f, 0, 0, 48, 16);
                        } else {
                            g.DrawImage(GameForm.imgHumanBack, 46f, 148f, 0, 0, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 112f, 148f, 0, 0, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 178f, 148f, 0, 0, 48, 16);
                        }
                    } else {
                        if (GameForm.SchoolHumanMax[0] <= 5) {
                            g.DrawImage(GameForm.imgHumanBack, 22f, 137f, 0, 16, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 88f, 137f, 0, 0, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 154f, 137f, 0, 16, 48, 16);
                        } else if (GameForm.SchoolHumanMax[0] <= 10) {
                            g.DrawImage(GameForm.imgHumanBack, 38f, 137f, 0, 0, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 104f, 137f, 0, 16, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 170f, 137f, 0, 0, 48, 16);
                        } else if (GameForm.SchoolHumanMax[0] <= 15) {
                            g.DrawImage(GameForm.imgHumanBack, 30f, 148f, 0, 16, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 96f, 148f, 0, 0, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 162f, 148f, 0, 16, 48, 16);
                        } else {
                            g.DrawImage(GameForm.imgHumanBack, 46f, 148f, 0, 0, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 112f, 148f, 0, 16, 48, 16);
                            g.DrawImage(GameForm.imgHumanBack, 178f, 148f, 0, 0, 48, 16);
                        }
                    }
                }
                // Five small images placed along y 132–133, only for SceneGraph 17.
                if(GameForm.SceneGraph == 17){
                    g.DrawImage(GameForm.imgEvent[0], 41f, 132f, 23, 81, 17, 13);
                    g.DrawImage(GameForm.imgEvent[0], 71f, 133f, 0, 81, 22, 13);
                    g.DrawImage(GameForm.imgEvent[0], 106f, 133f, 0, 81, 22, 13);
                    g.DrawImage(GameForm.imgEvent[0], 141f, 133f, 0, 81, 22, 13);
                    g.DrawImage(GameForm.imgEvent[0], 176f, 133f, 0, 81, 22, 13);
                }
                //吹き出しなど
                if (GameForm.ZyugyoIndex >= 0) {
                    //吹き出し　ワクが下にかぶったように
                    g.ClearClip();
                }
                // A bubble is drawn for every scene slot whose HumanSceneFukiTime is not 0. It
                // goes in depth order above the figure's head, raised or lowered by
                // HumanSceneFukiY. The clip still applies unless ZyugyoIndex cleared it just
                // before.
                for (m = 0; m < GameForm.HumanSceneMax; m++) {
                    if(GameForm.HumanSceneFukiTime[arr_[m]] != 0){
                        p = GameForm.HumanSceneX[arr_[m]] / 10 - 8;
                        q = GameForm.HumanSceneY[arr_[m]] / 10 - 28 + GameForm.HumanSceneFukiY[arr_[m]];
                        // Mode 0 uses a prebuilt bubble by index. Mode 2 assembles a 44 px wide
                        // bubble from image parts, with an icon and an optional signed number.
                        if(GameForm.HumanSceneFukiMode[arr_[m]] == 0){
                            GameForm.DrawFuki(g, p + 8, q - 24, 
                                GameForm.HumanSceneFukiIndex[arr_[m]], false);
                        } else if(GameForm.HumanSceneFukiMode[arr_[m]] == 2){
                            // With u 30 the bubble body is 44 px wide, made of a 23 px left half
                            // and a 22 px right half whose source starts at 72 - 22 = 50. The 5×5
                            // tail hangs 16 px below the top.
                            u = 30;
                            p += 8; q -= 24;
                            g.DrawImage(GameForm.imgMain, p - (u + 14) / 2, q, 0, 195, (u + 14) / 2 + 1, 18);
                            g.DrawImage(GameForm.imgMain, p - (u + 14) / 2 + (u + 14) - (u + 14) / 2, q, 
                                72 - (u + 14) / 2, 195, (u + 14) / 2, 18);
                            g.DrawImage(GameForm.imgMain, p - 2, q + 16, 72, 195, 5, 5);
                            v = 14;
                            // The test passes for any value other than 0. v is the content width:
                            // 14 for the icon alone, plus 10 and 8 px per character when a number
                            // is shown. For +25 ("25") or -3 ("-3"), v is 14 + 10 + 16 = 40, and
                            // the icon starts at p - 22.
                            if(GameForm.HumanSceneFukiPlus[arr_[m]] >= 1 || GameForm.HumanSceneFukiPlus[arr_[m]] < 0){
                                v += 10;
                                s2 = JInteger.ToString(GameForm.HumanSceneFukiPlus[arr_[m]]);
                                v += StringEx.Length(s2) * 8;
                                if(GameForm.HumanSceneFukiPlus[arr_[m]] >= 0){
                                    g.DrawImage(GameForm.imgMain, p + 15 - v / 2, q + 5, 223, 66, 8, 9);
                                } else {
                                    g.DrawImage(GameForm.imgMain, p + 15 - v / 2, q + 5, 223, 75, 8, 9);
                                }
                                GameForm.DrawYen(g, p + 15 + 9 - v / 2, q + 4, GameForm.HumanSceneFukiPlus[arr_[m]], 0, 0);
                            }
                            g.DrawImage(GameForm.imgDataIcon, p - v / 2 - 2, q, 
                                0 + 16 * GameForm.HumanSceneFukiIndex[arr_[m]], 16, 16, 16);
                        }
                    }
                }
                g.ClearClip();
                // Status lines under the picture, shown while SceneStringTime is positive or -1.
                // Only modes 3 and 4 draw anything here.
                if (GameForm.SceneStringTime > 0 || GameForm.SceneStringTime == -1) {
                    if (GameForm.SceneStringMode == 0) {
                    } else if (GameForm.SceneStringMode == 1) {
                        if (GameForm.HumanIndex >= 0) {
                        }
                    } else if (GameForm.SceneStringMode == 2) {
                        if (GameForm.HumanIndex >= 0) {}
                    } else if (GameForm.SceneStringMode == 3) {
                        // Mode 3 shows the current human's name and the name and amount for their
                        // HumanDream. A red marker is added when DreamTempOB for that entry is 0.
                        if (GameForm.HumanIndex >= 0) {
                            g.SetColor(60, 100, 200);
                            g.DrawString(GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]])
                                + string.Empty, 120f, 168f, 2);
                            if (GameForm.DreamTempOB[GameForm.HumanDream[GameForm.HumanIndex]] == 0) {
                                g.SetColor(255, 30, 30);
                                g.DrawString(LT("初"), 65f, 184f, 4);
                            }
                            g.SetColor(30, 30, 30);
                            g.DrawString(GameForm.DreamName[GameForm.HumanDream[GameForm.HumanIndex]] + string.Empty, 66f, 184f);
                            g.DrawString(YEN("万", GameForm.DreamNenpo[GameForm.HumanDream[GameForm.HumanIndex]]), 174f, 184f, 4);
                        }
                    } else if (GameForm.SceneStringMode == 4) {
                        if (GameForm.HumanIndex >= 0) {
                            // Mode 4 shows one of two result lines, chosen by HumanGokakuDream.
                            if (GameForm.HumanGokakuDream[GameForm.HumanIndex] == 1) {
                                g.SetColor(30, 30, 255);
                                g.DrawString(LT("合格でした!!"), 120f, 176f, 2);
                            } else {
                                g.SetColor(255, 30, 30);
                                g.DrawString(LT("不合格でした…"), 120f, 176f, 2);
                            }
                        }
                    }
                }
                // はなす
                i = 0;
                // Same page-offset rules as the talk block on the event screen.
                if (GameForm.KaiwaPage >= (GameForm.KaiwaMax - 1) / 3 && GameForm.EventYesNo >= 0) {
                    ;
                } else if (GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + 1] == string.Empty &&
                GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + 2] == string.Empty) {
                    i = 16;
                } else if (GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + 2] == string.Empty) {
                    i = 8;
                }
                if (GameForm.EventStringCenter == 0) {
                    j = 0;
                    for (m = 0; m < 3; m++) {
                        if (j < font_.StringWidth(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + m])) {
                            j = font_.StringWidth(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + m]);
                        }
                    }
                    for (m = 0; m < 3; m++) {
                        g.SetColor(220, 240, 255);
                        g.DrawString(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + m], 
                            120 - j / 2, 108 + 16 * (4 + m) + i + 1 - 12);
                        g.SetColor(30, 70, 170);
                        g.DrawString(GameForm.KaiwaLine[GameForm.KaiwaPage * 3 + m], 
                            120 - j / 2, 108 + 16 * (4 + m) + i - 12);
                    }
                } else {
                    // When EventStringCenter is not 0, the three talk lines are not drawn here. A
                    // single status line chosen by SceneStringMode takes their place. Mode 0 alone
                    // adds textYValue to its y.
                    if (GameForm.SceneStringMode == 0) {
                        g.SetColor(220, 240, 255);
                        g.DrawString(GameForm.SceneStringMemo, 120, 177 + textYValue, 2);
                        g.SetColor(30, 70, 170);
                        g.DrawString(GameForm.SceneStringMemo, 120, 176 + textYValue, 2);
                    } else if (GameForm.SceneStringMode == 1) {
                        g.SetColor(220, 240, 255);
                        g.DrawString(GameForm.JClass(GameForm.HumanClass[GameForm.HumanIndex])
                            + " " + GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]]), 120, 177, 2);
                        g.SetColor(30, 70, 170);
                        g.DrawString(GameForm.JClass(GameForm.HumanClass[GameForm.HumanIndex])
                            + " " + GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]]), 120, 176, 2);
                    } else if (GameForm.SceneStringMode == 2) {
                        g.SetColor(220, 240, 255);
                        // Mode 2 passes one argument made of three tab-separated parts: class,
                        // name and HumanDream name. The template itself contains a line break, so
                        // the text spans two lines starting at y 171.
                        g.DrawString(LT("<0> <1>\n卒業後     <2>", 
                            GameForm.JClass(GameForm.HumanClass[GameForm.HumanIndex])
                                + "\t" + GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]])
                                + "\t" + GameForm.DreamName[GameForm.HumanDream[GameForm.HumanIndex]]), 120, 171, 2);
                        g.SetColor(30, 70, 170);
                        g.DrawString(LT("<0> <1>\n卒業後     <2>", 
                            GameForm.JClass(GameForm.HumanClass[GameForm.HumanIndex])
                                + "\t" + GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex], GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.HumanIndex]])
                                + "\t" + GameForm.DreamName[GameForm.HumanDream[GameForm.HumanIndex]]), 120, 170, 2);
                    }
                }
                // SceneMode 10 shows a running or a finished line, chosen by FormUnload, and three
                // icon and value pairs whose numbers bounce.
                if (GameForm.SceneMode == 10) {
                    if (GameForm.FormUnload == 0) {
                        g.SetColor(220, 240, 255);
                        g.DrawString(LT("<0>が開催されています",
                            (GameForm.ZyugyoName[GameForm.ZyugyoIndex])), 120f, 165f, 2);
                        g.SetColor(30, 70, 170);
                        g.DrawString(LT("<0>が開催されています",
                            (GameForm.ZyugyoName[GameForm.ZyugyoIndex])), 120f, 164f, 2);
                    } else {
                        g.SetColor(220, 240, 255);
                        g.DrawString(LT("<0>が終了しました",
                            (GameForm.ZyugyoName[GameForm.ZyugyoIndex])), 120f, 165f, 2);
                        g.SetColor(30, 70, 170);
                        g.DrawString(LT("<0>が終了しました",
                            (GameForm.ZyugyoName[GameForm.ZyugyoIndex])), 120f, 164f, 2);
                    }
                    for (m = 0; m < 3; m++) {
                        // Bounce table: ZyugyoUpTime[m] is clamped to 0–11 and looked up, lifting
                        // the number 0 to 5 px and back. For example time 6 gives 5 px.
                        byte[] arr = { 0, 1, 2, 3, 4, 5, 5, 4, 3, 2, 1, 0 };
                        
                        int[] sy = new int[3];
                        c = GameForm.ZyugyoUpTime[m];
                        if (c < 0) c = 0;
                        if (c >= arr.Length - 1) c = arr.Length - 1;
                        sy[0] = (sbyte)arr[c];
                        g.DrawImage(GameForm.imgDataIcon, 42 + 56 * m, 184f, 0 + 16 * m, 16, 16, 16);
                        GameForm.DrawYen(g, 42 + 56 * m + 44, 189 - sy[0],
                            GameForm.ZyugyoUpKenkyu[m], 0, 1);
                    }
                }
                // The bottom area for timed scenes. Its layout depends on which of ZyugyoIndex,
                // KadaiIndex or ChosenIndex is set.
                if (GameForm.SceneTimeMax > 0) {
                    if (GameForm.ZyugyoIndex >= 0) {
                        // ad counts the subjects this entry raises. With exactly one, the single
                        // row moves down to y 168. Otherwise rows start at 160 and are 16 px
                        // apart, one for each raised subject.
                        ad = 0;
                        for (m = 0; m < 5; m++) {
                            if (GameForm.ZyugyoKamokuUp[GameForm.ZyugyoIndex][m] > 0) {
                                ad++;
                            }
                        }
                        q = 160;
                        if (ad == 1) {
                            q = 168;
                        }
                        n = 0;
                        for (m = 0; m < 5; m++) {
                            if (GameForm.ZyugyoKamokuUp[GameForm.ZyugyoIndex][m] > 0) {
                                g.DrawImage(GameForm.imgDataIcon, 38f, q + 16 * n,
                                    0 + 23 * m, 32, 23, 13);
                                //１つ目人間が作る時刻切り替えが0番なので1始まり
                                for (c = 0; c < GameForm.HumanSceneMax - 1; c++) {
                                    if (GameForm.HumanSceneHuman[1 + c] >= 0) {
                                        // Frames Max+20 to Max+30 are a pause with nothing shown.
                                        // After that the final subject values are shown. Before
                                        // it, each gain rolls up through a clip that opens 2 px
                                        // per tick, up to 12.
                                        if(GameForm.SceneTimeNow >= GameForm.SceneTimeMax + 20 && GameForm.SceneTimeNow <= GameForm.SceneTimeMax + 30){
                                            ;
                                        } else if(GameForm.SceneTimeNow >= GameForm.SceneTimeMax + 30){
                                            // After the pause, each figure shows its current
                                            // subject value beneath its scene x.
                                            GameForm.DrawYen(g, GameForm.HumanSceneX[1 + c] / 10, q + 2
                                                    + 16 * n, GameForm.CallKamokuNow(GameForm.HumanZyumin[GameForm.HumanSceneHuman[1 + c]], m), 0, -1, 1);
                                        } else {
                                            int ss_ = 1;
                                            // The reveal grows 2 px per HumanSceneUpTime tick, up
                                            // to 12. The clip and the number share their top edge,
                                            // so the number rises into view. For example 3 ticks
                                            // open a 6 px band.
                                            ss_ = GameForm.HumanSceneUpTime[1 + c][m] * 2;
                                            if (ss_ > 12) ss_ = 12;
                                            g.SetClip(0f, q + 2 + 16 * n + 12 - ss_, 240f, (ss_));
                                            if(GameForm.HumanPlusPara[GameForm.HumanSceneHuman[1 + c]][m] != 0){
                                                GameForm.DrawYen(g, GameForm.HumanSceneX[1 + c] / 10, q + 2
                                                    + 16 * n + 12 - ss_, GameForm.HumanPlusPara[GameForm.HumanSceneHuman[1 + c]][m], 2, -1);
                                            }
                                            g.ClearClip();
                                        }
                                    }
                                }
                                n++;
                            }
                        }
                                    g.SetColor(60, 100, 200);
                            //左下のタイマー barを表現
                            if(GameForm.SceneTimeNow < GameForm.SceneTimeMax+ 20){
                                // The bar runs until the pause begins. Its fill is
                                // n*102/SceneTimeMax with n capped at the maximum; for example 45
                                // of 90 gives 51 px.
                                g.DrawImage(GameForm.imgInterface, 69f, 196f, 0, 102, 102, 9);
                                n = GameForm.SceneTimeNow;
                                if (n > GameForm.SceneTimeMax) n = GameForm.SceneTimeMax;
                                    
                                    g.DrawImage(GameForm.imgInterface, 69f, 197f, 0, 111, 
                                        n * 102 / GameForm.SceneTimeMax, 8);
                                    // 伸びる部分
                                
                            } else if(GameForm.SceneTimeNow >= GameForm.SceneTimeMax + 20 && GameForm.SceneTimeNow <= GameForm.SceneTimeMax + 30){
                                ;
                            } else if (GameForm.SceneTimeNow >= GameForm.SceneTimeMax + 30) {
                            // After the pause a summary slides up 2 px per frame, up to
                            // 16. It compares the average subject total of the
                            // building's students with ZyugyoZenkaiKamoku.
                            int i3 = 1;
                            // Starts at 2 px on the first summary frame and reaches the 16 px cap
                            // 7 frames later.
                            i3 = (GameForm.SceneTimeNow - (GameForm.SceneTimeMax + 30)) * 2 + 2;
                            if(i3 > 16) i3 = 16;
                            int i2 = 0;
                            n = 0;
                            // Totals the five subjects of every occupied slot of building
                            // BillIndex and counts those slots in n. This writes
                            // GameForm.HumanIndex, which is left on the last occupant found.
                            for (m = 0; m < GameForm.BillInMax[GameForm.BillIndex]; m++) {
                                if (GameForm.BillHuman[GameForm.BillIndex][m] >= 0) {
                                    GameForm.HumanIndex = GameForm.BillHuman[GameForm.BillIndex][m];
                                    c = 0;
                                    for(i = 0; i < 5; i++){
                                        i2 += GameForm.CallKamokuNow(GameForm.HumanZyumin[GameForm.HumanIndex], i);
                                    }
                                    n++;
                                }
                            }
                            if(n > 0){
                                // Integer average over occupants, or 0 for an empty building. For
                                // example totals of 250 and 261 give 511/2 = 255, and c is that
                                // minus ZyugyoZenkaiKamoku.
                                i2 /= n;
                            } else i2 = 0;
                            c = i2 - GameForm.ZyugyoZenkaiKamoku;

                            // The clip's top moves up as i3 grows, and so does the text inside it,
                            // so the line slides into view from behind its bottom edge at y 209.
                            g.SetClip(0f, 209 - i3, 240f, i3);
                            if (c == 0) {
                                // 平均学力に変化は見当たりません。
                                g.SetColor(30, 30, 30);
                                g.DrawString(LT("平均学力の変化はありません"), 
                                    120f, 221 - i3 - 12, 2);
                            } else {
                                // 平均学力を0とマイナスの反映場所
                                g.SetColor(30, 30, 30);
                                g.DrawString(LT("クラスの平均学力"), 
                                    60f, 221 - i3 - 12);
                                g.DrawImage(GameForm.imgMain, 177f, 214 - i3, 0, 138, 15, 16);
                                GameForm.DrawYen(g, 176, 211 - i3, c, 0, 1);
                            }
                            g.ClearClip();
                        }
                    } else if (GameForm.KadaiIndex >= 0) {
                        g.SetColor(60, 100, 200);
                        // Before any result (SceneCount 0) the line goes through three phases: the
                        // running text until SceneTimeMax, an end text for the next 20 ticks, and
                        // then a lead-in text. After that KadaiSuccessOK chooses one of two result
                        // lines.
                        if (GameForm.SceneCount == 0) {
                            if (GameForm.SceneTimeNow < GameForm.SceneTimeMax) {
                                g.DrawString(LT("『<0>』の試験中",
                                    (GameForm.KadaiName[GameForm.KadaiIndex][GameForm.KadaiLevelNow[GameForm.KadaiIndex]])), 
                                    120, 169, 2);
                            } else if (GameForm.SceneTimeNow < GameForm.SceneTimeMax + 20) {
                                g.DrawString(LT("挑戦終了"), 120, 169, 2);
                            } else {
                                g.DrawString(LT("結果の発表です…"), 120, 169, 2);
                            }
                        } else {
                            if (GameForm.KadaiSuccessOK == 1) {
                                g.SetColor(30, 30, 30);
                                g.DrawString(LT("おめでとう!!合格です!!")
                                    + string.Empty, 120, 169, 2);
                            } else {
                                g.SetColor(255, 30, 30);
                                g.DrawString(LT("不合格でした"), 120, 169, 2);
                            }
                        }
                        // ゲージ
                        g.DrawImage(GameForm.imgInterface, 69f, 188f, 0, 102, 102, 9);
                        // This gauge is drawn in every phase and holds full once SceneTimeNow
                        // passes SceneTimeMax.
                        n = GameForm.SceneTimeNow;
                        if (n > GameForm.SceneTimeMax) n = GameForm.SceneTimeMax;
                        g.DrawImage(GameForm.imgInterface, 69f, 189f, 0, 111, 
                            n * 102 / GameForm.SceneTimeMax, 8);
                    } else if (GameForm.ChosenIndex >= 0) {
                        // At SceneTimeNow 0 only a prompt line appears. From the first tick on it
                        // is replaced by the same gauge.
                        if (GameForm.SceneTimeNow == 0) {
                            g.DrawString(LT("挑戦する"), 120, 169, 2);
                        } else {
                            g.DrawImage(GameForm.imgInterface, 69f, 188f, 0, 102, 102, 9);
                            n = GameForm.SceneTimeNow;
                            if (n > GameForm.SceneTimeMax) n = GameForm.SceneTimeMax;
                            g.DrawImage(GameForm.imgInterface, 69f, 189f, 0, 111, 
                                n * 102 / GameForm.SceneTimeMax, 8);
                        }
                    }
                }
                // Same blinking continue marker as the event screen, shown for any positive
                // FormUnload.
                if (GameForm.FormUnload > 0 && GameForm.KeyAnimeT / 6 % 2 == 0) {
                    g.DrawImage(GameForm.imgMain, 208f, 213f, 60, 0, 6, 3);
                }
                GameView.AddTouch(2);
            }
            // Paged text window of six lines per page taken from KaiwaLine, with arrows on both
            // sides. Page count is (KaiwaMax-1)/6+1, so 14 lines give 3 pages.
            if (GameForm.ModeForm == 35) {
                GameForm.DrawWindow(g, 192, 186, 11, LT("学校新聞")
                    + " " + (GameForm.KaiwaPage + 1) + "/" + 
                    ((GameForm.KaiwaMax -1) / 6 + 1));
                GameView.AddTouch(2);
                g.DrawImage(GameForm.imgMain, 34 - GameForm.KeyAnimeT / 4 % 3, 44f, 20, 0, 4, 8);
                g.DrawImage(GameForm.imgMain, 202 + GameForm.KeyAnimeT / 4 % 3, 44f, 16, 0, 4, 8);
                GameView.AddTouch(g, 1, 34 - GameForm.KeyAnimeT / 4 % 3, 47, 
                    resCom_.seb[0], 3, 16);
                GameView.AddTouch(g, 1, 202 + GameForm.KeyAnimeT / 4 % 3, 47, 
                    resCom_.seb[0], 1, 18);
                g.DrawImage(GameForm.imgInterface, 27f, 61f, 0, 119, 186, 28);
                g.SetColor(60, 100, 200);
                g.DrawString(GameForm.NewsTitle, 120, 68, 2);
                // 中央の枠
                GameForm.DrawBox(g, 31, 90, 209, 216);
                g.SetColor(0, 0, 60);
                for (m = 0; m < 6; m++) {
                    if (GameForm.KaiwaMax > GameForm.KaiwaPage * 6 + m) {
                        g.DrawString(GameForm.KaiwaLine[GameForm.KaiwaPage * 6 + m], 
                        42, 114 + 18 * m - 12);
                    }
                }
            }
            if (GameForm.ModeForm == 36) {
            }
            // Scrolling table of six visible rows. Each row shows a cropped face, a name, a
            // HumanDream name and one of two marks chosen by HumanGokakuDream. A percentage line
            // sits below.
            if (GameForm.ModeForm == 37) {
                GameForm.DrawWindow(g, 220, 170, 11, LT("進学就職試験の結果"));
                GameForm.DrawBox(g, 17, 85, 219, 195);
                // Same select_ and scrollValue_ sync as the scrolling list above: select_ becomes
                // the absolute row FormY + StatusY.
                if (GameForm.StatusY != select_ - scrollValue_ || 
                    GameForm.FormY != scrollValue_)
                {
                    scrollValue_ = GameForm.FormY;
                    select_ = GameForm.StatusY + scrollValue_;
                }
                // Here the scrollbar gets Flag(4) whatever the number of entries.
                GameView.AddTouch(g, 12, 219, 86, 3, 107, 262144,TouchOption.Create(GameForm.ListMax,6,131072).Flag(4));
                g.SetColor(159, 189, 255);
                g.FillRect(24f, 106 + 16 * GameForm.StatusY - 13, 189f, 14f);
                g.SetColor(60, 100, 200);
                g.DrawString(LT("進路"), 114f, 70f);
                g.DrawString(LT("結果"), 208f, 70f, 4);
                for (m = 0; m < 6; m++) {
                    g.SetColor(30, 30, 30);
                    if (GameForm.FormY + m < GameForm.ListMax) {
                        GameView.AddTouch(g, 11, 24, 106 + 16 * m - 13, 189, 14, 131072 | scrollValue_ + m,
                            TouchOption.Create().Margin(20,20,0,0));
                        // A 16×18 clip at y 89 + 16*m shows only the top of each figure, so a face
                        // fits beside each row.
                        g.SetClip(27f, 94 + 16 * m - 13 + 12 - 4, 16f, 18f);
                        GameForm.DrawHuman(g, 27, 94 + 16 * m - 13 + 12 - 4,
                            GameForm.HumanFace[GameForm.List[GameForm.FormY + m]],
                            GameForm.HumanBody(GameForm.List[GameForm.FormY + m]), 3);
                        g.ClearClip();
                        //名前とか…
                        g.DrawString(GameForm.ZyuminName[GameForm.HumanZyumin[GameForm.List[GameForm.FormY + m]]], 
                            48f, 106 + 16 * m - 12);
                        g.DrawString(GameForm.DreamName[GameForm.HumanDream[GameForm.List[GameForm.FormY + m]]], 
                            114f, 106 + 16 * m - 12);
                        //合否（✕と〇）…
                        if(GameForm.HumanGokakuDream[GameForm.List[GameForm.FormY + m]] == 1){
                            // The two marks differ in width (21 px and 31 px). They start at 186
                            // and 180, which puts both about the same distance from the right
                            // edge.
                            g.DrawImage(GameForm.imgMain, 186f, 106 + 16 * m - 11, 73, 179, 21, 11);
                        } else {
                            g.DrawImage(GameForm.imgMain, 180f, 106 + 16 * m - 11, 95, 179, 31, 11);
                        }
                    }
                }
                g.SetColor(30, 30, 30);
                // The percentage line is shown only when the list has entries.
                if(GameForm.ListMax > 0){
                    g.DrawString(LT("合格率 <0>％", GameForm.SchoolZenkaiGokakuPer),
                    212f, 198f, 4);
                }
            }
        }
    }
}
