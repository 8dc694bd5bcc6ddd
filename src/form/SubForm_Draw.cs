/*
 * Draws one sub-form per frame according to its type_: message dialogs with a row of buttons, the
 * main and system menus, a save menu, two test list dialogs, a manual page, and the main screen
 * (TYPE_DEFAULT). Touch regions are registered with GameView while drawing, so they match what was
 * painted this frame. A gate at the top decides whether the form draws at all, depending on which
 * form is on top. The main screen reads shared GameForm statics (ModeMenu, ModeForm, MenuTime,
 * FormPageNow, StatusX/Y, List) and also writes some of them (List, ListMax, FormPageMax,
 * MenuTime), plus its own select_, scrollValue_ and TSubMenuX/Y. It then hands over to the further
 * passes _draw1_1 to _draw3, and HelpTexts supplies the lines for the help view.
 */
using bririlin.unity.form;
using bririlin.unity.ui;
using bririlin.unity.surface;

namespace form {
    using GameView = surface.GameView;

    /**
     * サブフォーム類。
     */
    public partial class SubForm : MyFormBase, java.lang.JRunnable {
        // 描画関数。
        private void _draw(Graphics g)
        {
            // While untilActiveHide_ is set or wait_ is above zero, the method returns before
            // anything is painted. No touch regions are added either, because every AddTouch call
            // comes later in the method.
            if (untilActiveHide_ || wait_ > 0) {
                return;
            }
            FormBase tops;
            SubForm sub;
            // A non-menu form that is not on top still draws only in two cases: the top form is a
            // sub-form that is a menu, or the top form is a sub-form with the same type_. A top
            // form of any other kind hides it for this frame.
            if (!IsMenu() && !apdat_.IsTopForm(this)) {
                tops = formMan_.GetTopForm();
                if (tops.GetId() != main.AppData.FORMID_SUB) {
                    return;
                }
                // The cast relies on the id check just above, since only a form reporting
                // FORMID_SUB reaches it.
                sub = (SubForm)tops;
                if (!sub.IsMenu() && sub.type_ != type_) {
                    return;
                }
            }
            // The font is fetched once per frame. It measures the dialog button labels here and
            // the width of the remaining-count number in the building grid further down.
            Font f = g.GetFont(null);
            if (type_ == TYPE_DIALOG || type_ == TYPE_SAVE || type_ == TYPE_NO_MYMENU) {
                GameForm.DrawWindow(g, 200, 110, 0, MyFormBase.LT("\u30e1\u30c3\u30bb\u30fc\u30b8"));
                GameForm.DrawBox(g, 26, 90, 213, 148);
                TextLayout.Draw(g, text_, 26, 105, 187, 32, Graphics.GetColorOfRGB(6, 6, 6), 6, 34);
                // A save dialog shows its buttons only when saveState_ is 2. The other two dialog
                // types show them whenever this branch runs.
                if (type_ != TYPE_SAVE || saveState_ == 2) {
                    // Finds the widest label and adds 2 to it. Every button then uses this one
                    // width, so all highlights have the same size whichever button is selected.
                    float w = 0;
                    for (int i = 0; i < selectButtons_.Length; i++) {
                        float w2 = f.StringWidthF((selectButtons_[i]));
                        if (w < w2) {
                            w = w2;
                        }
                    }
                    w += 2;
                    for (int i = 0; i < selectButtons_.Length; i++) {
                        // Buttons are 65 px apart and centred on x = 120. With two buttons,
                        // (2-1)*65/2 is 32 by integer division, so they sit at 88 and 153. With
                        // three, the offset is 65, so they sit at 55, 120 and 185.
                        int x = 120 - ((selectButtons_.Length - 1) * 65 / 2) + (i * 65);
                        if (i == select_) {
                            g.SetColor(Graphics.GetColorOfRGB(254, 255, 71));
                            // The highlight is w + 18 wide and centred on the button's x, so its
                            // left edge is at x - w/2 - 9. It is drawn before the label so the
                            // text shows on top of it.
                            g.FillRect(x - w / 2 - 5 - 4, 153, w + 10 + 8, 16);
                        }
                        g.SetColor(Graphics.GetColorOfRGB(7, 7, 7));
                        g.DrawString(selectButtons_[i], x, 155, 2);
                        // A lone button registers a touch with no rectangle. With several buttons,
                        // each gets a w + 10 wide region around its label, and the value is the
                        // button index OR'd into 131072, so button 1 gives 131073.
                        if (selectButtons_.Length == 1) {
                            GameView.AddTouch(2);
                        } else {
                            GameView.AddTouch(g, 2, (int)(x - w / 2 - 5), 154, (int)(w + 10), 14, 131072 | i);
                        }
                    }
                }
            } else if (type_ == TYPE_MAIN_MENU) {
                DrawMenu(g, 0);
            } else if (type_ == TYPE_SYSTEM_MENU) {
                DrawMenu(g, 1);
            } else if (type_ == TYPE_SAVE_MENU) {
                // Before the menu is drawn, a 2000 x 2000 region starting at -1000,-1000 is
                // registered with value 22. It covers the whole screen whatever the origin is, so
                // a touch outside the menu items still lands on a region.
                GameView.AddTouch(g, 4, -1000, -1000, 2000, 2000, 22);
                string[] items = new string[] { MyFormBase.LT("\u7d9a\u304d\u304b\u3089"), MyFormBase.LT("\u6700\u521d\u304b\u3089"), MyFormBase.LT("\u524a\u9664\u3059\u308b") };
                DrawMenu(g, items, 150, 160, GameForm.StatusY);
            } else if (type_ == TYPE_TALK || type_ == TYPE_CONFIG) {
                // These two types draw nothing here. Returning at this point also skips the
                // main-screen passes at the end of the method.
                return;
            } else if (type_ == TYPE_TEST) {
                // KeyAnimeT goes up by one on every draw of this dialog. It drives the bobbing of
                // animated parts elsewhere through expressions such as KeyAnimeT / 4 % 3.
                GameForm.KeyAnimeT++;
                GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("\u30c0\u30a4\u30a2\u30ed\u30b0 <0>", GameForm.FormX + 1));
                if (Active()) {
                    // The arrows move outward by frame_ % 20 / 5, which cycles 0 to 3 px every 20
                    // frames. The left arrow moves left and the right one moves right. They are
                    // registered only while the form is active.
                    GameView.AddTouch(g, 1, 34 - frame_ % 20 / 5, 54, apdat_.resCom_.seb[0], 3, 16);
                    GameView.AddTouch(g, 1, 203 + frame_ % 20 / 5, 54, apdat_.resCom_.seb[0], 1, 18);
                }
                GameForm.DrawBox(g, 17, 85, 219, 195);
                g.SetColor(159, 189, 255);
                // The highlight row sits at 106 + 16 * StatusY - 13, the same step as the list
                // rows. For StatusY = 2 it starts at y 125.
                g.FillRect(24, 106 + 16 * GameForm.StatusY - (13), 189, 14);
                // When the cursor row or the scroll position has changed, select_ and scrollValue_
                // are taken again from GameForm. For example, FormY = 3 and StatusY = 1 give
                // scrollValue_ 3 and select_ 4.
                if (GameForm.StatusY != select_ - scrollValue_ || GameForm.FormY != scrollValue_) {
                    scrollValue_ = GameForm.FormY;
                    select_ = GameForm.StatusY + scrollValue_;
                }
                g.SetColor(30, 30, 30);
                // At most six rows are visible, starting at FormY, and the loop stops early at
                // ListMax. The touch value is 131072 | (scrollValue_ + k), because + binds tighter
                // than |, so row 2 with scroll 3 gives 131077.
                for (int k = 0; k < 6; k++) {
                    if (GameForm.FormY + k < GameForm.ListMax) {
                        g.DrawString(MyFormBase.LT("\u30ea\u30b9\u30c8 <0>", GameForm.List[GameForm.FormY + k]), 28, 106 + 16 * k - 12);
                        GameView.AddTouch(g, 11, 24, 106 + 16 * k - (13) - 2, 189, 16,
                                131072 | scrollValue_ + k, TouchOption.Create(16).Margin(20, 20, 0, 0));
                    }
                }
                // The scrollbar region on the right edge passes ListMax and the visible row count
                // of 6 in its option array, so its range follows the list length.
                GameView.AddTouch(g, 12, 219, 86, 3, 107, 262144, TouchOption
                        .Create(new int[] { GameForm.ListMax, 6, 131072 }));
            } else if (type_ == TYPE_TEST2) {
                // This dialog has two fixed pages, chosen by FormY: 0 shows the first page and any
                // other value shows the second. The scroll fields are resynced the same way as in
                // the dialog above.
                GameForm.KeyAnimeT++;
                GameForm.DrawWindow(g, 220, 170, 11, MyFormBase.LT("\u30c0\u30a4\u30a2\u30ed\u30b0\u5f10 <0>", GameForm.FormX + 1));
                if (Active()) {
                    GameView.AddTouch(g, 1, 34 - frame_ % 20 / 5, 54, apdat_.resCom_.seb[0], 3, 16);
                    GameView.AddTouch(g, 1, 203 + frame_ % 20 / 5, 54, apdat_.resCom_.seb[0], 1, 18);
                }
                if (GameForm.StatusY != select_ - scrollValue_ || GameForm.FormY != scrollValue_) {
                    scrollValue_ = GameForm.FormY;
                    select_ = GameForm.StatusY + scrollValue_;
                }
                GameForm.DrawBox(g, 17, 85, 219, 195);
                // On the first page the three lines are at y 120, 136 and 152, and the highlight
                // sits at 120 + 16 * StatusY - 1, one pixel above its line.
                if (GameForm.FormY == 0) {
                    g.SetColor(159, 189, 255);
                    g.FillRect(80, 120 + 16 * GameForm.StatusY - (1), 130, 14);
                    if (GameForm.StatusY != select_ - scrollValue_ || GameForm.FormY != scrollValue_) {
                        scrollValue_ = GameForm.FormY;
                        select_ = GameForm.StatusY + scrollValue_;
                    }
                    g.SetColor(30, 30, 30);
                    g.DrawString(MyFormBase.LT("\u6700\u521d\u306e\u884c"), 150, 120, 2);
                    g.DrawString(MyFormBase.LT("\u305d\u306e <0>", GameForm.SetSeifukuIndex[0] + 1), 150, 136, 2);
                    g.DrawString(MyFormBase.LT("\u305d\u306e <0>", GameForm.SetSeifukuIndex[1] + 1), 150, 152, 2);
                    g.SetColor(255, 128, 128);
                    g.FillRect(100, 123, 20, 20);
                    // The left and right regions of rows 1 and 2 carry the values 131073 and
                    // 131074, which is the row number OR'd into 131072. They bob sideways by
                    // KeyAnimeT / 4 % 3, moving opposite ways.
                    GameView.AddTouch(g, 28, 100 - GameForm.KeyAnimeT / 4 % 3, 123, 20, 20, 131073,
                            TouchOption.Create(4).ExtendValues(65552));
                    GameView.AddTouch(g, 27, 180 + GameForm.KeyAnimeT / 4 % 3, 123, 60, 36, 131073,
                            TouchOption.Create(4).ExtendValues(65554).Margin(10, 50, 0, 0));
                    GameView.AddTouch(g, 28, 100 - GameForm.KeyAnimeT / 4 % 3, 139, 60, 36, 131074,
                            TouchOption.Create(4).ExtendValues(65552).Margin(50, -10, 0, 0));
                    GameView.AddTouch(g, 27, 180 + GameForm.KeyAnimeT / 4 % 3, 139, 60, 36, 131074,
                            TouchOption.Create(4).ExtendValues(65554).Margin(10, 50, 0, 0));
                } else {
                    g.SetColor(159, 189, 255);
                    // The second page has a 20 px gap between its second and third lines (106 to
                    // 142). Rows 2 and up therefore use base 110 instead of 90. For StatusY = 2
                    // the bar starts at 141, one pixel above the line at 142.
                    if (GameForm.StatusY <= 1) {
                        g.FillRect(70, 90 + 16 * GameForm.StatusY - (1), 100, 14);
                    } else {
                        g.FillRect(70, 110 + 16 * GameForm.StatusY - (1), 100, 14);
                    }
                    g.SetColor(30, 30, 30);
                    g.DrawString(MyFormBase.LT("\u4e8c\u30da\u30fc\u30b8 1"), 120, 90, 2);
                    g.DrawString(MyFormBase.LT("\u4e8c\u30da\u30fc\u30b8 2"), 120, 106, 2);
                    g.DrawString(MyFormBase.LT("\u4e8c\u30da\u30fc\u30b8 3"), 120, 142, 2);
                    g.DrawString(MyFormBase.LT("\u4e8c\u30da\u30fc\u30b8 4"), 120, 158, 2);
                    // Each value is 131072 | (scrollValue_ + n), with the addition done first. The
                    // regions are 16 px tall and sit two pixels above their text lines.
                    GameView.AddTouch(g, 11, 24, 88, 189, 16, 131072 | scrollValue_, TouchOption
                            .Create(16).Margin(20, 20, 0, 0));
                    GameView.AddTouch(g, 2, 24, 104, 189, 16, 131072 | scrollValue_ + 1,
                            TouchOption.Create(16).Margin(20, 20, 0, 0));
                    GameView.AddTouch(g, 3, 24, 140, 189, 16, 131072 | scrollValue_ + 2,
                            TouchOption.Create(16).Margin(20, 20, 0, 0));
                    GameView.AddTouch(g, 3, 24, 156, 189, 16, 131072 | scrollValue_ + 3,
                            TouchOption.Create(16));
                }
                // Unlike the first test dialog, this scrollbar passes a fixed range of {2, 1,
                // 131072}, matching the two pages.
                GameView.AddTouch(g, 12, 219, 86, 3, 107, 262144, TouchOption
                        .Create(new int[] { 2, 1, 131072 }));
            } else if (type_ == TYPE_MANUAL) {
                // \u64cd\u4f5c\u4e00\u89a7
                apdat_.DrawWindow(g, 180, 180, 0, MyFormBase.LT("\u904a\u3073\u65b9") + (page_ + 1) + "/" + apdat_.manualTexts_.Length);
                // The manual draws its arrows directly from the sprite with no touch regions. The
                // title shows page_ + 1 over the total number of manualTexts_.
                apdat_.resCom_.seb[0].DrawFrame(g, 64 - frame_ % 20 / 5, 37, apdat_.resCom_.img, 3, -1);
                apdat_.resCom_.seb[0].DrawFrame(g, 173 + frame_ % 20 / 5, 37, apdat_.resCom_.img, 1, -1);
                apdat_.DrawBox(g, 37, 55, 203, 202);
                // The last manual page replaces the text layout with three fixed centred lines.
                // Every other page draws textLay_ at 48,70.
                if (page_ == apdat_.manualTexts_.Length - 1) {
                    g.SetColor(Graphics.GetColorOfRGB(30, 30, 30));
                    g.DrawString(MyFormBase.LT("\u3053\u306e\u30b2\u30fc\u30e0\u306b\u3064\u3044\u3066"), 120, 70, 2);
                    g.DrawString(MyFormBase.LT("THE \u30b5\u30f3\u30d7\u30eb"), 120, 162, 2);
                    g.DrawString(MyFormBase.LT("for meldarel"), 120, 178, 2);
                } else {
                    textLay_.Draw(g, 48, 70);
                }
            } else if (type_ == TYPE_DEFAULT) {
                // \u30e1\u30a4\u30f3
                int mX = 4;
                // mX/mY and bdX/bdY are reused for several panels below, and each panel sets them
                // again before using them.
                int mY = 27;
                int bdX = 24;
                int bdY = 20;
                // The current origin is saved and reset to 0,0, so the side menu and the badges
                // are placed in screen coordinates. The origin is put back at the end of the
                // ModeMenu block.
                int s2x = g.GetOriginX();
                int s2y = g.GetOriginY();
                g.SetOrigin(0, 0);
                // TSubMenuX/Y are cleared on every frame and set only when the side menu is drawn.
                // The system submenu (ModeForm 6) later opens at this spot, so without the side
                // menu it would open at 0,0.
                TSubMenuX = 0;
                TSubMenuY = 0;
                if (GameForm.ModeMenu == 1) {
                    // Linear filtering is turned off while the menu images are scaled. Afterwards
                    // it is restored from the saved setting save_.ints[3] == 1.
                    canvas_.SetLinearFilterEnable(false);
                    string[] MENU2_LIST = new string[] { MyFormBase.LT("\u5efa\u7bc9"), MyFormBase.LT("\u904b\u55b6"), MyFormBase.LT("\u6821\u5185"),
                            MyFormBase.LT("\u4e00\u89a7"), MyFormBase.LT("ﾏｯﾌﾟ"), MyFormBase.LT("ｼｽﾃﾑ") };
                    // MenuTime[0] grows by one per frame and stops at 3. Sizes are multiplied by
                    // MenuTime[0] / 3, so the menu opens over three frames. The outer width 62 *
                    // 130 / 100 = 80 grows as 26, 53 and then 80.
                    GameForm.MenuTime[0]++;
                    if (GameForm.MenuTime[0] > 3) {
                        GameForm.MenuTime[0] = 3;
                    }
                    // PP is a percentage scale applied as value * PP / 100. A 20 px row becomes 26
                    // px, so item i is drawn at mY + 26 * i.
                    int PP = 130;
                    mX = 4;
                    mY = 27;
                    g.SetColor(83, 54, 13);
                    g.DrawRect(mX, mY - 1, (62 * PP / 100 * GameForm.MenuTime[0] / 3), (122 * PP / 100 * GameForm.MenuTime[0] / 3));
                    g.SetColor(157, 101, 24);
                    g.DrawRect(mX + 1, mY, ((61 * PP / 100 - 1) * GameForm.MenuTime[0] / 3), ((119 * PP / 100 + 2) * GameForm.MenuTime[0] / 3));
                    // Each of the six rows is drawn as a 56 px body and a 6 px right end, both
                    // taken from imgMain at source y 10. Each row is registered as a touch region
                    // with value 786432 | i.
                    GameView.AddTouch(4, 22, TouchOption.Create(2));
                    for (int i = 0; i < MENU2_LIST.Length; i++) {
                        // \u6a19\u6e96
                        g.DrawScaledImage(GameForm.imgMain, (mX + (1) * PP / 100), (mY + (20) * PP / 100 * i), (56 * PP / 100 * GameForm.MenuTime[0] / 3),
                                (20 * PP / 100 * GameForm.MenuTime[0] / 3), (0), (10), (56 * GameForm.MenuTime[0] / 3),
                                (20 * GameForm.MenuTime[0] / 3));
                        // \u53f3\u7aef
                        g.DrawScaledImage(GameForm.imgMain, (mX + (56) * PP / 100), (mY + (20) * PP / 100 * i), (6 * PP / 100 * GameForm.MenuTime[0] / 3),
                                (20 * PP / 100 * GameForm.MenuTime[0] / 3), (67), (10), (6 * GameForm.MenuTime[0] / 3),
                                (20 * GameForm.MenuTime[0] / 3));
                        GameView.AddTouch(g, 8, (mX + (1) * PP / 100), (mY + (20) * PP / 100 * i), (56 * PP / 100),
                                (20 * PP / 100), 786432 | (i));
                    }
                    // The submenu anchor is just right of the side menu, at 4 + 78 + 2 = 84. Its y
                    // follows the selected row: MenuSubY = 5 gives 27 + 26 * 5 = 157.
                    TSubMenuX = (mX + (60) * PP / 100 + 2);
                    TSubMenuY = mY + (20) * PP / 100 * GameForm.MenuSubY;
                    g.SetColor(159, 189, 255);
                    // The selected row is drawn again from source y 30 over the normal row. This
                    // is the highlight, and it is drawn at full size with no MenuTime scaling.
                    g.DrawScaledImage(GameForm.imgMain, (mX + (1) * PP / 100), (mY + (20) * PP / 100 * GameForm.MenuSubY), (55 * PP / 100), (20 * PP / 100), (0), (30), (55), (20));
                    g.DrawScaledImage(GameForm.imgMain, (mX + (56) * PP / 100), (mY + (20) * PP / 100 * GameForm.MenuSubY), (5 * PP / 100), (20 * PP / 100), (67), (30), (5), (20));
                    for (int i = 0; i < MENU2_LIST.Length; i++) {
                        // The icons are 19 x 16 cells taken from imgMain at x 19 * i, y 68. Labels
                        // start at x 45 and y 35 + 26 * i, using the light colour for the selected
                        // row.
                        g.DrawScaledImage(GameForm.imgMain, (mX + 4), (mY + 3 + (20) * PP / 100 * i), (19 * PP / 100), (16 * PP / 100), (0 + 19 * i),
                                (68), (19), (16));
                        if (GameForm.MenuSubY == i) {
                            g.SetColor(242, 241, 239);
                        } else {
                            g.SetColor(60, 40, 10);
                        }
                        g.DrawString(LF("11,+12,,2"), MENU2_LIST[i], (mX + 4 + (23) - (18) + (6) + 13 + 13), mY - 25 + (42) + (20) * PP / 100 * i - (12) + 3);
                        // A row whose MenuNew entry is 1 gets the marker from imgMain at 73,157.
                        // The same source cell marks empty buildings in the grid below.
                        if (GameForm.MenuNew[i] == 1) {
                            g.DrawImage(GameForm.imgMain, (mX + (23) - (18) - 3 + 4), mY - 25 + (42) + (20) * PP / 100 * i - (11) + 7, (73), (157),
                                    (19), (10));
                        }
                    }
                    canvas_.SetLinearFilterEnable(apdat_.save_.ints[3] == 1);
                    // In ModeForm 0 the cursor is placed at x 73, moving 1 px every 12 ticks, on
                    // the selected row. Any badges below are drawn only in this mode.
                    if (GameForm.ModeForm == 0) {
                        g.DrawImage(GameForm.imgMain, mX + 40 * PP / 100 + GameForm.KeyAnimeT / 12 % 2 + 17, mY + 8 + 20 * PP / 100 * GameForm.MenuSubY, (66), (0), 16, (10));
                        // This badge sits 50 px above the bottom at x 6, or at x 76 when the game
                        // height is 240 or less. Each nested fill insets by one pixel to form the
                        // frame.
                        if (GameForm.ZyugyoZikkoIndex >= 0) {
                            bdX = 6;
                            bdY = view_.GetGameHeight() - 50;
                            if (view_.GetGameHeight() <= 240) {
                                bdX = 76;
                            }
                            g.SetColor(83, 54, 13);
                            g.FillRect(bdX, bdY, 75, 23);
                            g.SetColor(224, 222, 178);
                            g.FillRect(bdX, bdY, 74, 22);
                            g.SetColor(157, 101, 24);
                            g.FillRect(bdX + 1, bdY + 1, 73, 21);
                            g.SetColor(254, 252, 208);
                            g.FillRect(bdX + 1, (bdY + 1), 72, 20);
                            g.SetColor(210, 136, 32);
                            g.FillRect(bdX + 2, (bdY + 2), 70, 18);
                            g.SetColor(255, 255, 255);
                            g.FillRect(bdX + 2 + 1, (bdY + 2 + 1), 68, 16);
                            g.DrawImage(GameForm.imgMain, (bdX + 3 + 1), (bdY + 3 + 1), (0), (52), (66),
                                    (15));
                            g.SetColor(51, 26, 89);
                            g.DrawString(LF("11,,+1"), MyFormBase.LT("\u884c\u4e8b\u6e96\u5099\u4e2d"), (bdX + 8), (bdY + 5 + 12 - (12)));
                            GameForm.DrawHuman(g, (bdX + 5), (bdY - 27), GameForm.HumanFace[GameForm.ZyugyoZikkoHuman], GameForm.HumanBody(GameForm.ZyugyoZikkoHuman), 3);
                        }
                        int kY = 0;
                        // The research badge is right-aligned: 156 px in from the game width,
                        // minus the side soft-key width. The percentage uses integer maths, so a
                        // KenkyuNow of 37 with a KenkyuMax of 120 shows 30%.
                        if (GameForm.KenkyuNow > 0) {
                            bdX = view_.GetGameWidth() - 156 - view_.GetSideSoftWidth();
                            bdY = view_.GetGameHeight() - 52 - kY;
                            g.SetColor(83, 54, 13);
                            g.FillRect(bdX, bdY, 151, 23);
                            g.SetColor(224, 222, 178);
                            g.FillRect(bdX, bdY, 150, 22);
                            g.SetColor(157, 101, 24);
                            g.FillRect(bdX + 1, bdY + 1, 149, 21);
                            g.SetColor(254, 252, 208);
                            g.FillRect(bdX + 1, (bdY + 1), 148, 20);
                            g.SetColor(210, 136, 32);
                            g.FillRect(bdX + 2, (bdY + 2), 146, 18);
                            g.SetColor(255, 255, 255);
                            g.FillRect(bdX + 2 + 1, (bdY + 2 + 1), 144, 16);
                            g.DrawImage(GameForm.imgMain, (bdX + 3 + 1), (bdY + 3 + 1), (0), (52), (71),
                                    (15));
                            g.DrawImage(GameForm.imgMain, (bdX + 3 + 71 + 1), (bdY + 3 + 1), (0), (52),
                                    (72), (15));
                            g.SetColor(51, 26, 89);
                            g.DrawString(LF("11,-2,+1"), MyFormBase.LT("<0>\u306e\u7814\u7a76", GameForm.KentikuName[GameForm.KenkyuIndex]), (bdX + (10) + 1),
                                    (bdY + 5 + 12 - (12)));
                            g.DrawString(LF("11,+2,+1"), (GameForm.KenkyuNow * 100 / GameForm.KenkyuMax) + ("%"), (bdX + (140)),
                                    (bdY + 5 + 12 - (12)), 4);
                            GameForm.DrawGariben(g, bdX + 112, bdY - 16, GameForm.FormTime / 2);
                            kY += 26;
                        }
                    }
                }
                // Restores the origin saved before the side menu. The building grid below is
                // therefore drawn relative to the caller's origin.
                g.SetOrigin(s2x, s2y);
                errorFunc_ = 3600 * 3;
                if (GameForm.ModeForm == 1) {
                    mX = 50;
                    mY = 27;
                    int cav = 64;
                    int cah = 48;
                    // The grid uses its own counter, MenuTime[1], which climbs to 3 in the same
                    // way to animate the boxes and tabs.
                    GameForm.MenuTime[1]++;
                    if (GameForm.MenuTime[1] > 3) {
                        GameForm.MenuTime[1] = 3;
                    }
                    // Before listing, KentikuBillMax is set from SchoolClassMax[0..2] for the
                    // three entries found through KentikuPointIndex[70..72]. This keeps those
                    // capacities current on every frame.
                    for (int i = 0; i < 3; i++) {
                        GameForm.KentikuBillMax[GameForm.KentikuPointIndex[70 + i]] = GameForm.SchoolClassMax[i];
                    }
                    // The list is rebuilt on every frame. Entry i is listed when KentikuEnabled[i]
                    // >= 3 and it belongs to the current tab FormX. An entry with mode 1 is listed
                    // only while KaishaPListMax at its point is below SchoolClassMax[point - 70].
                    GameForm.ListMax = 0;
                    for (int i = 0; i < GameForm.KentikuMax; i++) {
                        if (GameForm.KentikuEnabled[i] >= 3 && GameForm.KentikuFormX[i] == GameForm.FormX) {
                            if (GameForm.KentikuMode[i] != 1
                                    || (GameForm.KentikuMode[i] == 1 && GameForm.KaishaPListMax[GameForm.KentikuPoint[i]] < GameForm.SchoolClassMax[GameForm.KentikuPoint[i] - 70])) {
                                GameForm.List[GameForm.ListMax++] = i;
                            }
                        }
                    }
                    // FormPageMax counts the two-cell scroll steps beyond the first six cells, as
                    // (ListMax - 6) / 2 + ListMax % 2. This gives 1 for 7 or 8 entries and 2 for 9
                    // or 10, and stays 0 for six or fewer.
                    GameForm.FormPageMax = 0;
                    if (GameForm.ListMax > 6) {
                        GameForm.FormPageMax = (GameForm.ListMax - 6) / 2 + GameForm.ListMax % 2;
                    }
                    // ボックスなど
                    for (int i = 0; i < 6; i++) {
                        // 画面内のBOXの背景
                        int bg = 190;
                        // The render mode is changed only for the box background, then set back to
                        // mode 0 before the frames are drawn.
                        g.SetRenderMode(1, bg, 255 - bg);
                        g.SetColor(247, 247, 247);
                        // The cells form a 2 x 3 grid with column i % 2 and row i / 2, stepping 69
                        // px across and 52 px down. Cell 3 starts at x 122, y 102.
                        g.FillRect((mX + 3 + (cav + 5) * (i % 2)), (mY - 24 + 46 + (1) + (cah + 4) * (i / 2)), (cav + 4) * GameForm.MenuTime[1] / 3,
                                (cah + 3) * GameForm.MenuTime[1] / 3);
                        g.SetRenderMode(0, 255, 0);
                        // ボックス枠
                        g.SetColor(185, 119, 28);
                        g.DrawRect((mX + 2 + (cav + 5) * (i % 2)), (mY - 24 + 46 + (cah + 4) * (i / 2)), (cav + 5) * GameForm.MenuTime[1] / 3,
                                (cah + 5) * GameForm.MenuTime[1] / 3);
                        g.SetColor(210, 136, 32);
                        g.DrawRect((mX + 3 + (cav + 5) * (i % 2)), (mY - 24 + 47 + (cah + 4) * (i / 2)), (cav + 3) * GameForm.MenuTime[1] / 3,
                                (cah + 3) * GameForm.MenuTime[1] / 3);
                        g.SetColor(160, 131, 90);
                        g.DrawRect((mX + 4 + (cav + 5) * (i % 2)), (mY - 24 + 48 + (cah + 4) * (i / 2)), (cav + 1) * GameForm.MenuTime[1] / 3,
                                (cah + 1) * GameForm.MenuTime[1] / 3);
                        // ボックスの中身
                        if (GameForm.ListMax > GameForm.FormPageNow * 2 + i) {
                            GameView.AddTouch(g, 11, mX + 3 + (cav + 5) * (i % 2), mY - 24 + 46 + (1) + (cah + 4) * (i / 2),
                                    cav + 4, cah + 3, 131072 | scrollValue_ * 2 + i, TouchOption.Create(16).Margin(
                                            0, 0, 0, 0));
                            // The clip keeps building images inside their cell. It is cleared
                            // after the cell's badges are drawn.
                            g.SetClip((mX + 5 + (cav + 5) * (i % 2)), (mY - 24 + 49 + (cah + 4) * (i / 2)), (cav) * GameForm.MenuTime[1] / 3, (cah) * GameForm.MenuTime[1] / 3);
                            // A KentikuGraph value of 0 or more picks an imgBill sprite, centred
                            // at the cell's x + 32 and bottom-aligned by its height KentikuHY.
                            // KenPlus parts whose point matches the entry are then drawn over it
                            // at their offsets.
                            if (GameForm.KentikuGraph[GameForm.List[GameForm.FormPageNow * 2
                                    + i]] >= 0) {
                                g.DrawImage(
                                        GameForm.imgBill[GameForm.KentikuGraph[GameForm.List[GameForm.FormPageNow
                                                * 2 + i]]], (mX + 5 + (cav + 5) * (i % 2)) + (32)
                                                - (GameForm.KentikuHX[GameForm.List[GameForm.FormPageNow * 2 + i]] / 2),
                                        (mY - 24 + 49 + (cah + 8) * (i / 2)) + (44) - (2)
                                                - GameForm.KentikuHY[GameForm.List[GameForm.FormPageNow * 2
                                                        + i]],
                                        0, 0, GameForm.KentikuHX[GameForm.List[GameForm.FormPageNow * 2 + i]],
                                        GameForm.KentikuHY[GameForm.List[GameForm.FormPageNow * 2 + i]]);
                                for (int j = 0; j < GameForm.KenPlusMax; j++) {
                                    if (GameForm.KenPlusPoint[j] == GameForm.KentikuPoint[GameForm.List[GameForm.FormPageNow
                                            * 2 + i]]) {
                                        g.DrawImage(
                                                GameForm.imgBill[GameForm.KentikuGraph[GameForm.List[GameForm.FormPageNow
                                                        * 2 + i]]],
                                                (mX + 5 + (cav + 5) * (i % 2)) + (32)
                                                        - (GameForm.KentikuHX[GameForm.List[GameForm.FormPageNow
                                                                * 2 + i]] / 2)
                                                        + GameForm.KenPlusX[j],
                                                (mY - 24 + 49 + (cah + 8) * (i / 2)) + (44)
                                                        - (2)
                                                        - GameForm.KentikuHY[GameForm.List[GameForm.FormPageNow
                                                                * 2 + i]] + GameForm.KenPlusY[j],
                                                GameForm.KenPlusCX[j], GameForm.KenPlusCY[j],
                                                GameForm.KenPlusWX[j], GameForm.KenPlusWY[j]);
                                    }
                                }
                            } else if (GameForm.KentikuGraph[GameForm.List[GameForm.FormPageNow * 2 + i]] == -1) {
                                // Negative KentikuGraph values each pick a fixed 60 x 29 tile from
                                // imgRoad or imgGrass. The values -12 and -13 instead take their
                                // source position from KentikuShort. Any value not matched falls
                                // through to drawing the entry's name as text.
                                g.DrawImage(GameForm.imgRoad[0], (mX + 7 + (cav + 5) * (i % 2)), (mY - 24 + 49 + (cah + 4) * (i / 2)) + (48) - (2)
                                        - (30), (0), (29), (60), (29));
                            } else if (GameForm.KentikuGraph[GameForm.List[GameForm.FormPageNow * 2 + i]] == -2) {
                                g.DrawImage(GameForm.imgRoad[0], (mX + 7 + (cav + 5) * (i % 2)), (mY - 24 + 49 + (cah + 4) * (i / 2)) + (48) - (2)
                                        - (30), (60), (116), (60), (29));
                            } else if (GameForm.KentikuGraph[GameForm.List[GameForm.FormPageNow * 2 + i]] == -3) {
                                g.DrawImage(GameForm.imgRoad[1], (mX + 7 + (cav + 5) * (i % 2)), (mY - 24 + 49 + (cah + 4) * (i / 2)) + (48) - (2)
                                        - (30), (60), (0), (60), (29));
                            } else if (GameForm.KentikuGraph[GameForm.List[GameForm.FormPageNow * 2 + i]] == -5) {
                                g.DrawImage(GameForm.imgRoad[0], (mX + 7 + (cav + 5) * (i % 2)), (mY - 24 + 49 + (cah + 4) * (i / 2)) + (48) - (2)
                                        - (30), (0), (116), (60), (29));
                            } else if (GameForm.KentikuGraph[GameForm.List[GameForm.FormPageNow * 2 + i]] == -6) {
                                g.DrawImage(GameForm.imgRoad[3], (mX + 7 + (cav + 5) * (i % 2)), (mY - 24 + 49 + (cah + 4) * (i / 2)) + (48) - (2)
                                        - (30), (0), (0), (60), (29));
                            } else if (GameForm.KentikuGraph[GameForm.List[GameForm.FormPageNow * 2 + i]] == -7) {
                                g.DrawImage(GameForm.imgRoad[4], (mX + 7 + (cav + 5) * (i % 2)), (mY - 24 + 49 + (cah + 4) * (i / 2)) + (48) - (2)
                                        - (30), (0), (0), (60), (29));
                            } else if (GameForm.KentikuGraph[GameForm.List[GameForm.FormPageNow * 2 + i]] == -8) {
                                g.DrawImage(GameForm.imgRoad[0], (mX + 7 + (cav + 5) * (i % 2)), (mY - 24 + 49 + (cah + 4) * (i / 2)) + (48) - (2)
                                        - (30), (0), (29), (60), (29));
                            } else if (GameForm.KentikuGraph[GameForm.List[GameForm.FormPageNow * 2 + i]] == -15) {
                                g.DrawImage(GameForm.imgRoad[0], (mX + 7 + (cav + 5) * (i % 2)), (mY - 24 + 49 + (cah + 4) * (i / 2)) + (48) - (2)
                                        - (30), (60), (29), (60), (29));
                            } else if (GameForm.KentikuGraph[GameForm.List[GameForm.FormPageNow * 2 + i]] == -17) {
                                g.DrawImage(GameForm.imgRoad[0], (mX + 7 + (cav + 5) * (i % 2)), (mY - 24 + 49 + (cah + 4) * (i / 2)) + (48) - (2)
                                        - (30), (60), (116), (60), (29));
                            } else if (GameForm.KentikuGraph[GameForm.List[GameForm.FormPageNow * 2 + i]] == -9) {
                                g.DrawImage(GameForm.imgGrass, (mX + 7 + (cav + 5) * (i % 2)), (mY - 24 + 49 + (cah + 4) * (i / 2)) + (48) - (2)
                                        - (30), (60), (0), (60), (29));
                            } else if (GameForm.KentikuGraph[GameForm.List[GameForm.FormPageNow * 2 + i]] == -12) {
                                g.DrawImage(GameForm.imgSeason, (mX + 7 + (cav + 5) * (i % 2)), (mY - 24 + 49 + (cah + 4) * (i / 2)) + (48) - (2)
                                        - GameForm.KentikuHY[GameForm.List[GameForm.FormPageNow * 2 + i]],
                                        GameForm.KentikuShort[GameForm.List[GameForm.FormPageNow * 2 + i]][0],
                                        GameForm.KentikuShort[GameForm.List[GameForm.FormPageNow * 2 + i]][1],
                                        GameForm.KentikuHX[GameForm.List[GameForm.FormPageNow * 2 + i]],
                                        GameForm.KentikuHY[GameForm.List[GameForm.FormPageNow * 2 + i]]);
                            } else if (GameForm.KentikuGraph[GameForm.List[GameForm.FormPageNow * 2 + i]] == -13) {
                                g.DrawImage(GameForm.imgBill[13], (mX + 7 + (cav + 5) * (i % 2)), (mY - 24 + 49 + (cah + 4) * (i / 2)) + (48) - (2)
                                        - GameForm.KentikuHY[GameForm.List[GameForm.FormPageNow * 2 + i]],
                                        GameForm.KentikuShort[GameForm.List[GameForm.FormPageNow * 2 + i]][0],
                                        GameForm.KentikuShort[GameForm.List[GameForm.FormPageNow * 2 + i]][1],
                                        GameForm.KentikuHX[GameForm.List[GameForm.FormPageNow * 2 + i]],
                                        GameForm.KentikuHY[GameForm.List[GameForm.FormPageNow * 2 + i]]);
                            } else {
                                g.SetColor(21, 26, 59);
                                g.DrawString(GameForm.KentikuName[GameForm.List[GameForm.FormPageNow * 2 + i]], (mX + 6 + (cav + 5) * (i % 2)) + (6),
                                        (mY - 24 + 48 + (cah + 4) * (i / 2)) + (30) - (12));
                            }
                            // Entries at points 70, 71 and 72 get a 29 x 11 badge from imgMain, at
                            // source rows 157, 168 and 179.
                            if (GameForm.KentikuPoint[GameForm.List[GameForm.FormPageNow * 2 + i]] == 70) {
                                g.DrawImage(GameForm.imgMain, (mX + 7 + (cav + 5) * (i % 2)), (mY - 24 + 49 + (cah + 4) * (i / 2)) + (38) - (2), (43), (157),
                                        (29), 11);
                            }
                            if (GameForm.KentikuPoint[GameForm.List[GameForm.FormPageNow * 2 + i]] == 71) {
                                g.DrawImage(GameForm.imgMain, (mX + 7 + (cav + 5) * (i % 2)), (mY - 24 + 49 + (cah + 4) * (i / 2)) + (38) - (2), (43), (168),
                                        (29), 11);
                            }
                            if (GameForm.KentikuPoint[GameForm.List[GameForm.FormPageNow * 2 + i]] == 72) {
                                g.DrawImage(GameForm.imgMain, (mX + 7 + (cav + 5) * (i % 2)), (mY - 24 + 49 + (cah + 4) * (i / 2)) + (38) - (2), (43), (179),
                                        (29), 11);
                            }
                            // A negative KentikuBillMax hides the count. Otherwise blu = capacity
                            // minus KaishaPListMax at the entry's point. The icon moves left by
                            // StringWidth / 6 * 10, so a 12 px wide number moves it 20 px.
                            if (GameForm.KentikuBillMax[GameForm.List[GameForm.FormPageNow * 2 + i]] >= 0) {
                                int blu = GameForm.KentikuBillMax[GameForm.List[GameForm.FormPageNow * 2 + i]]
                                        - GameForm.KaishaPListMax[GameForm.KentikuPoint[GameForm.List[GameForm.FormPageNow * 2 + i]]];
                                g.DrawImage(GameForm.imgMain, (mX + 7 + (cav + 5) * (i % 2)) + (59)
                                        - (8) - f.StringWidth(blu + "") / 6 * 10, (mY - 24 + 49 + (cah + 4) * (i / 2)) + (5) - (2), (231), (65), 9,
                                        10);
                                GameForm.DrawYen(g, (mX + 7 + (cav + 5) * (i % 2)) + (59), mY - 24 + 49 + (cah + 4) * (i / 2) + 5 - 2, blu, 0, 1);
                            }
                            // On tabs 1 and 2, a building with no entries in KaishaPListMax gets
                            // the marker in its top-left corner.
                            if (GameForm.FormX >= 1 && GameForm.KaishaPListMax[GameForm.KentikuPoint[GameForm.List[GameForm.FormPageNow * 2 + i]]] == 0) {
                                g.DrawImage(GameForm.imgMain, (mX + 6 + (cav + 5) * (i % 2)), (mY + (cah + 4) * (i / 2)) + 26, (73), (157), (19), (10));
                            }
                            g.ClearClip();
                        } else {
                            // Empty cells still register a touch region with the same value
                            // formula, so the cursor can land on them.
                            GameView.AddTouch(g, 11, mX + 3 + (cav + 5) * (i % 2), mY - 24 + 46 + (1) + (cah + 4) * (i / 2), cav + 4, cah + 3,
                                    131072 | scrollValue_ * 2 + i, TouchOption.Create().Margin(
                                            0, 0, 0, 0));
                        }
                    }
                    // \u5916\u67a0
                    g.SetColor(58, 37, 6);
                    // The outer frame is 148 px wide (cav * 2 + 20) and 181 px tall ((cah + 4) * 3
                    // + 25), scaled by the side menu's MenuTime[0].
                    g.DrawRect((mX - 1), (mY), (cav * 2 + (19 + 1)) * GameForm.MenuTime[0] / 3,
                            (((cah + 4) * 3 + 24 + 1)) * GameForm.MenuTime[0] / 3);
                    g.SetColor(157, 101, 24);
                    g.DrawRect((mX), (mY + 1), (cav * 2 + (18)) * GameForm.MenuTime[0] / 3,
                            (((cah + 4) * 3 + 24)) * GameForm.MenuTime[0] / 3 - 1);
                    g.SetColor(219, 148, 49);
                    g.FillRect((mX), (mY + 1), (1), (((cah + 4) * 3 + 24 + 1 - 2)) * GameForm.MenuTime[0] / 3);
                    g.SetColor(185, 119, 28);
                    g.FillRect((mX + 1), (mY + 1), (1), (((cah + 4) * 3 + 24 + 1 - 2)) * GameForm.MenuTime[0] / 3);
                    // \u4e0a\u306e\u30bf\u30d6
                    for (int i = 0; i < 3; i++) {
                        // The three tabs are 48 px apart, and each is drawn from a 41 px body and
                        // a 5 px end piece. Each registers a region with value 327680 | i, with an
                        // extra bottom margin of 30.
                        g.DrawImage(GameForm.imgMain, (mX + 2 + (48) * i), mY + 1, (0), (10), (41) * GameForm.MenuTime[1] / 3,
                                (20) * GameForm.MenuTime[1] / 3);
                        g.DrawImage(GameForm.imgMain, (mX + 2 + (41) + (48) * i), mY + 1, (68), (10), (5) * GameForm.MenuTime[1] / 3,
                                (20) * GameForm.MenuTime[1] / 3);
                        GameView.AddTouch(g, 3, (mX + 2 + (48) * i), (mY + 1), (45), (20), 327680 | (i), TouchOption
                                .Create().Margin(2, 2, 30, 0));
                        g.SetColor(157, 101, 24);
                        g.FillRect(mX + 2 + (48) * i + (46), mY + 1, 1, 20);
                        g.SetColor(219, 148, 49);
                        g.FillRect(mX + 3 + (48) * i + (46), mY + 1, 1, 20);
                    }
                    // The active tab (FormX) is drawn again from source y 30 over the normal tab.
                    // Its label is drawn in the light colour and the other two labels in brown.
                    g.DrawImage(GameForm.imgMain, mX + 2 + (48) * GameForm.FormX, (mY + 1), 0, 30, 41, 20);
                    g.DrawImage(GameForm.imgMain, mX + 2 + 41 + (48) * GameForm.FormX, (mY + 1), 68, 30, 5, 20);
                    g.SetColor(58, 37, 6);
                    g.FillRect((mX - 1), (mY + 21), (cav * 2 + (19 + 2)) * GameForm.MenuTime[0] / 3, 2);
                    g.SetColor(61, 40, 10);
                    if (GameForm.FormX == 0) {
                        g.SetColor(242, 241, 239);
                    }
                    g.DrawString(MyFormBase.LT("\u74b0\u5883"), (mX + 13), (mY - 24 + 41 - 12));
                    g.SetColor(61, 40, 10);
                    if (GameForm.FormX == 1) {
                        g.SetColor(242, 241, 239);
                    }
                    g.DrawString(MyFormBase.LT("\u65bd\u8a2d"), (mX + 13 + (48)), (mY - 24 + 41 - 12));
                    g.SetColor(61, 40, 10);
                    if (GameForm.FormX == 2) {
                        g.SetColor(242, 241, 239);
                    }
                    g.DrawString(MyFormBase.LT("\u7279\u6b8a"), (mX + 13 + (48) * 2), (mY - 24 + 41 - 12));
                    // The page arrows bob with loopCounter_ % 20 / 5. They sit left of the grid
                    // and at mX + 144, and their margins widen the touch area outward.
                    GameView.AddTouch(g, 18, mX - (loopCounter_ % 20 / 5), (mY) + 10, apdat_.resCom_.seb[0],
                            3, 16, TouchOption.Create().Margin(20, 5, 20, 5));
                    GameView.AddTouch(g, 18, mX + 48 * 3 + loopCounter_ % 20 / 5, (mY) + 10, apdat_.resCom_.seb[0], 1,
                            18, TouchOption.Create().Margin(5, 20, 20, 5));
                    // The origin is reset to 0,0 for the info bar along the screen bottom, then
                    // restored.
                    s2x = g.GetOriginX();
                    s2y = g.GetOriginY();
                    g.SetOrigin(0, 0);
                    g.DrawImage(GameForm.imgInterface, 0, view_.GetGameHeight() - 21, 0, 23, 240,
                            21 * GameForm.MenuTime[1] / 3);
                    g.SetColor(51, 26, 89);
                    // The bar names the cell under the cursor, at FormPageNow * 2 + StatusY * 2 +
                    // StatusX. Page 1, row 2, column 1 gives 7, so it shows only when ListMax is 8
                    // or more.
                    if (GameForm.ListMax >
                            GameForm.FormPageNow * 2 + GameForm.StatusY * 2 + GameForm.StatusX) {
                        g.DrawString(GameForm.KentikuName[GameForm.List[GameForm.FormPageNow * 2 + GameForm.StatusY * 2 + GameForm.StatusX]], (8) + 0, view_.GetGameHeight() - 17
                                + (13) - (12));
                        g.DrawString(
                                MyFormBase.YEN(GameForm.KentikuHiyou[
                                        GameForm.List[GameForm.FormPageNow * 2 + GameForm.StatusY * 2
                                        + GameForm.StatusX]]),
                                (232) + 0,
                                view_.GetGameHeight() - 17 + (13) - (12),
                                4);
                    }
                    g.SetOrigin(s2x, s2y);
                    // \u30b9\u30af\u30ed\u30fc\u30eb\u30d0\u30fc
                    g.SetColor(185, 119, 28);
                    // The scrollbar track is cah * 3 + 13 = 157 px tall, to the right of the grid.
                    g.FillRect(mX + (cav * 2 + 13), mY - 24 + 46 + (1), 5, cah * 3 + 13);
                    g.SetColor(213, 162, 98);
                    g.FillRect(mX + (cav * 2 + 13), mY - 24 + 46 + (1), 4, cah * 3 + 13);
                    g.SetColor(117, 53, 28);
                    g.FillRect(mX + (cav * 2 + 13), (mY - 24 + 46 + (2)), 3, 1);
                    g.FillRect(mX + (cav * 2 + 13) + (1), (mY - 24 + 46 + (2)), 1, cah * 3 + 11);
                    g.FillRect(mX + (cav * 2 + 13), (mY - 24 + 46 + (1) + (cah * 3 + 11)), 3, 1);
                    g.SetColor(47, 35, 7);
                    // The thumb divides the 155 px inner track into FormPageMax + 1 parts. With
                    // FormPageMax 2, it is 51 px tall and sits at offset 51 on page 1. Without
                    // scrolling it fills the whole track.
                    g.FillRect(mX + (cav * 2 + 13), (mY - 24 + 46 + (2) + GameForm.FormPageNow * (cah * 3 + 11) / (GameForm.FormPageMax + 1)),
                            3, (cah * 3 + 11) / (GameForm.FormPageMax + 1));
                    g.SetColor(255, 227, 165);
                    g.FillRect(mX + (cav * 2 + 13) + (1),
                            (mY - 24 + 46 + (2) + GameForm.FormPageNow * (cah * 3 + 11) / (GameForm.FormPageMax + 1) + (1)), 1,
                            ((cah * 3 + 11) / (GameForm.FormPageMax + 1)) - (2));
                    // As in the test dialogs, the values are re-synced when the cell or the page
                    // changes, with two cells to a row.
                    if (GameForm.StatusY * 2 + GameForm.StatusX != select_ - scrollValue_ * 2 || GameForm.FormPageNow != scrollValue_) {
                        scrollValue_ = GameForm.FormPageNow;
                        select_ = GameForm.StatusY * 2 + scrollValue_ * 2 + GameForm.StatusX;
                    }
                    // The scrollbar region passes FormPageMax + 3 and 3 in its option array, along
                    // with Flag(2).
                    GameView.AddTouch(g, 14, (mX + (cav * 2 + 13)), ((mY - 24 + 46 + (1))), 3, cah * 3 + 13, 262144,
                            TouchOption.Create(new int[] { GameForm.FormPageMax + 3, 3, 131072 }).Flag(2));
                    // FormY 0 places the cursor on the tab row at 92 + 45 * FormX. Otherwise it is
                    // placed on the grid at x 108 + 65 * StatusX, y 83 + 52 * StatusY, bobbing by
                    // KeyAnimeT / 4 % 3.
                    if (GameForm.FormY == 0) {
                        g.DrawImage(GameForm.imgMain, (mX + 2 + (40) + (45) * GameForm.FormX + GameForm.KeyAnimeT / 4 % 3),
                                (mY - 24 + 20 + 12), (66), (0), 16, (10));
                    } else {
                        g.DrawImage(GameForm.imgMain, (mX - 64 + (122) + (65) * GameForm.StatusX + GameForm.KeyAnimeT / 4 % 3),
                                (mY - 24 + 80 + (cah + 4) * GameForm.StatusY), (66), (0), 16, (10));
                    }
                }
                // The system submenu opens at TSubMenuX/Y. Six items are shown when Config.DEBUG
                // or IsiOS is true, and otherwise five, without the last one.
                if (GameForm.ModeForm == 6) {
                    if (bririlin.common.cfg.Config.DEBUG || cfg.MyConfig.IsiOS()) {
                        string[] items = new string[] { MyFormBase.LT("セーブ"), MyFormBase.LT("設定変更"),
                                MyFormBase.LT("遊び方"), MyFormBase.LT("ﾊｲｽｺｱ"),
                                MyFormBase.LT("ﾀｲﾄﾙへ"), MyFormBase.LT("ｹﾞｰﾑ終了") };
                        int PP = 130;
                        // The menu's height is 3 + n * 26, which is 159 for six items. If the
                        // bottom would pass the game height, it is moved up: at y 157 with height
                        // 240, TSubMenuY becomes 240 - 159 + 1 = 82.
                        if (TSubMenuY + (3 + items.Length * 20 * PP / 100) > view_.GetGameHeight()) {
                            TSubMenuY = view_.GetGameHeight() - (3 + items.Length * 20 * PP / 100) + 1;
                        }
                        DrawMenu(g, items, TSubMenuX, TSubMenuY, GameForm.StatusY);
                    } else {
                        string[] items = new string[] { MyFormBase.LT("セーブ"), MyFormBase.LT("設定変更"),
                                MyFormBase.LT("遊び方"), MyFormBase.LT("ﾊｲｽｺｱ"), MyFormBase.LT("ﾀｲﾄﾙへ") };
                        int PP = 130;
                        if (TSubMenuY + (3 + items.Length * 20 * PP / 100) > view_.GetGameHeight()) {
                            TSubMenuY = view_.GetGameHeight() - (3 + items.Length * 20 * PP / 100) + 1;
                        }
                        DrawMenu(g, items, TSubMenuX, TSubMenuY, GameForm.StatusY);
                    }
                    s2x = g.GetOriginX();
                    s2y = g.GetOriginY();
                    g.SetOrigin(0, 0);
                    g.SetOrigin(s2x, s2y);
                }
                if (GameForm.ModeForm == 7) {
                    GameForm.DrawWindow(g, 180, 180, 0, MyFormBase.LT("遊び方"));
                    GameForm.DrawBox(g, 37, 55, 203, 202);
                    // A touch with no rectangle is registered for the whole help view, next to the
                    // arrow regions below.
                    GameView.AddTouch(2, TouchOption.Create(2));
                    // The arrows turn HelpX's pages (left and right keys), as on the high-score pages.
                    g.DrawImage(GameForm.imgMain, 52 - GameForm.KeyAnimeT / 4 % 3, 34, 20, 0, 4, 8);
                    g.DrawImage(GameForm.imgMain, 182 + GameForm.KeyAnimeT / 4 % 3, 34, 16, 0, 4, 8);
                    // The arrow regions use the same bobbing x as the arrow images, but sit 3 px
                    // lower.
                    GameView.AddTouch(g, 1, 52 - GameForm.KeyAnimeT / 4 % 3, 37, apdat_.resCom_.seb[0], 3, 16);
                    GameView.AddTouch(g, 1, 182 + GameForm.KeyAnimeT / 4 % 3, 37, apdat_.resCom_.seb[0], 1, 18);
                    int i = 0;
                    // HelpX 0 is the title page, with a highlighted prompt bar, a cursor, an
                    // animated pair of figures and two fixed lines. Other values show text pages.
                    if (GameForm.HelpX == 0) {
                        g.SetColor(159, 189, 255);
                        g.FillRect(47, 66, 145, 14);
                        g.DrawImage(GameForm.imgMain, (189 + GameForm.KeyAnimeT / 4 % 3) + 0, 73 + 0, (66), (0),
                                16, (10));
                        g.SetColor(0, 0, 60);
                        g.DrawString(MyFormBase.LT("遊び方はここをタッチ!!"), (120), (67), 2);
                        // The table has 37 steps. The index KeyAnimeT / 2 % 46 runs from 0 to 45
                        // and is held at 36, whose entry is 0. So each 46-step cycle ends with 10
                        // steps of the resting pose.
                        int[] move = new int[] { 0, 0, 3, 3, 4, 4, 4, 3, 3, 0, 0, 0, 3, 3, 4, 4, 4, 3, 3, 0, 0, 0, 2, 1,
                                2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 0 };
                        i = GameForm.KeyAnimeT / 2 % 46;
                        if (i >= move.Length - 1) {
                            i = move.Length - 1;
                        }
                        int moveee = move[i];
                        mX = 45;
                        mY = 115;
                        // Pose 0 draws both figures with DrawHuman. Other poses take 19 x 30
                        // frames from imgYorokobi: the left figure at source x 19 * (pose - 1), y
                        // 0, and the right at 19 * (pose + 3), y 30. Pose 3 gives 38 and 114.
                        if (moveee == 0) {
                            GameForm.DrawHuman(g, mX, mY, 0, 0, 3);
                        } else {
                            g.DrawImage(GameForm.imgYorokobi, (mX - 2), (mY - 1), (19) * (moveee - 1), (0),
                                    (19), (30));
                        }
                        mX = 179;
                        mY = 115;
                        if (moveee == 0) {
                            GameForm.DrawHuman(g, mX, mY, 35, 1, 6);
                        } else {
                            g.DrawImage(GameForm.imgYorokobi, (mX - 1), (mY - 1), (19) * (moveee + 3), (30),
                                    (19), (30));
                        }
                        g.DrawImage(GameForm.imgEvent[0], (66), (99), (108), (0), (108), (45));
                        GameForm.DrawHuman(g, (70), (115), (64), (43), (21));
                        GameForm.DrawHuman(g, (140), (115), (65), (47), (6));
                        g.DrawString(MyFormBase.LT("\u540d\u9580\u30dd\u30b1\u30c3\u30c8\u5b66\u9662"), (120), (157), 2);
                        g.DrawString(MyFormBase.LT("(C)callelin"), (120), (175), 2);
                    } else {
                        // The help lines are built on every frame that a text page is open. Rows
                        // past the end of the array are left blank.
                        string[] helpTexts = HelpTexts();
                        for (int y = 0; y < 7; y++) {
                            if (helpTexts.Length > GameForm.HelpX * 7 + y) {
                                g.DrawString(helpTexts[GameForm.HelpX * 7 + y], 48, 79 + (18) * y - (12));
                            } else if (y == 0) {
                                g.DrawString(MyFormBase.LT("遊び方空欄"), 48, 79 + (18) * y - (12));
                            }
                        }
                    }
                }
                // These passes run on every main-screen frame, whatever ModeForm is, after
                // everything above. Anything they draw therefore lands on top.
                _draw1_1(g);
                _draw1_2(g);
                _draw1_3(g);
                _draw2(g);
                _draw2_1(g);
                _draw2_2(g);
                _draw2_3(g);
                _draw3(g);
            }
        }

