/*
 * Picks the two soft-key labels for the current screen, splits dialogue text into wrapped and
 * paged lines, counts qualifying neighbours around a map cell, and draws character sprites. Every
 * method reads or writes static state shared across the partial GameForm class (mode values, label
 * temps, the dialogue line buffer, sprite tables). AddKaiwa fills KaiwaLine, KaiwaMax and
 * KaiwaPage, and with TWindow 1 switches ModeForm to 14, a form for which SoftKeyChange leaves
 * both labels blank. DrawHuman and DrawHuman2 share one per-mode layout table, BodyFace, which
 * places body and face regions from separate image sheets.
 */
namespace form
{
    using java.lang;
    using bririlin.unity.ui;

    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Works out SoftLabelTemp1 and SoftLabelTemp2 from MainMode, ModeForm, ModeMenu,
        /// PointerMode and related values; the checks run top to bottom and the first match wins.
        /// </summary>
        internal static void SoftKeyChange()
        {
            // Both labels are cleared first, so every early return and every branch that sets only
            // one label leaves the other blank.
            SoftLabelTemp1 = "";
            SoftLabelTemp2 = "";
            // The main map with no form or menu open is handled first; here the labels depend only
            // on PointerMode and KentikuStep. A PointerMode other than 0, 1 or 2 leaves both
            // labels blank.
            if (((MainMode == 0) && ((ModeForm == 0) && (ModeMenu == 0))))
            {
                if ((PointerMode == 0))
                {
                    SoftLabelTemp1 = MyFormBase.LT("セーブ");
                    SoftLabelTemp2 = MyFormBase.LT("メニュー");
                }
                else if ((PointerMode == 1))
                {
                    if ((KentikuStep == 1))
                    {
                        SoftLabelTemp1 = "";
                        SoftLabelTemp2 = MyFormBase.LT("中止");
                    }
                    else
                    {
                        SoftLabelTemp1 = "";
                        SoftLabelTemp2 = MyFormBase.LT("戻る");
                    }
                }
                else if ((PointerMode == 2))
                {
                    SoftLabelTemp1 = "";
                    SoftLabelTemp2 = MyFormBase.LT("戻る");
                }
                return;
            }
            // For ModeForm 15 with ModeCaption of 150 or more, and for the forms listed below
            // (including 14, the mode AddKaiwa sets), both labels stay blank.
            if (((ModeForm == 15) && (ModeCaption >= 150)))
            {
                return;
            }
            if (((((ModeForm == 14) || (ModeForm == 0x19)) || ((ModeForm == 0x1a) || (ModeForm == 0x1b))) || ((((ModeForm == 0x22) || (ModeForm == 0x2e)) || ((ModeForm == 0x30) || (ModeForm == 50))) || (ModeForm == 80))))
            {
                return;
            }
            // ModeForm 0 with ModeMenu 1 only reaches this point because the earlier main-map
            // branch also requires ModeMenu 0.
            if (((ModeForm == 6) || ((ModeForm == 0) && (ModeMenu == 1))))
            {
                SoftLabelTemp1 = "ｻｲﾄ";
                SoftLabelTemp2 = "戻る";
            }
            else if (ModeForm == 0x2c)
            {
                SoftLabelTemp1 = MyFormBase.LT("切替");
                SoftLabelTemp2 = MyFormBase.LT("戻る");
            }
            else if (((ModeForm == 11) || (ModeForm == 0x2f)))
            {
                SoftLabelTemp1 = "";
                SoftLabelTemp2 = MyFormBase.LT("戻る");
                // Picks the entry of the Kentiku arrays to inspect: the one linked to the selected
                // bill for form 11, or KentikuIndex directly for form 0x2f.
                int i = 0;
                if ((ModeForm == 11))
                {
                    i = BillKentiku[BillIndex];
                }
                else
                {
                    if ((ModeForm == 0x2f))
                    {
                        i = KentikuIndex;
                    }
                }
                // The first label is shown only when the chosen entry has KentikuMode other than 5
                // and 6 and KentikuPoint other than 11; otherwise it stays blank.
                if (((KentikuMode[i] != 5) && ((KentikuMode[i] != 6) && (KentikuPoint[i] != 11))))
                {
                    SoftLabelTemp1 = MyFormBase.LT("説明");
                    SoftLabelTemp2 = MyFormBase.LT("戻る");
                }
            }
            else if (((MainMode == 5) && (ModeForm == 0)))
            {
                // Both outcomes of this branch leave the two labels blank, since they were cleared
                // at the start.
                if ((GameInstall == 0))
                {
                    SoftLabelTemp1 = "";
                    SoftLabelTemp2 = "";
                }
            }
            else if ((ModeForm == 10))
            {
                // A FormX other than 0, 2, 3 or 4 leaves both labels blank.
                if ((FormX == 0))
                {
                    SoftLabelTemp1 = MyFormBase.LT("追跡");
                    SoftLabelTemp2 = MyFormBase.LT("戻る");
                }
                else if ((((FormX == 2) || (FormX == 3)) || (FormX == 4)))
                {
                    SoftLabelTemp1 = "";
                    SoftLabelTemp2 = MyFormBase.LT("戻る");
                }
            }
            else if ((ModeForm == 0x16))
            {
                SoftLabelTemp1 = "";
                SoftLabelTemp2 = MyFormBase.LT("閉じる");
            }
            else if (((ModeForm == 100) && (NetPage == 2)))
            {
                // On network page 2 the first label depends on NetPageZibun; the second label is
                // the same either way.
                if ((NetPageZibun == 0))
                {
                    SoftLabelTemp1 = MyFormBase.LT("上位");
                    SoftLabelTemp2 = MyFormBase.LT("戻る");
                }
                else
                {
                    SoftLabelTemp1 = MyFormBase.LT("自分");
                    SoftLabelTemp2 = MyFormBase.LT("戻る");
                }
            }
            else if ((ModeForm == 1))
            {
                if ((FormX == 0))
                {
                    SoftLabelTemp1 = "";
                    SoftLabelTemp2 = MyFormBase.LT("戻る");
                }
                else
                {
                    SoftLabelTemp1 = MyFormBase.LT("詳細");
                    SoftLabelTemp2 = MyFormBase.LT("戻る");
                }
            }
            else
            {
                // Any other state gets only the second label; the first stays blank.
                SoftLabelTemp2 = MyFormBase.LT("戻る");
            }
        }

