/*
 * Builds scene state, checks building placement on the map grid, places map objects and assigns
 * Zyumin entries to class seats, all through static and instance fields shared by the GameForm
 * partial class. StartScene clears every scene table and per-slot HumanScene array, then loads
 * mode, graphic, timing and sound from the Zyugyo, Gyouzi, Kadai or Chosen tables chosen by TMode,
 * and leaves ModeForm at 34. CheckBuild tests the cursor cell and, depending on the building's
 * Katati value, up to three neighbouring cells, returning 0 or a failure code. CallAnimal claims
 * the first free Objec slot, and CallNyugakuZyumin picks a Zyumin entry and a free class seat
 * before passing both to AddHuman.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Number of class numbers CallNyugakuZyumin tries per Gakunen: for TGakunen 1 it searches
        /// classes 11, 12 and so on up to 10 + SchoolGakunenMax.
        /// </summary>
        internal static int SchoolGakunenMax;
        internal static int[] GyouziPoint;
        internal static int[] GyouziScene;
        internal static int[] GyouziGraph;
        internal static sbyte[] ZyugyoScene;
        internal static sbyte[] ZyugyoGraph;
        internal static int[] ZyugyoTimeMax;
        internal static int[] ZyugyoUpKenkyu;
        internal static int[] ZyugyoUpTime;
        internal static sbyte[] KadaiGraph;
        internal static int[] EventCall;
        internal static sbyte[] EventMonthCall;
        /// <summary>
        /// Per Kentiku type count limit that CheckBuild compares with KaishaPListMax; a negative
        /// entry means no limit.
        /// </summary>
        internal static sbyte[] KentikuBillMax;
        internal static int[] ZyuminPoint;
        internal static string[] ZyuminName;
        /// <summary>
        /// CallNyugakuZyumin picks only entries with value 2, turns entries with value 4 back into
        /// 2 when it finds no candidates, and stops forcing entry 0 once that entry holds 3.
        /// </summary>
        internal static sbyte[] ZyuminEnabled;
        internal static sbyte[] ZyuminSyurui;
        internal static sbyte[] ZyuminRank;
        internal static sbyte[] ZyuminNextYear;
        /// <summary>
        /// Used as an index into a two-element counter in CallNyugakuZyumin, so every value must be
        /// 0 or 1.
        /// </summary>
        internal static sbyte[] ZyuminSeibetu;
        internal static string SceneStringMemo;
        internal static int[] HumanSceneX;
        internal static int[] HumanSceneY;
        internal static int[] HumanScenePX;
        internal static int[] HumanScenePY;
        internal static int[] HumanSceneFaceG;
        internal static int[] HumanSceneBodyG;
        internal static int[] HumanSceneMode;
        internal static int[] HumanSceneTime;
        internal static int[] HumanSceneFukiIndex;
        internal static int[] HumanSceneFukiY;
        internal static int[] HumanSceneFukiTime;
        internal static int[] HumanSceneFukiMode;
        internal static int[] HumanSceneFukiPlus;
        internal static int[] HumanSceneWalk;
        internal static int[] HumanSceneHuman;
        internal static int[] HumanSceneSpot;
        internal static int[] HumanSceneSpeed;
        /// <summary>
        /// Jagged table; StartScene clears every row using the length of row 0, so all rows must be
        /// at least that long.
        /// </summary>
        internal static int[][] HumanSceneUpTime;
        internal static int[] SceneSpot;
        internal static short[] HumanZyumin;
        internal static int[][] HumanPlusPara;
        /// <summary>
        /// Scratch buffer for candidate indices in CallNyugakuZyumin; it must hold up to ZyuminMax
        /// entries.
        /// </summary>
        internal static int[] List;
        /// <summary>
        /// Resets all scene counters and flags, then sets up one scene kind chosen by TMode (0
        /// Zyugyo, 1 Gyouzi, 2 Kadai, 3 Chosen) with TIndex selecting the table row; any other
        /// TMode only performs the reset.
        /// </summary>
        internal static void StartScene(int TMode, int TIndex)
        {
            FormTime = 0;
            SceneTime = 0;
            ZyugyoIndex = -1;
            GyouziIndex = -1;
            KadaiIndex = -1;
            ChosenIndex = -1;
            SceneTime = 0;
            SceneMode = 0;
            SceneHome = -1;
            SceneKouchoLeft = 0;
            SceneKouchoRight = 0;
            SceneHumanBack = 0;
            SceneCount = 0;
            SceneGokaku = 0;
            SceneTimeNow = 0;
            SceneTimeMax = 0;
            SceneArchLeft = 0;
            SceneArchRight = 0;
            SceneZenmenHumanY = 0;
            SceneStringTime = -1;
            SceneStringMode = 0;
            SceneStringMemo = string.Empty;
            EventStringCenter = 1;
            HumanSceneMax = 0;
            {
                // -1 marks a spot with nothing assigned.
                int ForEndI42 = SceneSpot.Length;
                for (int i = 0; i < ForEndI42; i++)
                {
                    SceneSpot[i] = -1;
                }
            }
            {
                // The bound comes from ZyugyoUpKenkyu but also indexes ZyugyoUpTime, so
                // ZyugyoUpTime must be at least as long.
                int ForEndI43 = ZyugyoUpKenkyu.Length;
                for (int i = 0; i < ForEndI43; i++)
                {
                    ZyugyoUpKenkyu[i] = 0;
                    ZyugyoUpTime[i] = 0;
                }
            }
            {
                // Only the first HumanMax rows are cleared, so HumanPlusPara needs at least
                // HumanMax rows.
                int ForEndI31 = HumanMax;
                for (int k = 0; k < ForEndI31; k++)
                {
                    {
                        int ForEndJ32 = HumanPlusPara[k].Length;
                        for (int j = 0; j < ForEndJ32; j++)
                        {
                            HumanPlusPara[k][j] = 0;
                        }
                    }
                }
            }
            {
                int ForEndI46 = HumanSceneX.Length;
                for (int i = 0; i < ForEndI46; i++)
                {
                    // Each slot starts at X -200 with HumanSceneHuman -1 and HumanSceneSpot -1,
                    // meaning no human or spot is bound to it yet; speed starts at 8.
                    HumanSceneX[i] = -200;
                    HumanSceneY[i] = 0;
                    HumanScenePX[i] = -200;
                    HumanScenePY[i] = 0;
                    HumanSceneHuman[i] = -1;
                    HumanSceneFaceG[i] = 0;
                    HumanSceneBodyG[i] = 0;
                    HumanSceneMode[i] = 0;
                    HumanSceneWalk[i] = 0;
                    HumanSceneTime[i] = 0;
                    HumanSceneSpeed[i] = 8;
                    HumanSceneSpot[i] = -1;
                    HumanSceneFukiIndex[i] = 0;
                    HumanSceneFukiTime[i] = 0;
                    HumanSceneFukiMode[i] = 0;
                    HumanSceneFukiPlus[i] = 0;
                    HumanSceneFukiY[i] = 0;
                    {
                        int ForEndJ47 = HumanSceneUpTime[0].Length;
                        for (int j = 0; j < ForEndJ47; j++)
                        {
                            HumanSceneUpTime[i][j] = 0;
                        }
                    }
                }
            }
            FormPageNow = 0;
            // Zyugyo scenes are the only kind whose SceneTimeMax comes from a table; Kadai and
            // Chosen use a fixed 120.
            if (TMode == 0)
            {
                ZyugyoIndex = TIndex;
                SceneMode = ZyugyoScene[ZyugyoIndex];
                SceneTimeMax = ZyugyoTimeMax[ZyugyoIndex];
                SceneTimeNow = 1;
                // SceneMode 10 switches the stored background track to 7 on channel 0; every other
                // mode plays sound 15 on channel 1 and leaves SoundBGM unchanged.
                if (SceneMode == 10)
                {
                    SoundBGM = 7;
                    SoundPlay(0, SoundBGM);
                }
                else
                {
                    SoundPlay(1, 15);
                }
                SceneGraph = ZyugyoGraph[ZyugyoIndex];
                EventGChange(4, SceneGraph);
                ModeForm = 34;
            }
            else if (TMode == 1)
            {
                // No SceneTimeMax or SceneTimeNow is set here, so both stay at the 0 given by the
                // reset above.
                GyouziIndex = TIndex;
                SceneMode = GyouziScene[GyouziIndex];
                SceneGraph = GyouziGraph[GyouziIndex];
                EventGChange(4, SceneGraph);
                ModeForm = 34;
                // The four GyouziPoint checks are separate ifs but test different values, so at
                // most one runs; any other value keeps the current music and leaves all arch and
                // Koucho flags at 0.
                if (GyouziPoint[GyouziIndex] == 9)
                {
                    SoundBGM = 4;
                    SoundPlay(0, SoundBGM);
                    SceneArchLeft = 1;
                    SceneArchRight = 1;
                    SceneKouchoLeft = 1;
                    SceneHumanBack = 1;
                }
                if (GyouziPoint[GyouziIndex] == 11)
                {
                    SoundBGM = 3;
                    SoundPlay(0, SoundBGM);
                    SceneArchLeft = 1;
                    SceneArchRight = 1;
                    SceneKouchoRight = 1;
                    SceneHumanBack = 1;
                }
                if (GyouziPoint[GyouziIndex] == 13)
                {
                    SoundBGM = 7;
                    SoundPlay(0, SoundBGM);
                }
                if (GyouziPoint[GyouziIndex] == 14)
                {
                    SoundBGM = 3;
                    SoundPlay(0, SoundBGM);
                }
            }
            else if (TMode == 2)
            {
                // Kadai scenes always use SceneMode 7 and graphic KadaiGraph[KadaiIndex], and they
                // decide success before the scene plays.
                SoundBGM = 2;
                SoundPlay(0, SoundBGM);
                KadaiIndex = TIndex;
                SceneTimeMax = 120;
                SceneTimeNow = 1;
                SceneMode = 7;
                // KadaiChosenMax counts every Kadai start and EventMonthCall[8] counts the
                // attempts, whether or not they succeed.
                KadaiChosenMax++;
                EventMonthCall[8]++;
                KadaiSuccessOK = 0;
                Print(MyFormBase.LT("予想成功率 <0> <1>%", ZyuminName[HumanZyumin[HumanIndex]] + "\t" + CallHuamnKadaiPer(HumanIndex, KadaiIndex)));
                // Success when the percentage for the current HumanIndex exceeds the Rndm(100)
                // draw; with a percentage of 70, any draw below 70 succeeds.
                if (CallHuamnKadaiPer(HumanIndex, KadaiIndex) > Rndm(100))
                {
                    KadaiSuccessOK = 1;
                }
                // The very first Kadai started (counter just raised to 1) always succeeds,
                // whatever the roll gave.
                if (KadaiChosenMax == 1)
                {
                    KadaiSuccessOK = 1;
                }
                // Only successes raise EventMonthCall[7] and EventCall[51].
                if (KadaiSuccessOK == 1)
                {
                    EventMonthCall[7]++;
                    EventCall[51]++;
                }
                SceneGraph = KadaiGraph[KadaiIndex];
                EventGChange(4, SceneGraph);
                ModeForm = 34;
            }
            else if (TMode == 3)
            {
                SoundBGM = 2;
                SoundPlay(0, SoundBGM);
                // SceneTimeNow is not set and stays 0; KadaiSuccessOK is the raw Rndm(2) result,
                // so it is 1 only when that call returns 1.
                ChosenIndex = TIndex;
                SceneTimeMax = 120;
                SceneMode = 12;
                KadaiSuccessOK = Rndm(2);
                SceneGraph = 17;
                EventGChange(4, SceneGraph);
                ModeForm = 34;
            }
            // Runs after whichever branch was taken, so any scene using graphic 3 gets this Y
            // offset.
            if (SceneGraph == 3)
            {
                SceneZenmenHumanY = 137;
            }
        }

        /// <summary>
        /// Returns 0 when the selected building may be placed at (PointX, PointY); 2 means a cell's
        /// height is not a multiple of 20 or differs from the cursor cell, 3 unbuildable terrain, 4
        /// a neighbour outside the map margin, 5 the count limit reached, and 6 or 7 a wrong edge
        /// row or column. PointX and PointY must already be valid map indices, because the cursor
        /// cell itself is not bounds-checked.
        /// </summary>
        public int CheckBuild()
        {
            int a = 0;
            // Reference height that every extra cell of the footprint must match.
            int b = MapTakasa[PointX][PointY];
            // A cell counts as buildable when MapIndex is 0, or MapIndex is 1 with MapData in
            // 100..119 or 140..159.
            if (MapIndex[PointX][PointY] == 0 || ((MapIndex[PointX][PointY] == 1 && MapData[PointX][PointY] >= 100 && MapData[PointX][PointY] < 120)) || (MapIndex[PointX][PointY] == 1 && MapData[PointX][PointY] >= 140 && MapData[PointX][PointY] < 160))
            {
                // For the cursor cell the comparison with b always matches, so only the
                // multiple-of-20 test can fail here; a height of 30 gives 2.
                if (MapTakasa[PointX][PointY] % 20 != 0 || MapTakasa[PointX][PointY] != b)
                {
                    a = 2;
                }
            }
            else
            {
                a = 3;
            }
            // Katati 1 and 3 also occupy the cell at x-1.
            if (KentikuKatati[KentikuPointIndex[PointerIndex]] == 1 || KentikuKatati[KentikuPointIndex[PointerIndex]] == 3)
            {
                // A neighbour must lie inside the two-cell margin, from 2 to MapMax-3; with PointX
                // 2 the cell at x-1 is 1 and the result is 4.
                if (PointX - 1 >= 2 && PointY >= 2 && PointX - 1 < MapMaxX - 2 && PointY < MapMaxY - 2)
                {
                    if (MapIndex[PointX - 1][PointY] == 0 || ((MapIndex[PointX - 1][PointY] == 1 && MapData[PointX - 1][PointY] >= 100 && MapData[PointX - 1][PointY] < 120)) || (MapIndex[PointX - 1][PointY] == 1 && MapData[PointX - 1][PointY] >= 140 && MapData[PointX - 1][PointY] < 160))
                    {
                        // With the cursor cell at height 40, a neighbour at 60 passes the
                        // multiple-of-20 test but fails the match, giving 2.
                        if (MapTakasa[PointX - 1][PointY] % 20 != 0 || MapTakasa[PointX - 1][PointY] != b)
                        {
                            a = 2;
                        }
                    }
                    else
                    {
                        a = 3;
                    }
                }
                else
                {
                    a = 4;
                }
            }
            // Katati 2 and 3 also occupy the cell at y-1.
            if (KentikuKatati[KentikuPointIndex[PointerIndex]] == 2 || KentikuKatati[KentikuPointIndex[PointerIndex]] == 3)
            {
                if (PointX >= 2 && PointY - 1 >= 2 && PointX < MapMaxX - 2 && PointY - 1 < MapMaxY - 2)
                {
                    if (MapIndex[PointX][PointY - 1] == 0 || ((MapIndex[PointX][PointY - 1] == 1 && MapData[PointX][PointY - 1] >= 100 && MapData[PointX][PointY - 1] < 120)) || (MapIndex[PointX][PointY - 1] == 1 && MapData[PointX][PointY - 1] >= 140 && MapData[PointX][PointY - 1] < 160))
                    {
                        if (MapTakasa[PointX][PointY - 1] % 20 != 0 || MapTakasa[PointX][PointY - 1] != b)
                        {
                            a = 2;
                        }
                    }
                    else
                    {
                        a = 3;
                    }
                }
                else
                {
                    a = 4;
                }
            }
            // Only Katati 3, a 2x2 footprint, adds the diagonal cell at x-1, y-1.
            if (KentikuKatati[KentikuPointIndex[PointerIndex]] == 3)
            {
                if (PointX - 1 >= 2 && PointY - 1 >= 2 && PointX - 1 < MapMaxX - 2 && PointY - 1 < MapMaxY - 2)
                {
                    if (MapIndex[PointX - 1][PointY - 1] == 0 || ((MapIndex[PointX - 1][PointY - 1] == 1 && MapData[PointX - 1][PointY - 1] >= 100 && MapData[PointX - 1][PointY - 1] < 120)) || (MapIndex[PointX - 1][PointY - 1] == 1 && MapData[PointX - 1][PointY - 1] >= 140 && MapData[PointX - 1][PointY - 1] < 160))
                    {
                        if (MapTakasa[PointX - 1][PointY - 1] % 20 != 0 || MapTakasa[PointX - 1][PointY - 1] != b)
                        {
                            a = 2;
                        }
                    }
                    else
                    {
                        a = 3;
                    }
                }
                else
                {
                    a = 4;
                }
            }
            // Compares the placed count in KaishaPListMax[PointerIndex] with the type's limit:
            // with a limit of 3 and 3 already placed, the result is 5.
            if (KentikuBillMax[KentikuPointIndex[PointerIndex]] >= 0 && KaishaPListMax[PointerIndex] >= KentikuBillMax[KentikuPointIndex[PointerIndex]])
            {
                a = 5;
            }
            // Mode 6 buildings must sit on the map edge: KentikuPoint 18 only on row 2 or
            // MapMaxY-3, and 19 only on column 2 or MapMaxX-3.
            if (KentikuMode[KentikuPointIndex[PointerIndex]] == 6)
            {
                if (KentikuPoint[KentikuPointIndex[PointerIndex]] == 18)
                {
                    if (PointY == 2 || PointY == MapMaxY - 3)
                    {
                    }
                    else
                    {
                        a = 6;
                    }
                }
                else
                {
                    if (KentikuPoint[KentikuPointIndex[PointerIndex]] == 19)
                    {
                        if (PointX == 2 || PointX == MapMaxX - 3)
                        {
                        }
                        else
                        {
                            a = 7;
                        }
                    }
                }
            }
            // Each failing check overwrites a, so the last one wins: bad terrain (3) followed by
            // an out-of-margin neighbour returns 4, and a reached limit (5) hides both.
            return a;
        }

        /// <summary>
        /// Places one object of kind 30 (TMode 0) or 31 (TMode 1) at map cell (x, y) in the first
        /// free Objec slot; when no slot is free, the call does nothing.
        /// </summary>
        public void CallAnimal(int TMode, int x, int y)
        {
            ObjecIndex = -1;
            for (int i = 0; i < ObjecEnabled.Length; i++)
            {
                if (ObjecEnabled[i] == 0)
                {
                    ObjecIndex = i;
                    break;
                }
            }
            if (ObjecIndex >= 0)
            {
                ObjecEnabled[ObjecIndex] = 1;
                ObjecVisible[ObjecIndex] = 1;
                ObjecBill[ObjecIndex] = 0;
                // Converts the cell to screen coordinates, with each 20 height units raising it by
                // 15 pixels; x 3, y 2 at height 40 gives X = 90 - 30 - 10 = 50 and Y = 45 + 15 - 7
                // - 30 + 25 = 48.
                ObjecX[ObjecIndex] = (short)(x * 30 - (y - 1) * 30 - 32 + 22);
                ObjecY[ObjecIndex] = (short)(x * 15 + (y - 1) * 15 - 7 - MapTakasa[x][y] / 20 * 15 + 25);
                ObjecCX[ObjecIndex] = 0;
                ObjecCY[ObjecIndex] = 0;
                // Any other TMode leaves the slot's Syurui, WX and WY as they were from its
                // previous use.
                if (TMode == 0)
                {
                    ObjecSyurui[ObjecIndex] = 30;
                    ObjecWX[ObjecIndex] = 18;
                    ObjecWY[ObjecIndex] = 18;
                }
                else if (TMode == 1)
                {
                    ObjecSyurui[ObjecIndex] = 31;
                    ObjecWX[ObjecIndex] = 26;
                    ObjecWY[ObjecIndex] = 18;
                }
                ObjecSY[ObjecIndex] = 0;

                // ObjecMax stays one past the highest slot ever used, so loops that stop at
                // ObjecMax reach the new object.
                if (ObjecMax <= ObjecIndex)
                {
                    ObjecMax = ObjecIndex + 1;
                }

                // Set after any successful placement.
                ObjecRefresh = 1;
            }
        }

        /// <summary>
        /// Chooses a Zyumin entry (TZyuminIndex if it is 0 or more, otherwise a picked one) and the
        /// first class of grade TGakunen with a free seat, then calls AddHuman; returns AddHuman's
        /// result, or -1 when either is missing.
        /// </summary>
        public int CallNyugakuZyumin(int TZyuminIndex, int TGakunen)
        {
            int a, b, c;
            int d = -1;
            int e = -1;
            if (TZyuminIndex >= 0)
            {
                // An explicit index is used only if its entry has ZyuminEnabled 2 and ZyuminSyurui
                // 0; otherwise e stays -1 and nothing is added.
                if (ZyuminEnabled[TZyuminIndex] == 2 && ZyuminSyurui[TZyuminIndex] == 0)
                {
                    e = TZyuminIndex;
                }
            }
            else
            {
                // Counts the humans in this grade (HumanClass / 10 == TGakunen) by the
                // ZyuminSeibetu code of their entry.
                int[] n = new int[2];
                for (a = 0; a < HumanMax; a++)
                {
                    if (HumanEnabled[a] > 0 && HumanSyurui[a] == 0 && HumanClass[a] / 10 == TGakunen)
                    {
                        n[ZyuminSeibetu[HumanZyumin[a]]]++;
                    }
                }
                int k = 0;
                b = 0;
                if (n[0] + n[1] > 0)
                {
                    // Integer percentage of code 0; 3 of code 0 and 5 of code 1 give 300 / 8 = 37,
                    // and an empty grade gives 0.
                    b = n[0] * 100 / (n[0] + n[1]);
                }
                Print((TGakunen + 1) + "年の男性比率 " + b + "％");
                // A share below SchoolBoy selects code 0 candidates, otherwise code 1, which
                // steers the grade toward that threshold.
                if (b < SchoolBoy)
                {
                    k = 0;
                }
                else
                {
                    k = 1;
                }
                TListMax = 0;
                for (a = 0; a < ZyuminMax; a++)
                {
                    if (ZyuminEnabled[a] == 2 && ZyuminSyurui[a] == 0 && ZyuminNextYear[a] == 0 && ZyuminRank[a] <= SchoolStar)
                    {
                        TListMax++;
                    }
                }
                // When no code-0-NextYear candidate exists, entries held in state 4 with a
                // NextYear value are released back to state 2.
                if (TListMax == 0)
                {
                    for (a = 0; a < ZyuminMax; a++)
                    {
                        if (ZyuminEnabled[a] == 4 && ZyuminNextYear[a] > 0 && ZyuminRank[a] <= SchoolStar)
                        {
                            ZyuminNextYear[a] = 0;
                            ZyuminEnabled[a] = 2;
                        }
                    }
                }
                ListMax = 0;
                for (a = 0; a < ZyuminMax; a++)
                {
                    if (ZyuminEnabled[a] == 2 && ZyuminSyurui[a] == 0 && ZyuminRank[a] <= SchoolStar)
                    {
                        if (k == 0 && ZyuminSeibetu[a] == 0 || (k == 1 && ZyuminSeibetu[a] == 1) || k == 2)
                        {
                            List[ListMax++] = a;
                        }
                    }
                }
                // If the preferred code has no candidates, the search repeats with the other code
                // before giving up.
                if (ListMax == 0)
                {
                    if (k == 0 || k == 1)
                    {
                        k = 1 - k;
                        ListMax = 0;
                        for (a = 0; a < ZyuminMax; a++)
                        {
                            if (ZyuminEnabled[a] == 2 && ZyuminSyurui[a] == 0 && ZyuminRank[a] <= SchoolStar)
                            {
                                if (k == 0 && ZyuminSeibetu[a] == 0 || (k == 1 && ZyuminSeibetu[a] == 1) || k == 2)
                                {
                                    List[ListMax++] = a;
                                }
                            }
                        }
                    }
                }
                if (ListMax == 0)
                {
                    Print("候補がいない");
                }
                if (ListMax > 0)
                {
                    e = List[Rndm(ListMax)];
                }
                // Entry 0 takes priority over the random pick until it reaches state 3.
                if (ZyuminEnabled[0] != 3)
                {
                    ZyuminEnabled[0] = 2;
                    ZyuminNextYear[0] = 0;
                    e = 0;
                }
            }
            int f = -1;
            b = 0;
            // Class numbers are searched in ascending order first, so the lowest class with a free
            // seat wins over building order.
            for (int j = 0; j < SchoolGakunenMax; j++)
            {
                for (a = 0; a < BillMax; a++)
                {
                    // For TGakunen 1 and j 0 the target class is 11, which gives 1 again under the
                    // HumanClass / 10 grade test above.
                    if (BillEnabled[a] > 0 && KentikuMode[BillKentiku[a]] == 1 && BillClass[a] == TGakunen * 10 + 1 + j)
                    {
                        for (c = 0; c < BillInMax[a]; c++)
                        {
                            // A seat value of -1 is free; only the first BillInMax[a] seats are
                            // checked.
                            if (BillHuman[a][c] == -1)
                            {
                                f = a;
                                break;
                            }
                        }
                    }
                    if (f >= 0)
                    {
                        break;
                    }
                }
                if (f >= 0)
                {
                    break;
                }
            }
            if (e >= 0 && f >= 0)
            {
                Print(BillName[f] + " " + BillClass[f] + " へ人の追加を実行");
                d = AddHuman(ZyuminPoint[e], 0, 0, BillClass[f]);
            }
            if (e < 0)
            {
                Print("住民が見つからず");
            }
            if (f < 0)
            {
                Print("クラスが見つからず");
            }
            return d;
        }
    }
}