        // 遊び方(モード7)の文 : 7行で1ページ。HelpX 0 はタイトルのページなので、ページ n は
        // 7n 行目から 7 行を描く。
        private static string[] HelpTexts()
        {
            // A new array is built on each call. The order matters because the help view reads it
            // in blocks of seven, one block per page.
            return new string[] {
                                MyFormBase.LT("\u3000このゲームは学校経営の"), MyFormBase.LT("シミュレーションゲームで"), MyFormBase.LT("す。"),
                                MyFormBase.LT("\u3000教室を配置して生徒を成"), MyFormBase.LT("長させて、行事や特別授業"), MyFormBase.LT("を行い立派な進路に導いて"), MyFormBase.LT("あげましょう。"),
                                MyFormBase.LT("▼ゲームの流れ"), MyFormBase.LT("\u3000教室や施設を配置して生"), MyFormBase.LT("徒を増やしていきます。"), MyFormBase.LT("\u3000生徒は成長して学力や能"), MyFormBase.LT("力を高めて、課題や就職に"), MyFormBase.LT("挑戦します。人気学校にな"), MyFormBase.LT("ると多くの生徒が来ます。"),
                                MyFormBase.LT("▼生徒のパラメータ 1"), MyFormBase.LT("■運動"), MyFormBase.LT("\u3000高いほど遠くの施設まで"), MyFormBase.LT("行くようになります。"), MyFormBase.LT("■才能"), MyFormBase.LT("\u3000学力があがりやすかった"), MyFormBase.LT("り進路が発見されやすい。"),
                                MyFormBase.LT("▼生徒のパラメータ 2"), MyFormBase.LT("■社交"), MyFormBase.LT("\u3000人とよく集合して研究ポ"), MyFormBase.LT("イントを多く手にします。"), MyFormBase.LT("■態度"), MyFormBase.LT("\u3000高いほど授業での学力が"), MyFormBase.LT("伸びる傾向があります。"),
                                MyFormBase.LT("▼人の動き"), MyFormBase.LT("\u3000廊下や通路でつながった"), MyFormBase.LT("施設に歩いて行きます。"), MyFormBase.LT("\u3000生徒は運動能力によって"), MyFormBase.LT("行ける距離が決まってます"), MyFormBase.LT("が、先生はどこまでも歩い"), MyFormBase.LT("ていきます。"),
                                MyFormBase.LT("▼校門の位置"), MyFormBase.LT("\u3000生徒や先生が登下校に使"), MyFormBase.LT("います。ゲームが進行する"), MyFormBase.LT("と校門を増設できます。"), MyFormBase.LT("\u3000人の移動ルートをよく観"), MyFormBase.LT("察して設置すると成長にも"), MyFormBase.LT("効果的です。"),
                                MyFormBase.LT("▼試験について"), MyFormBase.LT("\u3000毎学期ごとに試験があり"), MyFormBase.LT("ます。試験は全学年共通で"), MyFormBase.LT("日ごろの勉強の成果が点数"), MyFormBase.LT("にまとめられます。"), MyFormBase.LT("\u3000学校の平均点は全国での"), MyFormBase.LT("順位として発表されます。"),
                                MyFormBase.LT("▼施設のパラメータ"), MyFormBase.LT("\u3000生徒が施設に入ると能力"), MyFormBase.LT("が成長し、教員が入ると研"), MyFormBase.LT("究ﾎﾟｲﾝﾄ を手に入れること"), MyFormBase.LT("があります。"), MyFormBase.LT("\u3000相性の良い施設が近くに"), MyFormBase.LT("あると効果も倍増します。"),
                                MyFormBase.LT("▼オーラについて 1"), MyFormBase.LT("\u3000生徒が施設に入るとまわ"), MyFormBase.LT("りの環境に応じてオーラが"), MyFormBase.LT("発生する事があります。"), MyFormBase.LT("\u3000相性の良い施設を建てた"), MyFormBase.LT("り森林や花壇があると発生"), MyFormBase.LT("度がアップします。"),
                                MyFormBase.LT("▼オーラについて 2"), MyFormBase.LT("\u3000オーラが発生している間"), MyFormBase.LT("は普段より能力が発揮され"), MyFormBase.LT("やすくなります。"), MyFormBase.LT("\u3000異性と話していると興奮"), MyFormBase.LT("して、うっかりオーラが出"), MyFormBase.LT("てしまうこともあります。"),
                                MyFormBase.LT("▼生徒の動き"), MyFormBase.LT("\u3000朝に授業を受けたあとは"), MyFormBase.LT("興味のある施設に移動して"), MyFormBase.LT("学んでいきます。"), MyFormBase.LT("\u3000教室の近くにある施設を"), MyFormBase.LT("選びやすい傾向があるよう"), MyFormBase.LT("です。"),
                                MyFormBase.LT("▼教員の役割"), MyFormBase.LT("\u3000先生は月の頭に授業を行"), MyFormBase.LT("い、その後施設に入り研究"), MyFormBase.LT("ポイントを見つけます。"), MyFormBase.LT("\u3000職員室を開くと先生を変"), MyFormBase.LT("更でき、ﾚﾍﾞﾙｱｯﾌﾟをするこ"), MyFormBase.LT("とも出来ます。"),
                                MyFormBase.LT("▼学科の課題とは"), MyFormBase.LT("\u3000学校に用意された学科の"), MyFormBase.LT("課題をクリアしていくと授"), MyFormBase.LT("業料がアップします。"), MyFormBase.LT("\u3000成功率は生徒の能力や学"), MyFormBase.LT("力によって変化していきま"), MyFormBase.LT("す。"),
                                MyFormBase.LT("▼特別授業"), MyFormBase.LT("\u3000教室を選ぶと生徒に実行"), MyFormBase.LT("できます。"), MyFormBase.LT("\u3000研究ポイントを消費して"), MyFormBase.LT("特定の科目を高める効果が"), MyFormBase.LT("あります。オーラが発生し"), MyFormBase.LT("ていると効果も倍増です。"),
                                MyFormBase.LT("▼研究ポイントとは"), MyFormBase.LT("\u3000教員が施設に入ったり生"), MyFormBase.LT("徒が集合すると文系､理系､"), MyFormBase.LT("体育のポイントが手に入る"), MyFormBase.LT("場合があります。"), MyFormBase.LT("\u3000新しい施設の研究や特別"), MyFormBase.LT("授業に利用できます。"),
                                MyFormBase.LT("▼入学希望者"), MyFormBase.LT("\u3000ニュースの記事に載ると"), MyFormBase.LT("魅力的な学校として入学希"), MyFormBase.LT("望者が増えます。"), MyFormBase.LT("\u3000行事によって希望者の層"), MyFormBase.LT("が変化していくこともあり"), MyFormBase.LT("ます。"),
                                MyFormBase.LT("▼生徒の増え方"), MyFormBase.LT("\u3000各学年の最大は 2クラス"), MyFormBase.LT("の 8人で全校生徒の最大は"), MyFormBase.LT("24人まで増えることがあり"), MyFormBase.LT("ます。"), MyFormBase.LT("\u3000試験の平均点が高いこと"), MyFormBase.LT("も重要な要素です。"),
                                MyFormBase.LT("▼学校の規模"), MyFormBase.LT("\u3000生徒数が増えたり人気ス"), MyFormBase.LT("ポットが多くあると学校の"), MyFormBase.LT("規模が拡大します。"), MyFormBase.LT("\u3000特別授業や施設が増えた"), MyFormBase.LT("り新しい進路が見つかりや"), MyFormBase.LT("すくなります。"),
                                MyFormBase.LT("▼進路の発見"), MyFormBase.LT("\u3000生徒が施設に入ったり課"), MyFormBase.LT("題に合格すると新しい進路"), MyFormBase.LT("が発見されます。"), MyFormBase.LT("\u3000合格率は能力によって変"), MyFormBase.LT("化し年収が高い進路は難易"), MyFormBase.LT("度も高い傾向があります。"),
                                MyFormBase.LT("▼就職進学試験"), MyFormBase.LT("\u3000 3年生だけが卒業前に挑"), MyFormBase.LT("戦し卒業後の進路が確定し"), MyFormBase.LT("ます。"), MyFormBase.LT("\u3000予想合格率が低い場合は"), MyFormBase.LT("あらかじめ進路指導をして"), MyFormBase.LT("おくと良いでしょう。"),
                                MyFormBase.LT("▼施設の配置について"), MyFormBase.LT("\u3000何の施設をどこに配置す"), MyFormBase.LT("るかは重要です。"), MyFormBase.LT("\u3000配置する場所によって生"), MyFormBase.LT("徒への影響が変わったり、"), MyFormBase.LT("周りへ与える影響も変化し"), MyFormBase.LT("ていきます。"),
                                MyFormBase.LT("▼人気スポットとは"), MyFormBase.LT("\u3000相性の良い施設を近くに"), MyFormBase.LT("建てると発生します。"), MyFormBase.LT("\u3000周囲にある施設を巻き込"), MyFormBase.LT("み施設の効果が大幅にパワ"), MyFormBase.LT("ーアップして生徒が成長し"), MyFormBase.LT("やすくなります。"),
                                MyFormBase.LT("▼招待状について"), MyFormBase.LT("\u3000ゲームを進めていると生"), MyFormBase.LT("徒の能力によってさまざま"), MyFormBase.LT("なイベントからの招待状が"), MyFormBase.LT("届くことがあります。"), MyFormBase.LT("\u3000一定期間登校できません"), MyFormBase.LT("が報酬が手に入ります。"),
                                MyFormBase.LT("▼ゲームのコツ"), MyFormBase.LT("\u3000最初は無理をせずに資金"), MyFormBase.LT("や研究ポイントの使い道に"), MyFormBase.LT("注意をしましょう。"), MyFormBase.LT("\u3000生徒が増えてきたら施設"), MyFormBase.LT("や教員を増やして特別授業"), MyFormBase.LT("を行いましょう。"),
                                MyFormBase.LT("▼エンディング"), MyFormBase.LT("\u3000ゲームが 11年4月目にな"), MyFormBase.LT("ると迎えます。ここまでの"), MyFormBase.LT("最高資金とｸﾘｱﾎﾟｲﾝﾄはハイ"), MyFormBase.LT("スコアに保存されます。"), MyFormBase.LT("\u3000その後もずっとゲームは"), MyFormBase.LT("続けることができます。"),
                                MyFormBase.LT("▼その他"), MyFormBase.LT("\u3000エンディング時のパラメ"), MyFormBase.LT("ータの一部は次回プレイに"), MyFormBase.LT("も引き継がれます。"), MyFormBase.LT("\u3000ゲームを進めると秘密の"), MyFormBase.LT("特別キャラが教員として登"), MyFormBase.LT("場するかもしれません。") };
        }
    }
}