        /// <summary>
        /// Shorthand that opens the dialogue window with a 14-unit width and 4 lines per page. The
        /// name "-2" is replaced inside the full overload by a fixed default speaker name, and face
        /// and body are set to -2.
        /// </summary>
        internal static void AddKaiwa(string TK, int TModori)
        {
            AddKaiwa(TK, TModori, 1, 14, 4, "-2", -2, -2);
        }

        /// <summary>
        /// Shorthand with a caller-chosen layout but no speaker name, and face and body set to -1.
        /// </summary>
        internal static void AddKaiwa(string TK, int TModori, int TWindow, int TWidth, int THeight)
        {
            AddKaiwa(TK, TModori, TWindow, TWidth, THeight, "", -1, -1);
        }

        /// <summary>
        /// Splits TK into KaiwaLine entries. A '|' forces a line break. A '/' forces a page break
        /// by padding with blank lines up to the next multiple of THeight. Any other line ends once
        /// its measured width reaches TWidth * 12. Afterwards it resets KaiwaPage and records where
        /// to return.
        /// </summary>
        internal static void AddKaiwa(string TK, int TModori, int TWindow, int TWidth, int THeight, string TName, int TFaceG, int TBodyG)
        {
            // A Graphics is obtained only to measure text widths with its current font.
            Canvas canvas = Canvas.GetInstance();
            Graphics graphics = canvas.BeginPaint();
            Font font = graphics.GetFont(null);
            // Translation happens before splitting, so the break markers and widths apply to the
            // translated text.
            TK = MyFormBase.LT(TK);
            int index = 0;
            int count = 0;
            int done = 0;
            KaiwaMax = 0;
            // Clears any pending key press and the next-news marker when a new dialogue starts.
            KeyPress = 0;
            KaiwaNextNews = -1;
            KaiwaName = TName;
            if (KaiwaName.Equals("-2"))
            {
                KaiwaName = MyFormBase.LT("秘山ひしょ子 教頭");
            }
            KaiwaFaceG = TFaceG;
            KaiwaBodyG = TBodyG;
            // The buffer holds 80 lines, and writes are not bounds-checked. The whole text plus
            // page padding plus THeight trailing blanks must fit, or indexing throws.
            KaiwaLine = new string[80];
            int pos = 0;
            int start = 0;
            int lastSpace = 0;
            int wordWrap = 0;
            // Word wrapping at spaces is used only when the text is not Japanese and contains a
            // space; otherwise lines are cut at whatever character reaches the width limit.
            if (((!MyFormBase.Jp() && (TK.IndexOf(" ") >= 0))))
            {
                wordWrap = 1;
            }
            while ((done == 0))
            {
                // Once pos passes the end, the remaining text from start becomes the final line;
                // if the text ended on a marker this line is empty.
                if ((pos >= StringEx.Length(TK)))
                {
                    KaiwaLine[KaiwaMax++] = StringEx.SubstringJ(TK, start, pos);
                    done = 1;
                }
                else
                {
                    if (((wordWrap == 1) && StringEx.SubstringJ(TK, pos, pos + 1).Equals(" ")))
                    {
                        // Remembers the latest space so an overlong line can be cut there instead
                        // of mid-word.
                        lastSpace = pos;
                    }
                    if (StringEx.SubstringJ(TK, pos, pos + 1).Equals("|"))
                    {
                        // The '|' itself is dropped: the line ends before it and the next line
                        // starts after it.
                        KaiwaLine[KaiwaMax++] = StringEx.SubstringJ(TK, start, pos);
                        start = (pos + 1);
                        lastSpace = 0;
                    }
                    else
                    {
                        if (StringEx.SubstringJ(TK, pos, pos + 1).Equals("/"))
                        {
                            KaiwaLine[KaiwaMax++] = StringEx.SubstringJ(TK, start, pos);
                            // Page padding example: with THeight 4, if this line makes KaiwaMax 5,
                            // then 5 % 4 = 1, count = 3, and three blank lines bring KaiwaMax to
                            // 8. Then the next text starts at the top of a page.
                            if (((KaiwaMax % THeight) != 0))
                            {
                                count = (THeight - (KaiwaMax % THeight));
                                index = 0;
                                while ((index < count))
                                {
                                    KaiwaLine[KaiwaMax++] = "";
                                    index++;
                                }
                            }
                            start = (pos + 1);
                            lastSpace = 0;
                        }
                        else
                        {
                            // The width measured is the text from start up to pos, without the
                            // character at pos. The limit is in pixels: for example TWidth 14
                            // gives 168.
                            if ((font.StringWidth(StringEx.SubstringJ(TK, start, pos)) >= (TWidth * 12)))
                            {
                                // When the text is wider than the limit, the last measured
                                // character (at pos - 1) is moved to the next line. When it is
                                // exactly the limit, the line ends at pos.
                                if ((font.StringWidth(StringEx.SubstringJ(TK, start, pos)) > (TWidth * 12)))
                                {
                                    // Cutting at a space needs a space seen since the line began
                                    // and a start other than 0, so the very first line is never
                                    // cut at a space. The space itself is dropped.
                                    if ((((wordWrap == 1) && (lastSpace > 0)) && (start != 0)))
                                    {
                                        KaiwaLine[KaiwaMax++] = StringEx.SubstringJ(TK, start, lastSpace);
                                        start = (lastSpace + 1);
                                        lastSpace = 0;
                                    }
                                    else
                                    {
                                        KaiwaLine[KaiwaMax++] = StringEx.SubstringJ(TK, start, pos - 1);
                                        // The next line restarts at pos - 1, so the character that
                                        // caused the overflow opens it.
                                        start = (pos - 1);
                                        lastSpace = 0;
                                    }
                                }
                                else
                                {
                                    if ((((wordWrap == 1) && (lastSpace > 0)) && (start != 0)))
                                    {
                                        KaiwaLine[KaiwaMax++] = StringEx.SubstringJ(TK, start, lastSpace);
                                        start = (lastSpace + 1);
                                        lastSpace = 0;
                                    }
                                    else
                                    {
                                        KaiwaLine[KaiwaMax++] = StringEx.SubstringJ(TK, start, pos);
                                        start = pos;
                                        lastSpace = 0;
                                    }
                                }
                            }
                        }
                    }
                }
                pos++;
            }
            // Adds THeight blank entries after the last line without raising KaiwaMax, so showing
            // a final partial page reads blanks instead of null.
            index = 0;
            while ((index < THeight))
            {
                KaiwaLine[KaiwaMax + index] = "";
                index++;
            }
            KaiwaPage = 0;
            KaiwaMoforiForm = TModori;
            // Only TWindow 1 opens the dialogue form; other values just prepare the lines.
            if ((TWindow == 1))
            {
                ModeForm = 14;
            }
        }

