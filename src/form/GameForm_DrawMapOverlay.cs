/*
 * Paints the heads-up layer of one game frame over the scaled off-screen map image. The frame
 * holds the header date and Shikin, the KenkyuPoint panel, an optional time bar and menu bar, and
 * the stacked bottom bars for the pointed person, messages, build or demolish costs and the
 * report. _draw reads and writes many GameForm fields shared with the rest of the partial class,
 * such as the mode, pointer, message and report arrays. At the end it stores ModeForm and MainMode
 * in their Zenkai copies, so the next call can detect a mode change and reset the redraw flags.
 * errorFunc_ is set to a stage number as drawing proceeds, so a thrown exception can be logged
 * with the last stage reached before it is rethrown.
 */
namespace form {
    
    using System;
    using bririlin.unity.ui;
    using bririlin.unity.util;
    using bririlin.common;
    using bririlin.common.cfg;

    public partial class GameForm : MyFormBase {

        /// <summary>
        /// Bottom bars share one running height h: each bar is drawn above the ones before it, so
        /// the order of the sections below sets their stacking order.
        /// </summary>
        public void _draw(Graphics g) {
            bool isViewSideWidth = main.AppData.GetInstance().sysSave_.ints[13] == 1;

            // Checkpoint value; the catch block logs whichever errorFunc_ value was set last.
            errorFunc_ = 5000;
            try {
                Font currFont = g.GetFont(null);
                int gameW = view_.GetGameWidth() * 100 / 60;
                int gameH = view_.GetGameHeight() * 100 / 60;

                errorFunc_ = 5400;
                // While CheckFirstTouch(17) is true, touch 17 gets a 2000 by 2000 area starting at
                // -1000,-1000 (plus Flag(40)), so the drag keeps being tracked far outside the
                // view; otherwise the area is only the view plus 23 extra rows.
                if (view_.CheckFirstTouch(17)) {
                    surface.GameView.AddTouch(g, 17, -1000, -1000, 2000, 2000, 0, bririlin.unity.surface.TouchOption.Drag(1, 1).Flag(40));
                } else {
                    surface.GameView.AddTouch(g, 17, 0, 0, VIEW_W, VIEW_H + 23, 0, bririlin.unity.surface.TouchOption.Drag(1, 1));
                }
                if (state_ == 0) {
                    // The area starts at y -200 with height 233, so it reaches down to y 33 and
                    // covers the 23-pixel header strip.
                    surface.GameView.AddTouch(g, 4, 0, -200, VIEW_W, 233, 22, bririlin.unity.surface.TouchOption.Create(32));
                }

                errorFunc_ = 10000;
                DebugObjecDraw = 0;
                DebugAlphaDraw = 0;
                int i;
                int soubi;
                int X;
                int Y;
                int j;
                string OutputString;
                int k;
                int n;
                Graphics graphics_0 = g;
                int k1;

                k1 = VIEW_W;
                int l1;

                l1 = VIEW_H;
                // && binds tighter than ||, so this is OffScreenMode == 1, or a ModeForm change
                // where the new ModeForm is above 0.
                if (OffScreenMode == 1 || ModeFormZenkai != ModeForm && ModeForm > 0) {
                    OffScreenMode = 0;
                    RefreshMode = 0;
                    MapDrawFlag = 0;
                }
                // The camera is compared against the position kept in CameraZenkaiX and
                // CameraZenkaiY; for example CameraZenkaiX 100 and CameraX 75 differ by 25, which
                // is more than 20, so MapDrawFlag is cleared.
                if (ModeFormZenkai != ModeForm || CameraZenkaiY - CameraY > 20 || CameraZenkaiY - CameraY < -20 || CameraZenkaiX - CameraX > 20 || CameraZenkaiX - CameraX < -20) {
                    MapDrawFlag = 0;
                }
                // Resets ObjecUpDown to the identity order 0..ObjecMax-1, runs CheckSchool, then
                // clears ObjecRefresh, so this happens once per request.
                if (ObjecRefresh != 0) {
                    for (i = 0; i < ObjecMax; i++) {
                        ObjecUpDown[i] = (short)i;
                    }
                    CheckSchool();
                    ObjecRefresh = 0;
                }
                if (MainModeZenkai != MainMode || ModeFormZenkai != ModeForm) {
                    RefreshEvent[1] = -1L;
                }
                g.SetClip(0f, 0f, DisplayX, DisplayY);
                g.ClearClip();
                // Base layer: the off-screen game image, scaled from game size to VIEW_W by
                // VIEW_H; when it is null nothing is drawn underneath.
                if (offGameScreen_ != null) {
                    g.DrawScaledImage(offGameScreen_.Image, 0f, 0f, VIEW_W, VIEW_H, 0, 0, GetGameWidth(), GetGameHeight());
                }
                soubi = 0;
                if (TimeDay / 4 % 12 + 1 >= 10) {
                    soubi = 0;
                }
                // TimeDay encodes the date: year TimeDay/48+1, month TimeDay/4%12+1, sub-step
                // TimeDay%4+1; e.g. TimeDay 500 gives year 11, month 6, sub-step 1.
                RefreshEvent[1] = TimeDay;
                // With RefreshEvent[0] forced to -1, the Shikin block at 124 runs every frame
                // unless Shikin itself equals -1.
                RefreshEvent[0] = -1L;
                g.DrawImage(imgInterface, 0f, 0f, 0, 0, 240, 23);
                // Each date digit past the first widens the header background by 10 pixels.
                // Example: year 12, month 11 gives dateOffset = 20.
                int dateOffset = 0;
                if (TimeDay / 48 + 1 >= 1000) {
                    dateOffset += 10;
                }
                if (TimeDay / 48 + 1 >= 100) {
                    dateOffset += 10;
                }
                if (TimeDay / 48 + 1 >= 10) {
                    dateOffset += 10;
                }
                if (TimeDay / 4 % 12 + 1 >= 10) {
                    dateOffset += 10;
                }
                g.DrawImage(imgInterface, 29 + dateOffset, 0f, 3, 0, 61, 23);
                // From here dateOffset is reused as the running x cursor for the date glyphs.
                dateOffset = 0;
                int ayear = TimeDay / 48 + 1;
                // Clamping to 9999 keeps the year at four digits or fewer.
                if (ayear > 9999) {
                    ayear = 9999;
                }

                if (ayear >= 1000) {
                    // A four-digit year needs one more background slice at x 41 on top of the
                    // widened header.
                    g.DrawImage(imgInterface, 41f, 0f, 3, 0, 60, 23);
                    // Digit glyphs are 10 by 12 cells in imgMain at source x 131 + 10 * digit;
                    // leading digits are drawn only when the year is large enough, and the cursor
                    // moves 10 pixels per digit.
                    g.DrawImage(imgMain, 6 + dateOffset, 6f, 131 + 10 * (ayear / 1000 % 10), 85, 10, 12);
                    dateOffset += 10;
                }
                if (ayear >= 100) {
                    g.DrawImage(imgMain, 6 + dateOffset, 6f, 131 + 10 * (ayear / 100 % 10), 85, 10, 12);
                    dateOffset += 10;
                }
                if (ayear >= 10) {
                    g.DrawImage(imgMain, 6 + dateOffset, 6f, 131 + 10 * (ayear / 10 % 10), 85, 10, 12);
                    dateOffset += 10;
                }
                // The units digit of the year is drawn in every case.
                g.DrawImage(imgMain, 6 + dateOffset, 6f, 131 + 10 * (ayear / 1 % 10), 85, 10, 12);
                g.DrawImage(imgMain, 18 + dateOffset, 5f, 91, 84, 13, 13);
                if (TimeDay / 4 % 12 + 1 >= 10) {
                    // A two-digit month always starts with 1, so its tens glyph is fixed at source
                    // x 141, which is 131 + 10 * 1.
                    g.DrawImage(imgMain, 32 + dateOffset, 6f, 141, 85, 10, 12);
                    dateOffset += 10;
                }
                g.DrawImage(imgMain, 33 + dateOffset, 6f, 131 + 10 * ((TimeDay / 4 % 12 + 1) % 10), 85, 10, 12);
                g.DrawImage(imgMain, 44 + dateOffset, 6f, 104, 85, 13, 12);
                // TimeDay%4+1 is 1 to 4, so this picks glyph source x 141 to 171.
                g.DrawImage(imgMain, 60 + dateOffset, 6f, 131 + 10 * (TimeDay % 4 + 1), 85, 10, 12);
                g.DrawImage(imgMain, 71 + dateOffset, 6f, 117, 85, 14, 12);
                if (RefreshEvent[0] != Shikin) {
                    RefreshEvent[0] = Shikin;
                    g.SetColor(51, 26, 89);
                    OutputString = YEN(Shikin);
                    // Repaints the 106-pixel header slice from x 144 before the new YEN text is
                    // drawn over it.
                    g.DrawImage(imgInterface, 144 - soubi, 0f, 144 - soubi, 0, 106 + soubi, 23);
                    g.DrawString(OutputString, 232f, 5f, 4);
                }
                // soubi now holds the x position (116) of the KenkyuPoint panel below the header.
                soubi = 116;
                Y = 4;
                g.SetColor(210, 136, 32);
                g.FillRect(soubi, Y + 20, 123f, 15f);
                g.DrawImage(imgMain, soubi + 4, Y + 21, 0, 53, 118, 13);
                // The three research point icons are spaced 40 apart. Each value
                // is right-aligned 39 pixels past its icon.
                for (i = 0; i < 3; i++) {
                    g.DrawImage(imgDataIcon, soubi + 40 * i - 1, Y + 20 - 1, 0 + 16 * i, 16, 16, 16);
                    DrawYen(g, soubi + 40 * i + 39, Y + 23, KenkyuPoint[i], 0, 1);
                }
                // KenkyuRefPoint is copied after drawing, so it holds the values shown in this
                // frame.
                for (i = 0; i < 3; i++) {
                    KenkyuRefPoint[i] = KenkyuPoint[i];
                }
                DebugDrawFlag = 0;
                X = 6;
                Y = 24;
                // The time bar shows only when MainMode, ModeForm, ModeMenu and PanelMode are all
                // 0, PointerMode is 0 or 2, and TimeBarTime is nonzero.
                if (MainMode == 0 && ModeForm == 0 && ModeMenu == 0 && PanelMode == 0) {
                    if (PointerMode == 0 || PointerMode == 2) {
                        if (TimeBarTime != 0) {
                            g.SetColor(83, 54, 13);
                            // Each fill is one pixel smaller or inset than the last, which builds
                            // a layered border around the 96 by 16 white centre.
                            g.FillRect(X, Y, 103f, 23f);
                            g.SetColor(224, 222, 178);
                            g.FillRect(X, Y, 102f, 22f);
                            g.SetColor(157, 101, 24);
                            g.FillRect(X + 1, Y + 1, 101f, 21f);
                            g.SetColor(254, 252, 208);
                            g.FillRect(X + 1, Y + 1, 100f, 20f);
                            g.SetColor(210, 136, 32);
                            g.FillRect(X + 2, Y + 2, 98f, 18f);
                            g.SetColor(255, 255, 255);
                            g.FillRect(X + 3 - 1, Y + 3 - 1, 96f, 16f);
                            g.DrawImage(imgMain, X + 3 + 1, Y + 3 + 1, 0, 52, 95, 15);
                            g.SetColor(51, 26, 89);
                            g.DrawString(TimeBarString + string.Empty, X + 1 + 50, Y + 5 + 12 - 12, 2);
                        }
                    }
                }



                const int triSideWidth = 116;
                const int triH = 20;
                // sideSoftWidth is the x origin used for the 240-pixel-wide panels below.
                int sideSoftWidth = view_.GetSideSoftWidth();
                int clampedWidth = main.AppData.ClampMin(view_.GetGameWidth(), 240 + sideSoftWidth * 2);
                float kenkyuRate = (clampedWidth - sideSoftWidth * 2) / 240.0F;
                float f = sideSoftWidth - 1.0F * kenkyuRate;
                float f1 = 0 + VIEW_H - 21.0F;
                float f2 = triSideWidth * kenkyuRate;
                // && binds first: this is ModeForm 0 with ModeMenu 1, or ModeForm 8, 17 or 19.
                if (ModeForm == 0 && ModeMenu == 1 || ModeForm == 8 || ModeForm == 17 || ModeForm == 19) {
                    // This origin puts a 240 by 240 box at x sideSoftWidth, with its bottom at the
                    // bottom of the game area.
                    g.SetOrigin(sideSoftWidth, view_.GetGameHeight() - 240);
                    X = 6;
                    Y = 213;
                    g.SetColor(83, 54, 13);
                    // Heights scale by MenuTime[0]/3 with integer division; MenuTime[0] 1 gives
                    // 23*1/3 = 7 rows, and 3 gives the full 23.
                    g.FillRect(X, Y, 229f, 23 * MenuTime[0] / 3);
                    g.SetColor(224, 222, 178);
                    g.FillRect(X, Y, 228f, 22 * MenuTime[0] / 3);
                    g.SetColor(157, 101, 24);
                    g.FillRect(X + 1, Y + 1, 227f, 21 * MenuTime[0] / 3);
                    g.SetColor(254, 252, 208);
                    g.FillRect(X + 1, Y + 1, 226f, 20 * MenuTime[0] / 3);
                    for (i = 0; i < 3; i++) {
                        g.SetColor(210, 136, 32);
                        // Three equal slots, 75 pixels apart, each with its icon, DrawYen value
                        // and LT label.
                        g.FillRect(X + 2 + 75 * i, Y + 2, 74f, 18 * MenuTime[0] / 3);
                        g.SetColor(255, 255, 255);
                        g.FillRect(X + 2 + 75 * i + 1, Y + 2 + 1, 72f, 16 * MenuTime[0] / 3);
                        g.DrawImage(imgMain, X + 3 + 75 * i + 1, Y + 3 + 1, 0, 52, 71, 15 * MenuTime[0] / 3);
                        g.DrawImage(imgDataIcon, X + 5 + 75 * i - 2, Y + 4 - 1, 0 + 16 * i, 16, 16, 16 * MenuTime[0] / 3);
                        DrawYen(g, X + 5 + 75 * i + 66, Y + 5 + 12 - 10, KenkyuPoint[i], 0, 1);
                        g.SetColor(51, 26, 89);
                        g.DrawString(LT(KenkyuString[i]), X + 4 + 13 + 4 + 75 * i, Y + 5 + 12 - 12);
                    }
                    // The origin is reset because the following sections set their own origin or
                    // expect 0,0.
                    g.SetOrigin(0, 0);
                }
                // Draw person info
                int h = 0;
                if (PointerMode == 2) {
                    g.SetOrigin(sideSoftWidth, view_.GetGameHeight() - 240);
                    g.DrawImage(imgInterface, 0f, 219 - h, 0, 23, 240, 21);
                    // Clipping to the 16 by 19 face box keeps the portrait from spilling onto the
                    // bar text.
                    g.SetClip(6f, 219 - h, 16f, 19f);
                    if (HumanSyurui[PointerHuman] == 2) {
                        g.DrawImage(imgAnimal[0], 6f, 221 - h, 0, 17, 15, 17);
                    } else {
                        DrawHuman(g, 6, 219 - h, HumanFace[PointerHuman], HumanBody(PointerHuman), 3);
                    }
                    g.ClearClip();
                    soubi = 0;
                    // -1 also shows the text; any TargetBoxColor other than 0 or 1 keeps the
                    // colour set before it.
                    if (TargetBoxTime > 0 || TargetBoxTime == -1) {
                        if (TargetBoxColor == 0) {
                            g.SetColor(51, 26, 89);
                        } else if (TargetBoxColor == 1) {
                            g.SetColor(205, 26, 39);
                        }
                        g.DrawString(TargetBoxText, 26 + soubi, 236 - h - 12);
                    }
                    h += 21;
                    g.SetOrigin(0, 0);
                }

                errorFunc_ = 10020;
                // lastMessage is only checked for being at least 0, meaning some MessageTime entry
                // is positive.
                int lastMessage = -1;
                for (i = 0; i < MessageTime.Length; i++) {
                    if (MessageTime[i] > 0) {
                        lastMessage = i;
                    }
                }
                if (lastMessage >= 0 && ModeForm == 0 && ModeMenu == 0) {
                    g.SetOrigin(sideSoftWidth, view_.GetGameHeight() - 240);
                    for (i = 0; i < MessageTime.Length; i++) {
                        if (MessageTime[i] > 0) {
                            // On the frame a MessageTime equals 59, a sound plays unless
                            // MessageNoSound is set; that flag is then cleared either way.
                            if (MessageTime[i] == 59) {
                                if (MessageNoSound[i] == 0) {
                                    SoundPlay(1, 3);
                                }
                                MessageNoSound[i] = 0;
                            }
                            // MessageAnime rises one step per draw and stops at 3, so the bar
                            // height runs 7, 14, 21 and h grows with it.
                            MessageAnime[i]++;
                            if (MessageAnime[i] > 3) {
                                MessageAnime[i] = 3;
                            }
                            h += 21 * MessageAnime[i] / 3;
                            // The clip extends 30 rows above the bar so the raised icon at 259
                            // stays visible.
                            g.SetClip(0f, 240 - h - 30, 240f, 21 * MessageAnime[i] / 3 + 30);
                            g.DrawImage(imgInterface, 0f, 240 - h, 0, 23, 240, 21 * MessageAnime[i] / 3);
                            soubi = 0;
                            if (MessageIcon[i] == 0) {
                                // Text width plus 14 is compared with 206; for example width 180
                                // gives 194, so the icon stays in the bar row, while a wider text
                                // moves it up 19 pixels.
                                if (8 + currFont.StringWidth(MessageText[i]) + 6 < 206) {
                                    g.DrawImage(imgMain, 200f, 238 - h, 78, 191, 31, 21);
                                } else {
                                    g.DrawImage(imgMain, 200f, 238 - h - 19, 78, 191, 31, 21);
                                }
                                soubi = 0;
                            } else if (MessageIcon[i] == 1) {
                                // MessageTime/5%2 switches between 0 and 1 every 5 ticks, so the
                                // icon bobs one pixel, and the text moves 11 pixels right to make
                                // room.
                                g.DrawImage(imgMain, 8f, 223 - MessageTime[i] / 5 % 2 * 1 + 21 - h, 186, 0, 17, 14);
                                soubi = 11;
                            }
                            if (MessageColor[i] == 0) {
                                g.SetColor(51, 26, 89);
                            } else if (MessageColor[i] == 1) {
                                g.SetColor(205, 26, 39);
                            }
                            g.DrawString(MessageText[i], 10 + soubi, 257 - h - 12);
                        }
                    }
                    g.SetOrigin(0, 0);
                    g.ClearClip();
                } else if (ModeForm == 0 && PointerMode == 1) {

                    int lastTouchX = view_.lastTouchX;
                    int lastTouchY = view_.lastTouchY;
                    // centerX is the full view width and centerY the view height minus 22; they
                    // bound the edge markers below.
                    int centerX = VIEW_W;
                    int centerY = VIEW_H - 22;

                    g.SetOrigin(0, 0);
                    // While the drag is active, the resComTouch_ element is drawn at each edge the
                    // last touch is near: side 0 top (y under 47), 1 right, 2 bottom, 3 left (x
                    // under 24).
                    if (PointerMode == 1 && view_.CheckFirstTouch(17) && touchBuildDrag_) {
                        if (lastTouchY < 47) {
                            apdat_.DrawSebScale(g, 0, 23, apdat_.resComTouch_.seb[0], 0, centerX, -1);
                            apdat_.resComTouch_.DrawSeb(g, (0 + centerX) / 2, 23f, 1, 0);
                        }
                        if (lastTouchX > 0 + centerX - 24) {
                            apdat_.DrawSebScale(g, 0 + centerX, 23, apdat_.resComTouch_.seb[0], 1, -1, centerY);
                            apdat_.resComTouch_.DrawSeb(g, 0 + centerX, 23 + centerY / 2, 1, 1);
                        }
                        if (lastTouchY > 23 + centerY - 22 - 24) {
                            apdat_.DrawSebScale(g, 0, 1 + centerY, apdat_.resComTouch_.seb[0], 2, centerX, -1);
                            apdat_.resComTouch_.DrawSeb(g, (0 + centerX) / 2, -1 + centerY, 1, 2);
                        }
                        if (lastTouchX < 24) {
                            apdat_.DrawSebScale(g, 0, 23, apdat_.resComTouch_.seb[0], 3, -1, centerY);
                            apdat_.resComTouch_.DrawSeb(g, 0f, 23 + centerY / 2, 1, 3);
                        }
                    }
                    g.SetOrigin(sideSoftWidth, view_.GetGameHeight() - 240);
                    g.DrawImage(imgInterface, 0f, 219f, 0, 23, 240, 21);
                    g.SetColor(51, 26, 89);
                    // PointerIndex 1 uses SimRoad; 51 to 60 use SimMyRoad with type PointerIndex -
                    // 51, that is 0 to 9.
                    if (PointerIndex == 1 || PointerIndex >= 51 && PointerIndex <= 60) {
                        if (KentikuStep == 0) {
                            g.DrawString(LT("どこから<0>を敷きますか？", KentikuName[KentikuPointIndex[PointerIndex]]), 8f, 224f);
                        } else {
                            int c = 0;

                            // Picks a direction by comparing the pointer with the start tile's
                            // screen point (X*30 - Y*30 + 30, X*15 + Y*15 + 15). For example tile
                            // 5,3 maps to 90,135, and pointer 120,100 takes this first branch,
                            // stepping Y down toward KentikuY2. Ties fall to the earliest matching
                            // branch, and a loop whose end lies the other way runs zero times.
                            if (KentikuX * 30 - KentikuY * 30 + 30 <= PointerX && KentikuX * 15 + KentikuY * 15 + 15 >= PointerY) {
                                for (i = 0; i <= KentikuY - KentikuY2; i++) {
                                    if (PointerIndex == 1) {
                                        c += SimRoad(KentikuX, KentikuY - i, 2);
                                    } else {
                                        c += SimMyRoad(KentikuX, KentikuY - i, PointerIndex - 51, 2);
                                    }
                                }
                            } else if (KentikuX * 30 - KentikuY * 30 + 30 <= PointerX && KentikuX * 15 + KentikuY * 15 + 15 <= PointerY) {
                                for (i = 0; i <= KentikuX2 - KentikuX; i++) {
                                    if (PointerIndex == 1) {
                                        c += SimRoad(KentikuX + i, KentikuY, 2);
                                    } else {
                                        c += SimMyRoad(KentikuX + i, KentikuY, PointerIndex - 51, 2);
                                    }
                                }
                            } else if (KentikuX * 30 - KentikuY * 30 + 30 >= PointerX && KentikuX * 15 + KentikuY * 15 + 15 <= PointerY) {
                                for (i = 0; i <= KentikuY2 - KentikuY; i++) {
                                    if (PointerIndex == 1) {
                                        c += SimRoad(KentikuX, KentikuY + i, 2);
                                    } else {
                                        c += SimMyRoad(KentikuX, KentikuY + i, PointerIndex - 51, 2);
                                    }
                                }
                            } else if (KentikuX * 30 - KentikuY * 30 + 30 >= PointerX && KentikuX * 15 + KentikuY * 15 + 15 >= PointerY) {
                                for (i = 0; i <= KentikuX - KentikuX2; i++) {
                                    if (PointerIndex == 1) {
                                        c += SimRoad(KentikuX - i, KentikuY, 2);
                                    } else {
                                        c += SimMyRoad(KentikuX - i, KentikuY, PointerIndex - 51, 2);
                                    }
                                }
                            }
                            g.DrawString(LT("どこまで敷きますか"), 8f, 224f);
                            // The total is c times the unit KentikuHiyou; blue if it fits within
                            // Shikin, red if not.
                            if (c * KentikuHiyou[KentikuPointIndex[PointerIndex]] <= Shikin) {
                                g.SetColor(0, 36, 170);
                            } else {
                                g.SetColor(205, 26, 39);
                            }
                            g.DrawString(LT("費用 <0>", YEN(c * KentikuHiyou[KentikuPointIndex[PointerIndex]])), 232f, 224f, 4);
                        }
                    } else if (PointerIndex == 2) {
                        g.SetColor(205, 26, 39);
                        if (KentikuStep == 0) {
                            g.DrawString(LT("どこを破壊しますか？"), 8f, 224f);
                            if (PointX >= 2 && PointY >= 2 && PointX < MapMaxX - 2 && PointY < MapMaxY - 2) {
                                // The x position is 232 minus the text width, so the text ends at
                                // x 232.
                                g.DrawString(LT("費用 <0>", YEN(HakaiCost(PointX, PointY))), 232 - currFont.StringWidth(LT("費用 <0>", YEN(HakaiCost(PointX, PointY)))), 224f);
                            }
                        } else {
                            int i4 = 0;
                            int k4 = 0;
                            j = 0;
                            // Same direction choice as the line placement above. Only tiles inside
                            // the 2-tile margin whose MapData/20 equals that of the start tile are
                            // costed; e.g. a start value of 43 (group 2) counts 57 but skips 60.
                            if (KentikuX >= 2 && KentikuY >= 2 && KentikuX < MapMaxX - 2 && KentikuY < MapMaxY - 2) {
                                i4 = MapData[KentikuX][KentikuY];
                                if (KentikuX * 30 - KentikuY * 30 + 30 <= PointerX && KentikuX * 15 + KentikuY * 15 + 15 >= PointerY) {
                                    for (i = 0; i <= KentikuY - KentikuY2; i++) {
                                        if (KentikuX >= 2 && KentikuY - i >= 2 && KentikuX < MapMaxX - 2 && KentikuY - i < MapMaxY - 2 && i4 / 20 == MapData[KentikuX][KentikuY - i] / 20) {
                                            k4 += HakaiCost(KentikuX, KentikuY - i);
                                        }
                                    }
                                } else if (KentikuX * 30 - KentikuY * 30 + 30 <= PointerX && KentikuX * 15 + KentikuY * 15 + 15 <= PointerY) {
                                    for (i = 0; i <= KentikuX2 - KentikuX; i++) {
                                        if (KentikuX + i >= 2 && KentikuY >= 2 && KentikuX + i < MapMaxX - 2 && KentikuY < MapMaxY - 2 && i4 / 20 == MapData[KentikuX + i][KentikuY] / 20) {
                                            k4 += HakaiCost(KentikuX + i, KentikuY);
                                        }
                                    }
                                } else if (KentikuX * 30 - KentikuY * 30 + 30 >= PointerX && KentikuX * 15 + KentikuY * 15 + 15 <= PointerY) {
                                    for (i = 0; i <= KentikuY2 - KentikuY; i++) {
                                        if (KentikuX >= 2 && KentikuY + i >= 2 && KentikuX < MapMaxX - 2 && KentikuY + i < MapMaxY - 2 && i4 / 20 == MapData[KentikuX][KentikuY + i] / 20) {
                                            k4 += HakaiCost(KentikuX, KentikuY + i);
                                        }
                                    }
                                } else if (KentikuX * 30 - KentikuY * 30 + 30 >= PointerX && KentikuX * 15 + KentikuY * 15 + 15 >= PointerY) {
                                    for (i = 0; i <= KentikuX - KentikuX2; i++) {
                                        if (KentikuX - i >= 2 && KentikuY >= 2 && KentikuX - i < MapMaxX - 2 && KentikuY < MapMaxY - 2 && i4 / 20 == MapData[KentikuX - i][KentikuY] / 20) {
                                            k4 += HakaiCost(KentikuX - i, KentikuY);
                                        }
                                    }
                                }
                            }
                            g.DrawString(LT("どこまで破壊しますか？"), 8f, 224f);
                            g.DrawString(LT("費用 <0>", YEN(k4)), 232f, 224f, 4);
                        }
                        g.SetOrigin(0, 0);
                    } else {
                        // Building is allowed only 2 or more tiles in from every map edge.
                        if (PointX >= 2 && PointY >= 2 && PointX < MapMaxX - 2 && PointY < MapMaxY - 2) {
                            k = MapNedan(PointX, PointY);
                            // KentikuKatati sets the footprint: 1 adds tile X-1, 2 adds Y-1, and 3
                            // adds the other three tiles of a 2 by 2 block.
                            if (KentikuKatati[KentikuPointIndex[PointerIndex]] == 1) {
                                k += MapNedan(PointX - 1, PointY);
                            } else if (KentikuKatati[KentikuPointIndex[PointerIndex]] == 2) {
                                k += MapNedan(PointX, PointY - 1);
                            } else if (KentikuKatati[KentikuPointIndex[PointerIndex]] == 3) {
                                k += MapNedan(PointX, PointY - 1);
                                k += MapNedan(PointX - 1, PointY);
                                k += MapNedan(PointX - 1, PointY - 1);
                            }
                            n = CheckBuild();
                            g.DrawString(LT("場所(<0>,<1>)", (PointX + "\t" + PointY)), 8f, 224f);
                            // Blue only when the total fits within Shikin and CheckBuild returned
                            // 0.
                            if (KentikuHiyou[KentikuPointIndex[PointerIndex]] + k <= Shikin && n == 0) {
                                g.SetColor(0, 36, 170);
                            } else {
                                g.SetColor(205, 26, 39);
                            }
                            g.DrawString(LT("計 <0>", YEN(k + KentikuHiyou[KentikuPointIndex[PointerIndex]])), 232f, 224f, 4);
                        } else {
                            g.SetColor(255, 0, 0);
                            g.DrawString(LT("建築範囲外です"), 8f, 224f);
                        }
                        g.SetOrigin(0, 0);
                    }
                }

                errorFunc_ = 11000;
                // Centers the 240-pixel box horizontally; for example a game width of 400 gives an
                // x origin of 80.
                g.SetOrigin(view_.GetGameWidth() / 2 - 120, view_.GetGameHeight() - 240);
                if (ModeForm == 0 && ModeMenu == 0 && ReportTime > 0 && PointerMode != 1) {
                    h += 26;
                    X = 78;
                    // Y equals 250 - h; with no other bottom bar, h is 26 and Y is 224.
                    Y = 198 - h + 52;
                    g.DrawImage(imgInterface, 4f, 240 - h, 0, 64, 232, 22);
                    int i5 = 0;
                    // KeyAnimeT/5%4 cycles the pose passed to DrawHuman through 3, 28, 3, 29,
                    // changing every 5 ticks.
                    if (KeyAnimeT / 5 % 4 == 0) {
                        i5 = 3;
                    } else if (KeyAnimeT / 5 % 4 == 1) {
                        i5 = 28;
                    } else if (KeyAnimeT / 5 % 4 == 2) {
                        i5 = 3;
                    } else if (KeyAnimeT / 5 % 4 == 3) {
                        i5 = 29;
                    }
                    if (ReportMode == 0) {
                        g.SetColor(60, 100, 255);
                        g.DrawString(LT("まとめ"), 14f, Y + 7 - 12);
                        if (ReportShikin >= 0) {
                            g.SetColor(30, 30, 255);
                            g.DrawString("+" + YEN(ReportShikin), 130f, Y + 7 - 12, 4);
                        } else {
                            g.SetColor(255, 30, 30);
                            g.DrawString((YEN(ReportShikin) + string.Empty), 130f, Y + 7 - 12, 4);
                        }
                        for (i = 0; i < 3; i++) {
                            g.DrawImage(imgDataIcon, 142 + 34 * i, Y - 26 + 19, 16 * i, 16, 16, 16);
                        }
                        // j6 = ReportTime*2 - 20, clamped to 0..50; the clip grows upward from
                        // Y-10, starting at ReportTime 10 and fully open at 35.
                        int j6 = ReportTime * 2 - 20;
                        if (j6 > 50) {
                            j6 = 50;
                        }
                        if (j6 < 0) {
                            j6 = 0;
                        }
                        g.SetClip(0f, Y - 26 + 16 - j6, 240f, j6 + 5);
                        for (i = 0; i < 3; i++) {
                            soubi = 150 + 34 * i;
                            int k6 = Y - 20 - 26 + 19;
                            g.DrawImage(imgMain, soubi - 16, k6, 0, 195, 18, 18);
                            g.DrawImage(imgMain, soubi - 16 + 32 - 16, k6, 56, 195, 16, 18);
                            g.DrawImage(imgMain, soubi - 2, k6 + 16, 72, 195, 5, 5);
                            DrawYen(g, 151 + 34 * i, k6 + 4, ReportPoint[i], 2, -1);
                        }
                        g.ClearClip();
                    } else {
                        DrawHuman(g, 14, Y - 20, 0, SeifukuKigae[0][0], i5);
                        DrawHuman(g, 34, Y - 20, 35, SeifukuKigae[1][0], i5);
                        g.SetClip(54f, 0f, 176f, 240f);
                        // l6 = 50 - ReportTime*2, clamped to -44..0; it shifts the month columns
                        // left from ReportTime 25 until 47.
                        int l6 = 50 - ReportTime * 2;
                        if (l6 < -44) {
                            l6 = -44;
                        }
                        if (l6 > 0) {
                            l6 = 0;
                        }
                        for (i = 0; i < 5; i++) {
                            int m6 = 0;
                            int dayW = (ReportDay / 4 % 12 + 1 + i) % 12;
                            TListMax = 0;
                            // For month 8 the column is marked with GyouziPoint[2] and its label
                            // turns red.
                            if (dayW == 8) {
                                TList[TListMax++] = GyouziPoint[2];
                                m6 = 1;
                            }
                            // Only calendar entries whose CalenGyouziPoint is 7, 11 or 15 are
                            // listed, plus 9 once ReportDay's year (ReportDay/48+1) is 3 or more.
                            for (j = 0; j < CalenListMax; j++) {
                                if ((CalenDay[CalenList[j]] / 4 % 12 + 1) % 12 == dayW) {
                                    if (CalenGyouziPoint[CalenList[j]] == 7) {
                                        TList[TListMax++] = CalenGyouziPoint[CalenList[j]];
                                    }
                                    if (CalenGyouziPoint[CalenList[j]] == 11) {
                                        TList[TListMax++] = CalenGyouziPoint[CalenList[j]];
                                    }
                                    if (ReportDay / 48 + 1 >= 3 && CalenGyouziPoint[CalenList[j]] == 9) {
                                        TList[TListMax++] = CalenGyouziPoint[CalenList[j]];
                                    }
                                    if (CalenGyouziPoint[CalenList[j]] == 15) {
                                        TList[TListMax++] = CalenGyouziPoint[CalenList[j]];
                                    }
                                }
                            }


                            OutputString = string.Empty;
                            // This equals the same month as dayW, but shown as 1 to 12 instead of
                            // 0 to 11.
                            OutputString = LT("<0>月", (ReportDay + i * 4) / 4 % 12 + 1);
                            if (m6 == 0) {
                                g.SetColor(30, 30, 30);
                            } else {
                                g.SetColor(255, 30, 30);
                            }
                            g.DrawString(OutputString, 37 + 42 * (1 + i) + l6, Y + 7 - 12, 2);
                            for (j = 0; j < TListMax; j++) {
                                if (TList[j] == 7) {
                                    // Bubbles stack upward, with the last one at Y-28 and each
                                    // earlier one 16 higher; with two entries they sit at Y-44 and
                                    // Y-28. TList values without a case here draw nothing.
                                    DrawFuki2(g, 37 + 42 * (1 + i) + l6, Y - 28 - 16 * (TListMax - 1) + j * 16, 110, false);
                                }
                                if (TList[j] == 1) {
                                    DrawFuki2(g, 37 + 42 * (1 + i) + l6, Y - 28 - 16 * (TListMax - 1) + j * 16, 75, false);
                                }
                                if (TList[j] == 2) {
                                    DrawFuki2(g, 37 + 42 * (1 + i) + l6, Y - 28 - 16 * (TListMax - 1) + j * 16, 76, false);
                                }
                                if (TList[j] == 3) {
                                    DrawFuki2(g, 37 + 42 * (1 + i) + l6, Y - 28 - 16 * (TListMax - 1) + j * 16, 77, false);
                                }
                                if (TList[j] == 9) {
                                    DrawFuki2(g, 37 + 42 * (1 + i) + l6, Y - 28 - 16 * (TListMax - 1) + j * 16, 115, false);
                                }
                                if (TList[j] == 11) {
                                    DrawFuki2(g, 37 + 42 * (1 + i) + l6, Y - 28 - 16 * (TListMax - 1) + j * 16, 117, false);
                                }
                                if (TList[j] == 15) {
                                    DrawFuki2(g, 37 + 42 * (1 + i) + l6, Y - 28 - 16 * (TListMax - 1) + j * 16, 135, false);
                                }
                            }
                        }
                        g.ClearClip();
                    }

                }
                g.SetOrigin(0, 0);
                if (surface.GamePad.GetInstance().visibleTouchRange_) {
                    g.SetColor(0, 0, 255);
                    // The modulo joins the last TDownPo point back to the first, closing the
                    // outline.
                    for (i = 0; i < TDownPo[0].Length; i++) {
                        g.DrawLine(TDownPo[0][i % TDownPo[0].Length], TDownPo[1][i % TDownPo[0].Length], TDownPo[0][(i + 1) % TDownPo[0].Length], TDownPo[1][(i + 1) % TDownPo[0].Length], 2);
                    }
                }

                errorFunc_ = 11100;
                // Saved for the next call's change checks at 49, 54 and 64.
                ModeFormZenkai = ModeForm;
                MainModeZenkai = MainMode;
            } catch (System.Exception ex) {
                // The stage is logged only when Config.PRINT is set; the exception is rethrown in
                // either case.
                if (Config.PRINT) {
                    Log.Info("errLine=" + errorFunc_, null);
                }
                throw ex;
            }
        }

        /// <summary>
        /// Draws nothing; calling it has no effect.
        /// </summary>
        public void _draw2(Graphics g) {
        }
    }
}