        public int MapNedan(int TX, int TY)
        {
            int price = 0;
            int rate = 100;
            price = ((price * rate) / 100);
            return price;
        }

        /// <summary>
        /// Counts, out of the cell and its eight neighbours, those whose MapIndex is 0; each
        /// neighbour must also be in the same or a higher height band than the centre. Bands are 20
        /// units wide by integer division, so for a centre height of 45 (band 2) a neighbour at 40
        /// counts and one at 39 (band 1) does not. The result is 0 to 9. TX and TY must have a
        /// valid cell on every side, or the indexing throws.
        /// </summary>
        public int TakasaSyuui(int TX, int TY)
        {
            int count = 0;
            // The centre cell is counted on MapIndex alone; no height test applies to it.
            if ((MapIndex[TX][TY] == 0))
            {
                count++;
            }
            if (((MapIndex[TX + 1][TY] == 0) && ((TTakasa[TX][TY] / 20) <= (TTakasa[TX + 1][TY] / 20))))
            {
                count++;
            }
            if (((MapIndex[TX + 1][TY + 1] == 0) && ((TTakasa[TX][TY] / 20) <= (TTakasa[TX + 1][TY + 1] / 20))))
            {
                count++;
            }
            if (((MapIndex[TX][TY + 1] == 0) && ((TTakasa[TX][TY] / 20) <= (TTakasa[TX][TY + 1] / 20))))
            {
                count++;
            }
            if (((MapIndex[TX - 1][TY + 1] == 0) && ((TTakasa[TX][TY] / 20) <= (TTakasa[TX - 1][TY + 1] / 20))))
            {
                count++;
            }
            if (((MapIndex[TX - 1][TY] == 0) && ((TTakasa[TX][TY] / 20) <= (TTakasa[TX - 1][TY] / 20))))
            {
                count++;
            }
            if (((MapIndex[TX - 1][TY - 1] == 0) && ((TTakasa[TX][TY] / 20) <= (TTakasa[TX - 1][TY - 1] / 20))))
            {
                count++;
            }
            if (((MapIndex[TX][TY - 1] == 0) && ((TTakasa[TX][TY] / 20) <= (TTakasa[TX][TY - 1] / 20))))
            {
                count++;
            }
            if (((MapIndex[TX + 1][TY - 1] == 0) && ((TTakasa[TX][TY] / 20) <= (TTakasa[TX + 1][TY - 1] / 20))))
            {
                count++;
            }
            return count;
        }

        /// <summary>
        /// Draws with no fire overlay.
        /// </summary>
        public static void DrawHuman(Graphics g, int x, int y, int TFace, int TBody, int TMode)
        {
            DrawHuman(g, x, y, TFace, TBody, TMode, 0);
        }

        /// <summary>
        /// Draws one character at (x, y). For each mode, a BodyFace row gives: body offset (0-1),
        /// source position (2-3), size (4-5), face offset (6-7), face source (8-9), face size
        /// (10-11), and a layering flag (12). The flag picks whether the body is drawn under (0) or
        /// over (1) the face. The face image and cell come from TFace.
        /// </summary>
        public static void DrawHuman(Graphics g, int x, int y, int TFace, int TBody, int TMode, int TFire)
        {
            if (((TMode == 0x2c) || (TMode == 0x2d)))
            {
                // Modes 0x2c and 0x2d draw a single 23x20 cell from imgBill[0x12] with no separate
                // face. The source y is 40 * (TMode - 0x2c) + 20 * BodySeibetu[TBody]: for example
                // mode 0x2d with BodySeibetu 1 reads from y = 60.
                g.DrawImage(imgBill[0x12], x + BodyFace[TMode][6], y + BodyFace[TMode][7], 120, 0 + (0x28 * (TMode - 0x2c)) + (20 * BodySeibetu[TBody]), 0x17, 20);
            }
            else
            {
                int fireFrame;
                int offsetX = 0;
                int offsetY = 0;
                int drawFace = 1;
                // offsetX and offsetY shift only the face, so it lines up with bodies whose head
                // sits differently. They do not move the body.
                offsetY--;
                if ((BodySyurui[TBody] == 1))
                {
                    if ((TBody == 5))
                    {
                        offsetY++;
                    }
                    else
                    {
                        offsetY -= 2;
                    }
                }
                // The body-5 adjustments are tested against the original TMode, before the
                // remapping below changes it.
                if ((TBody == 5))
                {
                    if (((TMode == 15) || (TMode == 0x11)))
                    {
                        offsetY++;
                    }
                    if (((TMode == 0x17) || (TMode == 0x19)))
                    {
                        offsetY++;
                    }
                    if ((TMode == 20))
                    {
                        offsetX += 2;
                    }
                    if ((TMode == 0x27))
                    {
                        offsetX += 2;
                    }
                    if ((TMode == 0x18))
                    {
                        offsetX -= 4;
                    }
                    if ((TMode == 0x17))
                    {
                        offsetX += 4;
                    }
                    if ((TMode == 0x1a))
                    {
                        offsetX -= 2;
                    }
                    if ((TMode == 0x29))
                    {
                        offsetX -= 2;
                    }
                    if ((TMode == 0x2b))
                    {
                        offsetX -= 2;
                    }
                    if ((TMode == 0x24))
                    {
                        offsetX += 2;
                    }
                }
                if ((TFace == 0x3f))
                {
                    offsetY++;
                }
                if ((TBody == 0x2d))
                {
                    drawFace = 0;
                }
                // For bodies with BodySyurui 1, several modes are replaced by other modes, so
                // their layout is read from those modes' BodyFace rows. The debug overlay shows
                // the replaced value.
                if ((BodySyurui[TBody] == 1))
                {
                    if ((TMode == 0x1c))
                    {
                        TMode = 4;
                    }
                    if ((TMode == 0x1d))
                    {
                        TMode = 5;
                    }
                    if ((TMode == 30))
                    {
                        TMode = 7;
                    }
                    if ((TMode == 0x1f))
                    {
                        TMode = 8;
                    }
                    if (((TMode == 0x20) || (TMode == 0x21)))
                    {
                        TMode = 0x12;
                    }
                    if (((TMode == 0x22) || (TMode == 0x23)))
                    {
                        TMode = 0x12;
                    }
                }
                // The fire sprite is drawn first, so body and face cover it. The frame row comes
                // from TFire: 1-3 gives 0, 4-7 gives 1, 8-9 gives 2, and 10 or more gives 3.
                if ((TFire > 0))
                {
                    fireFrame = 0;
                    if ((TFire >= 10))
                    {
                        fireFrame = 3;
                    }
                    else if ((TFire >= 8))
                    {
                        fireFrame = 2;
                    }
                    else if ((TFire >= 4))
                    {
                        fireFrame = 1;
                    }
                    else if ((TFire >= 0))
                    {
                        fireFrame = 0;
                    }
                    // The source x alternates between 0 and 19 every 3 KeyAnimeT ticks: for
                    // example a tick of 7 gives 7 / 3 = 2, 2 % 2 = 0, column 0.
                    g.DrawImage(imgFire, x - 2, y, (0x13 * ((KeyAnimeT / 3) % 2)), (0x1d * fireFrame), 0x13, 0x1a);
                }
                // The body is drawn here only when the layering flag is 0 and its size is
                // non-zero.
                if (((BodyFace[TMode][12] == 0) && ((BodyFace[TMode][4] > 0) && (BodyFace[TMode][5] > 0))))
                {
                    g.DrawImage(imgBody[TBody], x + BodyFace[TMode][0], y + BodyFace[TMode][1], BodyFace[TMode][2], BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
                }
                if ((((BodyFace[TMode][10] > 0) && (BodyFace[TMode][11] > 0)) && (drawFace == 1)))
                {
                    // Faces 0-20 use sheet 0, with 7 rows of 16 pixels per 64-pixel column. For
                    // example TFace 10 is column 1 and row 3, offset (+64, +48).
                    if ((TFace < 0x15))
                    {
                        g.DrawImage(imgFace[TFace / 0x2a], x + BodyFace[TMode][6] + offsetX, y + BodyFace[TMode][7] + offsetY, BodyFace[TMode][8] + (((TFace % 0x2a) / 7) * 0x40), BodyFace[TMode][9] + ((TFace % 0x2a) % 7) * 0x10, BodyFace[TMode][10], BodyFace[TMode][11]);
                    }
                    else if ((TFace < 0x2a))
                    {
                        g.DrawImage(imgFace[(TFace - 0x15) / 0x2a], x + BodyFace[TMode][6] + offsetX, y + BodyFace[TMode][7] + offsetY, BodyFace[TMode][8] + ((((TFace - 0x15) % 0x2a) / 7) * 0x40), (BodyFace[TMode][9] + ((((TFace - 0x15) % 0x2a) % 7) * 0x10)) + 0x70, BodyFace[TMode][10], BodyFace[TMode][11]);
                    }
                    else
                    {
                        g.DrawImage(imgFace[((TFace - 0x2a) / 0x2a) + 2], x + BodyFace[TMode][6] + offsetX, y + BodyFace[TMode][7] + offsetY, BodyFace[TMode][8] + ((((TFace - 0x2a) % 0x2a) / 14) * 0x40), BodyFace[TMode][9] + (((TFace - 0x2a) % 0x2a) % 14) * 0x10, BodyFace[TMode][10], BodyFace[TMode][11]);
                    }
                }
                // With the layering flag 1 the body is drawn after the face, covering it where
                // they overlap.
                if (((BodyFace[TMode][12] == 1) && ((BodyFace[TMode][4] > 0) && (BodyFace[TMode][5] > 0))))
                {
                    g.DrawImage(imgBody[TBody], x + BodyFace[TMode][0], y + BodyFace[TMode][1], BodyFace[TMode][2], BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
                }
            }
            // Prints the mode number in white at four 1-pixel offsets, then in red in the middle,
            // which gives an outlined label.
            if ((DebugVisNumber == 1))
            {
                g.SetColor(0xff, 0xff, 0xff);
                g.DrawString(string.Concat(new object[] { TMode, "" }), (x - 6) - 1, (y + 12) - 12);
                g.DrawString(string.Concat(new object[] { TMode, "" }), (x - 6) + 1, (y + 12) - 12);
                g.DrawString(string.Concat(new object[] { TMode, "" }), x - 6, (((y + 1) + 12) - 12));
                g.DrawString(string.Concat(new object[] { TMode, "" }), x - 6, (((y - 1) + 12) - 12));
                g.SetColor(0xff, 30, 30);
                g.DrawString(string.Concat(new object[] { TMode, "" }), x - 6, (y + 12) - 12);
            }
        }

        /// <summary>
        /// Draws the same layout as DrawHuman but inside a changed render mode. Unlike DrawHuman it
        /// has no fire overlay, no body-5 face shift for modes 0x17 and 0x19, and no debug number.
        /// For modes 0x2c and 0x2d it draws nothing.
        /// </summary>
        internal static void DrawHuman2(Graphics g2, int x, int y, int TFace, int TBody, int TMode, int TFire)
        {
            // The render mode is set before any drawing and reset to (0, 255, 0) at the end, so
            // later drawing on g2 does not inherit it.
            g2.SetRenderMode(1, 80, 0xaf);
            if (((TMode != 0x2c) && (TMode != 0x2d)))
            {
                int offsetX = 0;
                int offsetY = 0;
                int drawFace = 1;
                offsetY--;
                if ((BodySyurui[TBody] == 1))
                {
                    if ((TBody == 5))
                    {
                        offsetY++;
                    }
                    else
                    {
                        offsetY -= 2;
                    }
                }
                if ((TBody == 5))
                {
                    if (((TMode == 15) || (TMode == 0x11)))
                    {
                        offsetY++;
                    }
                    if ((TMode == 20))
                    {
                        offsetX += 2;
                    }
                    if ((TMode == 0x27))
                    {
                        offsetX += 2;
                    }
                    if ((TMode == 0x18))
                    {
                        offsetX -= 4;
                    }
                    if ((TMode == 0x17))
                    {
                        offsetX += 4;
                    }
                    if ((TMode == 0x1a))
                    {
                        offsetX -= 2;
                    }
                    if ((TMode == 0x29))
                    {
                        offsetX -= 2;
                    }
                    if ((TMode == 0x2b))
                    {
                        offsetX -= 2;
                    }
                    if ((TMode == 0x24))
                    {
                        offsetX += 2;
                    }
                }
                if ((TFace == 0x3f))
                {
                    offsetY++;
                }
                if ((TBody == 0x2d))
                {
                    drawFace = 0;
                }
                if ((BodySyurui[TBody] == 1))
                {
                    if ((TMode == 0x1c))
                    {
                        TMode = 4;
                    }
                    if ((TMode == 0x1d))
                    {
                        TMode = 5;
                    }
                    if ((TMode == 30))
                    {
                        TMode = 7;
                    }
                    if ((TMode == 0x1f))
                    {
                        TMode = 8;
                    }
                    if (((TMode == 0x20) || (TMode == 0x21)))
                    {
                        TMode = 0x12;
                    }
                    if (((TMode == 0x22) || (TMode == 0x23)))
                    {
                        TMode = 0x12;
                    }
                }
                if ((((BodyFace[TMode][12] == 0) && (BodyFace[TMode][4] > 0)) && (BodyFace[TMode][5] > 0)))
                {
                    g2.DrawImage(imgBody[TBody], x + BodyFace[TMode][0], y + BodyFace[TMode][1], BodyFace[TMode][2], BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
                }
                // Faces below 21 are handled by this first branch; the else branch covers the two
                // higher face ranges with the same arithmetic as DrawHuman.
                if (((((BodyFace[TMode][10] > 0) && (BodyFace[TMode][11] > 0)) && (drawFace == 1)) && (TFace < 0x15)))
                {
                    g2.DrawImage(imgFace[TFace / 0x2a], x + BodyFace[TMode][6] + offsetX, y + BodyFace[TMode][7] + offsetY, BodyFace[TMode][8] + (((TFace % 0x2a) / 7) * 0x40), BodyFace[TMode][9] + ((TFace % 0x2a) % 7) * 0x10, BodyFace[TMode][10], BodyFace[TMode][11]);
                }
                else if ((((BodyFace[TMode][10] > 0) && (BodyFace[TMode][11] > 0)) && (drawFace == 1)))
                {
                    if ((TFace < 0x2a))
                    {
                        g2.DrawImage(imgFace[(TFace - 0x15) / 0x2a], x + BodyFace[TMode][6] + offsetX, y + BodyFace[TMode][7] + offsetY, BodyFace[TMode][8] + ((((TFace - 0x15) % 0x2a) / 7) * 0x40), (BodyFace[TMode][9] + ((((TFace - 0x15) % 0x2a) % 7) * 0x10)) + 0x70, BodyFace[TMode][10], BodyFace[TMode][11]);
                    }
                    else
                    {
                        g2.DrawImage(imgFace[((TFace - 0x2a) / 0x2a) + 2], x + BodyFace[TMode][6] + offsetX, y + BodyFace[TMode][7] + offsetY, BodyFace[TMode][8] + ((((TFace - 0x2a) % 0x2a) / 14) * 0x40), BodyFace[TMode][9] + (((TFace - 0x2a) % 0x2a) % 14) * 0x10, BodyFace[TMode][10], BodyFace[TMode][11]);
                    }
                }
                // With the layering flag 1 the body is drawn last, over the face.
                if ((((BodyFace[TMode][12] == 1) && (BodyFace[TMode][4] > 0)) && (BodyFace[TMode][5] > 0)))
                {
                    g2.DrawImage(imgBody[TBody], x + BodyFace[TMode][0], y + BodyFace[TMode][1], BodyFace[TMode][2], BodyFace[TMode][3], BodyFace[TMode][4], BodyFace[TMode][5]);
                }
            }
            // Runs on every path, including modes 0x2c and 0x2d, so the render mode set at entry
            // is always undone.
            g2.SetRenderMode(0, 0xff, 0);
        }
    }
}
