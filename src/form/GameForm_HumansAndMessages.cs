/*
 * Creates, places and removes simulated people, and holds the small integer math, sound,
 * event-image and notice-queue helpers that go with them. All state is static parallel arrays:
 * per-human arrays indexed by human slot, Objec arrays by object slot, Bill arrays by building
 * index and Zyumin arrays by their own index, linked through HumanObjec/ObjecHuman and
 * HumanZyumin/ZyuminHuman. AddHuman takes the first free human and object slots, resets the
 * human's fields, links it and places it in a building roster. DelHuman first calls BackToHome to
 * clear movement and building state, then breaks every link and frees both slots. HumanMax and
 * ObjecMax only grow here, so freed slots stay inside later loops.
 */
namespace form
{
    using java.lang;
    using bririlin;
    using bririlin.common.cfg;
    using bririlin.unity.ui;
    using bririlin.unity.util;
    using main;
    using UnityEngine;
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Returns the angle in whole degrees (0 to 359) from point 1 to point 2, with y flipped so
        /// that a smaller y counts as up. The offset is scaled so its larger absolute part becomes
        /// 15, and the absolute parts index atantbl, so the table needs at least 16 rows and 16
        /// columns. Example: (0,0) to (10,-5) gives a=10 and b=5, scaled to a=15 and b=7 (7.5
        /// truncated), which reads atantbl[7][15].
        /// </summary>
        internal static int Atan2(int tx1, int ty1, int tx2, int ty2)
        {
            int a = (-tx1 + tx2);
            int b = -(-ty1 + ty2);
            int c = 0;
            // Identical points skip the lookup and return 0.
            if (a != 0 || b != 0)
            {
                int f = a;
                int g = b;
                if (f < 0)
                {
                    f = -f;
                }
                if (g < 0)
                {
                    g = -g;
                }
                if (f >= g)
                {
                    // Integer division truncates toward zero, so negative parts keep their sign.
                    // For example, a=-10 becomes -15.
                    a = (a * 15 / f);
                    b = (b * 15 / f);
                }
                else
                {
                    a = (a * 15 / g);
                    b = (b * 15 / g);
                }
                // The table holds first-quadrant values in units where 4096 is a full turn. The
                // other quadrants mirror them: 180 minus the value for x<0 and y>=0, 180 plus it
                // when both are negative, and 360 minus it for x>=0 and y<0.
                if ((a >= 0 && b >= 0))
                {
                    c = (atantbl[b][a] * 360 / 4096);
                }
                else
                {
                    if ((a < 0 && b >= 0))
                    {
                        c = (-atantbl[b][-a] * 360 / 4096 + 180);
                    }
                    else
                    {
                        if ((a < 0 && b < 0))
                        {
                            c = (atantbl[-b][-a] * 360 / 4096 + 180);
                        }
                        else
                        {
                            if ((a >= 0 && b < 0))
                            {
                                c = (-atantbl[-b][a] * 360 / 4096 + 360);
                            }
                        }
                    }
                }
            }
            // Turns a result of exactly 360, from a zero table entry in the last branch, into 0.
            c %= 360;
            return c;
        }
        /// <summary>
        /// Selects background track 8 when SchoolStar is 2 or less, otherwise track 0. SoundPlay
        /// compares this against SoundBGM so the track is not restarted.
        /// </summary>
        internal static int SoundMainBGM()
        {
            int a = 0;
            if (SchoolStar <= 2)
            {
                a = 8;
            }
            else
            {
                a = 0;
            }
            return a;
        }
        /// <summary>
        /// Returns floor(sqrt(x)) by Newton's method, and 0 for zero or negative input. The empty
        /// loop doubles a and halves b until they cross, which gives a starting guess near the root
        /// from above. Example x=10: the guess reaches 4, Newton gives (10/4+4)&gt;&gt;1 = 3, then
        /// 3 again, so the loop stops and returns 3.
        /// </summary>
        internal int MyISqrt(int x)
        {
            if (x <= 0)
            {
                return 0;
            }
            int a = 1;
            int b = x;
            for (; a < b; a <<= 1, b >>= 1)
            {
            }
            do
            {
                b = a;
                // The shift has lower precedence than the addition, so this is ((x / a) + a) / 2.
                a = (x / a + a >> 1);
            }
            while (a < b);
            return b;
        }
        /// <summary>
        /// Straight-line distance divided by 80, never below 20. Example: points 3200 apart give
        /// 3200/80 = 40, while points 800 apart give 10, which is raised to 20.
        /// </summary>
        public int BalloonDistan(int tx1, int ty1, int tx2, int ty2)
        {
            int a = MyISqrt((tx1 - tx2) * (tx1 - tx2) + (ty1 - ty2) * (ty1 - ty2));
            a /= 80;
            if (a <= 20)
            {
                a = 20;
            }
            return a;
        }
        /// <summary>
        /// Quick distance estimate with no square root: |dx| plus one and a half times |dy|, using
        /// integer math. Example: dx=4 and dy=-10 give 4 + 1500/100 = 19. Equal points give 0.
        /// </summary>
        internal static int Distan(int tx1, int ty1, int tx2, int ty2)
        {
            int a = 0;
            int b = (-tx1 + tx2);
            int c = -(-ty1 + ty2);
            if (b != 0 || c != 0)
            {
                int f = b;
                int g = c;
                if (f < 0)
                {
                    f = -f;
                }
                if (g < 0)
                {
                    g = -g;
                }
                a = (f + g * 150 / 100);
            }
            return a;
        }
        /// <summary>
        /// Removes a human completely. BackToHome runs first and resets its position, mode,
        /// building and queue fields. The rest unlinks the home roster, study-abroad state,
        /// pointer, object slot and friendships, and returns its Zyumin entry to a non-active
        /// state.
        /// </summary>
        internal static void DelHuman(int THumanIndex)
        {
            BackToHome(THumanIndex);
            int a, b;
            if (HumanBill[THumanIndex] >= 0)
            {
                if ((HumanLastPX[THumanIndex] != 0 || HumanLastPY[THumanIndex] != 0))
                {
                    b = 0;
                    for (; b < HumanMax; b++)
                    {
                        if (((HumanEnabled[b] == 1 && b != THumanIndex && HumanNarabuLock[b] == 1 && HumanBill[b] == HumanBill[THumanIndex]) && HumanNarabuIndex[b] >= BillInMax[HumanBill[b]]))
                        {
                            HumanNarabuIndex[b]--;
                        }
                    }
                }
            }
            int c;
            if ((HumanMode[THumanIndex] == 2 && HumanBill[THumanIndex] >= 0 && BillEnabled[HumanBill[THumanIndex]] > 0))
            {
                BillInNow[HumanBill[THumanIndex]]--;
                if (BillInNow[HumanBill[THumanIndex]] < 0)
                {
                    BillInNow[HumanBill[THumanIndex]] = 0;
                    bririlin.unity.ui.Dialog d = new bririlin.unity.ui.Dialog(1, LT("ｴﾗｰ"));
                    d.SetText(LT("DelHumanｴﾗｰ <0>", ZyuminName[HumanZyumin[THumanIndex]]));
                    d.Show();
                    Print(LT("DelHumanｴﾗｰ <0>", ZyuminName[HumanZyumin[THumanIndex]]));
                }
            }
            if (HumanBillWaitCount[THumanIndex] == 1)
            {
                HumanBillWaitCount[THumanIndex] = 0;
                BillWaitMax[HumanBill[THumanIndex]]--;
            }
            // HumanHome is not cleared by BackToHome, so the home roster is still reachable here.
            // Every roster slot that holds this index, up to BillInMax, is reset to -1, the value
            // AddHuman and SyozokuHuman treat as free.
            if (HumanHome[THumanIndex] >= 0)
            {
                for (c = 0; c < BillInMax[HumanHome[THumanIndex]]; c++)
                {
                    if (BillHuman[HumanHome[THumanIndex]][c] == THumanIndex)
                    {
                        BillHuman[HumanHome[THumanIndex]][c] = -1;
                    }
                }
            }
            if (HumanSisterDay[THumanIndex] > 0)
            {
                HumanSisterDay[THumanIndex] = 0;
                HumanSisterIndex[THumanIndex] = 0;
            }
            // A study-abroad trip in progress for this human is cancelled, and all four SisterGo
            // values go back to zero.
            if ((SisterGoDayNow > 0 && SisterGoHuman == THumanIndex))
            {
                Print(LT("ｴﾗｰ 留学がキャンセルされました"));
                SisterGoDayNow = 0;
                SisterGoDayMax = 0;
                SisterGoIndex = 0;
                SisterGoHuman = 0;
            }
            // Releases the pointer if it is following this human in mode 2.
            if ((PointerMode == 2 && THumanIndex == PointerHuman))
            {
                PointerMode = 0;
            }
            // Frees the object slot and clears the speech-bubble time, index and plus entries for
            // every bubble mode, so none survive into a human that later reuses this slot.
            ObjecEnabled[HumanObjec[THumanIndex]] = 0;
            ObjecHuman[HumanObjec[THumanIndex]] = -1;
            a = 0;
            for (; a < ObjecFukidasiTime[HumanObjec[THumanIndex]].Length; a++)
            {
                ObjecFukidasiTime[HumanObjec[THumanIndex]][a] = 0;
                ObjecFukidasiIndex[HumanObjec[THumanIndex]][a] = 0;
                ObjecFukidasiPlus[HumanObjec[THumanIndex]][a] = 0;
            }
            // Clears this human's friendship row and column before the recount below.
            a = 0;
            for (; a < HumanMax; a++)
            {
                HumanFriend[THumanIndex][a] = 0;
            }
            a = 0;
            for (; a < HumanMax; a++)
            {
                HumanFriend[a][THumanIndex] = 0;
            }
            // Recounts HumanFriendMax for every slot as the number of enabled others with a
            // positive friendship value. The removed human is still enabled at this point, but its
            // row and column are already zero, so it neither gains a count nor adds to anyone
            // else's.
            a = 0;
            for (; a < HumanMax; a++)
            {
                HumanFriendMax[a] = 0;
                b = 0;
                for (; b < HumanMax; b++)
                {
                    if ((HumanEnabled[a] > 0 && HumanEnabled[b] > 0 && a != b && HumanFriend[a][b] > 0))
                    {
                        HumanFriendMax[a]++;
                    }
                }
            }
            ZyuminHuman[HumanZyumin[THumanIndex]] = -1;
            // For HumanSyurui 0 the Zyumin entry moves to state 4 with NextYear 6. Otherwise it
            // goes to state 2, the only state AddHuman accepts, so it can be added again at once.
            if ((HumanSyurui[THumanIndex] == 0))
            {
                ZyuminEnabled[HumanZyumin[THumanIndex]] = 4;
                ZyuminNextYear[HumanZyumin[THumanIndex]] = 6;
            }
            else
            {
                ZyuminEnabled[HumanZyumin[THumanIndex]] = 2;
                ZyuminNextYear[HumanZyumin[THumanIndex]] = 0;
            }
            // HumanMax is not lowered, so this slot stays inside loops and AddHuman can reuse it
            // as the first free slot.
            HumanEnabled[THumanIndex] = 0;
            HumanMode[THumanIndex] = 0;
            HumanStop[THumanIndex] = 0;
            ObjecRefresh = 1;
        }
        /// <summary>
        /// Sends a human back to the gate and resets its movement, building, queue and meeting
        /// fields. The human stays enabled and keeps its object, home and Zyumin links; only its
        /// object is hidden. Both BillDayTeacher updates run before HumanBill is cleared, because
        /// they index by it.
        /// </summary>
        internal static void BackToHome(int t)
        {
            if (HumanZyumin[t] >= 0)
            {
                Print(LT("<0> 強制送還", ZyuminName[HumanZyumin[t]]));
            }
            // A HumanSyurui 1 human in mode 2 with a recorded last point moves its building's
            // BillDayTeacher from 2 to 3. This check runs first, so the value it sets is not
            // caught by the next check, which looks only for 1.
            if (((HumanSyurui[t] == 1 && HumanBill[t] >= 0) && HumanMode[t] == 2))
            {
                if ((HumanLastPX[t] != 0 || HumanLastPY[t] != 0))
                {
                    if ((BillDayTeacher[HumanBill[t]] == 2))
                    {
                        BillDayTeacher[HumanBill[t]] = 3;
                    }
                }
            }
            if (((HumanSyurui[t] == 1 && HumanBill[t] >= 0 && HumanMode[t] >= 1 && HumanMode[t] <= 2) && BillDayTeacher[HumanBill[t]] == 1))
            {
                BillDayTeacher[HumanBill[t]] = 0;
            }
            // Called while HumanBill, HumanMode and the Narabu fields still hold their old values.
            // The resets below would otherwise hide them.
            CallHumanNarabuUp(t);
            HumanBill[t] = -1;
            HumanMode[t] = 0;
            HumanTime[t] = 0;
            // The gate building's grid point times 600, plus 300. Example: grid x 5 gives 3300.
            // The short cast keeps the value correct only while the grid coordinate is at most 54,
            // since 54*600+300 = 32700.
            HumanX[t] = (short)(BillPointX[GakuenBillKoumon] * 60 * 10 + 300);
            HumanY[t] = (short)(BillPointY[GakuenBillKoumon] * 60 * 10 + 300);
            HumanLastPX[t] = 0;
            HumanLastPY[t] = 0;
            HumanZX[t] = 0;
            HumanZY[t] = 0;
            HumanStop[t] = 0;
            HumanGoMeet[t] = -1;
            HumanMeetHost[t] = 0;
            HumanMeetWait[t] = 0;
            HumanBackTime[t] = 0;
            HumanStudyLock[t] = 0;
            HumanBillMax[t] = 0;
            HumanWalkLong[t] = 0;
            HumanNarabuIndex[t] = 0;
            HumanBillWaitCount[t] = 0;
            HumanNarabuNon[t] = 0;
            HumanNextFuki[t] = 0;
            HumanRoadCancel[t] = 0;
            HumanStatus[t] = 0;
            ObjecVisible[HumanObjec[t]] = 0;
        }
        /// <summary>
        /// Writes to the log only when debug flag DM_On[2] is 1 and Config.PRINT is set.
        /// </summary>
        public void DebugPrint(string S)
        {
            if ((DM_On[2] == 1 && Config.PRINT))
            {
                Log.Info(S, null);
            }
        }
        /// <summary>
        /// Puts a human in the first free slot of the first building that is enabled, whose Kentiku
        /// has mode 1 and whose class equals TClass. Buildings are scanned in index order and slots
        /// in roster order. If no slot is found, a failure line is printed and HumanClass and
        /// HumanHome are left unchanged.
        /// </summary>
        internal static void SyozokuHuman(int THumanIndex, int TClass)
        {
            int a, b;
            int c = -1;
            int d = -1;
            for (a = 0; a < BillEnabled.Length; a++)
            {
                if (((BillEnabled[a] == 1 && KentikuMode[BillKentiku[a]] == 1) && BillClass[a] == TClass))
                {
                    for (b = 0; b < BillInMax[a]; b++)
                    {
                        if (BillHuman[a][b] == -1)
                        {
                            TClass = BillClass[a];
                            c = a;
                            d = b;
                            // Setting a past the end ends the outer loop, and break ends the inner
                            // one, so only the first free slot is taken.
                            a = BillEnabled.Length;
                            break;
                        }
                    }
                }
            }
            if ((c >= 0 && d >= 0))
            {
                HumanClass[THumanIndex] = (sbyte)TClass;
                BillHuman[c][d] = (short)THumanIndex;
                HumanHome[THumanIndex] = (short)c;
            }
            else
            {
                Print(LT("<0> 所属失敗", ZyuminName[HumanZyumin[THumanIndex]]));
            }
        }
        /// <summary>
        /// Creates a human and returns its slot, or -1 on failure. TZyuminPoint below zero means no
        /// Zyumin entry is linked. The human and object slot searches store their results in the
        /// static HumanIndex and ObjecIndex, which stay visible after the call. ObjecGenkai is 1
        /// afterwards only when the object pool was full.
        /// </summary>
        internal static int AddHuman(int TZyuminPoint, int TSyurui, int THome, int TClass)
        {
            int a = -1;
            int b, c, d;
            int e = -1;
            if (TZyuminPoint >= 0)
            {
                e = ZyuminPointIndex[TZyuminPoint];
            }
            ObjecIndex = -1;
            ObjecGenkai = 0;
            b = 0;
            for (; b < ObjecEnabled.Length; b++)
            {
                if (ObjecEnabled[b] == 0)
                {
                    ObjecIndex = b;
                    break;
                }
            }
            HumanIndex = -1;
            b = 0;
            // The human pool size is taken from HumanTime.Length. A free slot is any with
            // HumanEnabled 0, including slots DelHuman has released.
            for (; b < HumanTime.Length; b++)
            {
                if (HumanEnabled[b] == 0)
                {
                    HumanIndex = b;
                    break;
                }
            }
            if (ObjecIndex == -1)
            {
                ObjecGenkai = 1;
            }
            // Without a resident (e == -1) no state check is made. In that case HumanZyumin is not
            // set below, and ZyuminFace, ZyuminZenkaiZyuni and ZyuminTestTen are skipped.
            if ((e >= 0 && ZyuminEnabled[e] == 2 || e == -1))
            {
                if ((ObjecIndex >= 0 && HumanIndex >= 0))
                {
                    if (e >= 0)
                    {
                        // State 3 marks the Zyumin entry as in play. HumanZyumin and ZyuminHuman
                        // are set together so each points at the other, and DelHuman clears them
                        // in reverse.
                        ZyuminEnabled[e] = 3;
                        HumanZyumin[HumanIndex] = (sbyte)e;
                        ZyuminHuman[e] = (sbyte)HumanIndex;
                    }
                    HumanEnabled[HumanIndex] = 1;
                    // Every new human starts with 3000 in HumanChokin and HumanBillMax 1.
                    // BackToHome resets HumanBillMax to 0 instead.
                    HumanChokin[HumanIndex] = 3000;
                    HumanSyurui[HumanIndex] = (sbyte)TSyurui;
                    HumanStop[HumanIndex] = 0;
                    HumanGoMeet[HumanIndex] = -1;
                    HumanMeetHost[HumanIndex] = 0;
                    HumanMeetWait[HumanIndex] = 0;
                    HumanGoKentiku[HumanIndex] = -1;
                    HumanNextFuki[HumanIndex] = 0;
                    HumanStatus[HumanIndex] = 0;
                    HumanStudyLock[HumanIndex] = 0;
                    HumanBillMax[HumanIndex] = 1;
                    HumanBill[HumanIndex] = -1;
                    HumanTempAnime[HumanIndex] = 0;
                    HumanFriendMax[HumanIndex] = 0;
                    HumanGoTime[HumanIndex] = 0;
                    HumanZisyuMode[HumanIndex] = 0;
                    HumanBenkyo[HumanIndex] = 0;
                    HumanUndo[HumanIndex] = 0;
                    HumanFriendMax[HumanIndex] = 0;
                    HumanTime[HumanIndex] = 0;
                    HumanGoalLong[HumanIndex] = 0;
                    HumanRndm100[HumanIndex] = 0;
                    HumanFireNow[HumanIndex] = 0;
                    HumanZX[HumanIndex] = 0;
                    HumanZY[HumanIndex] = 0;
                    HumanDegree[HumanIndex] = 0;
                    HumanWalkLong[HumanIndex] = 0;
                    HumanNarabuIndex[HumanIndex] = 0;
                    HumanZatudanMode[HumanIndex] = 0;
                    HumanZatudanTime[HumanIndex] = 0;
                    HumanZatudanHuman[HumanIndex] = 0;
                    HumanTanka[HumanIndex] = 0;
                    HumanBillWaitCount[HumanIndex] = 0;
                    HumanNarabuNon[HumanIndex] = 0;
                    HumanRoadCancel[HumanIndex] = 0;
                    HumanNinki[HumanIndex] = 0;
                    HumanDream[HumanIndex] = 0;
                    HumanZenkaiDreamDay[HumanIndex] = 0;
                    HumanType[HumanIndex] = 0;
                    HumanClass[HumanIndex] = 0;
                    HumanGokakuDream[HumanIndex] = 0;
                    HumanPNow[HumanIndex] = 0;
                    HumanNarabuLock[HumanIndex] = 0;
                    HumanNarabuIndex[HumanIndex] = 0;
                    HumanNarabuDirec[HumanIndex] = 0;
                    HumanNarabuNon[HumanIndex] = 0;
                    HumanLastPX[HumanIndex] = 0;
                    HumanLastPY[HumanIndex] = 0;
                    b = 0;
                    // Uses HumanMax from before this call. A slot at or past it is cleared only
                    // over the columns currently in range.
                    for (; b < HumanMax; b++)
                    {
                        HumanFriend[HumanIndex][b] = 0;
                    }
                    b = 0;
                    for (; b < HumanMax; b++)
                    {
                        HumanFriend[b][HumanIndex] = 0;
                    }
                    if (e >= 0)
                    {
                        HumanFace[HumanIndex] = ZyuminFace[HumanZyumin[HumanIndex]];
                    }
                    HumanKigae[HumanIndex] = 0;
                    HumanSisterDay[HumanIndex] = 0;
                    HumanSisterIndex[HumanIndex] = 0;
                    HumanHome[HumanIndex] = (short)THome;
                    HumanObjec[HumanIndex] = (short)ObjecIndex;
                    ObjecHuman[ObjecIndex] = (short)HumanIndex;
                    c = 0;
                    for (; c < HumanByte[0].Length; c++)
                    {
                        HumanByte[HumanIndex][c] = 0;
                    }
                    c = 0;
                    for (; c < HumanData[0].Length; c++)
                    {
                        HumanData[HumanIndex][c] = 0;
                    }
                    // HumanData is zeroed, and then element 3 alone starts at -1.
                    HumanData[HumanIndex][3] = -1;
                    c = 0;
                    for (; c < HumanDayAction[0].Length; c++)
                    {
                        HumanDayAction[HumanIndex][c] = 0;
                    }
                    c = 0;
                    for (; c < HumanMonthAction[0].Length; c++)
                    {
                        HumanMonthAction[HumanIndex][c] = 0;
                    }
                    HumanX[HumanIndex] = (short)(BillPointX[GakuenBillKoumon] * 60 * 10 + 300);
                    HumanY[HumanIndex] = (short)(BillPointY[GakuenBillKoumon] * 60 * 10 + 300);
                    c = 0;
                    for (; e >= 0 && c < ZyuminZenkaiZyuni[HumanZyumin[HumanIndex]].Length; c++)
                    {
                        ZyuminZenkaiZyuni[HumanZyumin[HumanIndex]][c] = 0;
                    }
                    c = 0;
                    // ZyuminTestTen entries start at -1 and ZyuminZenkaiZyuni entries at 0.
                    for (; e >= 0 && c < ZyuminTestTen[HumanZyumin[HumanIndex]].Length; c++)
                    {
                        ZyuminTestTen[HumanZyumin[HumanIndex]][c] = -1;
                    }
                    // Any call with a class hides the new object at first.
                    if (TClass >= 0)
                    {
                        ObjecVisible[HumanObjec[HumanIndex]] = 0;
                    }
                    // For HumanSyurui 0 with a class, a roster slot is found by class match
                    // through SyozokuHuman. EventCall[29] is set to the new index even if that
                    // placement fails. HumanSyurui 0 without a class keeps THome as home but takes
                    // no roster slot.
                    if ((TClass >= 0 && HumanSyurui[HumanIndex] == 0))
                    {
                        SyozokuHuman(HumanIndex, TClass);
                        EventCall[29] = HumanIndex;
                    }
                    else
                    {
                        // For HumanSyurui 1, the first free slot of THome's roster is taken, so
                        // THome must be a valid building index. If the roster is full, a dialog is
                        // shown, but the human is still created and keeps THome as its home.
                        if ((HumanSyurui[HumanIndex] == 1))
                        {
                            int f = -1;
                            for (d = 0; d < BillInMax[THome]; d++)
                            {
                                if (BillHuman[THome][d] == -1)
                                {
                                    f = d;
                                    break;
                                }
                            }
                            if (f >= 0)
                            {
                                BillHuman[THome][f] = (short)HumanIndex;
                                HumanHome[HumanIndex] = (short)THome;
                            }
                            else
                            {
                                bririlin.unity.ui.Dialog g = new bririlin.unity.ui.Dialog(0, LT("エラー"));
                                g.SetText(LT("教員追加失敗"));
                                g.Show();
                            }
                        }
                    }
                    ObjecEnabled[ObjecIndex] = 1;
                    ObjecSY[ObjecIndex] = 28;
                    ObjecSyurui[ObjecIndex] = 0;
                    // ObjecMax and HumanMax are one past the highest slot ever used. Example: with
                    // slots 0 to 4 in use, a new human in slot 5 raises HumanMax to 6, while
                    // reusing slot 2 leaves it unchanged.
                    if ((ObjecIndex + 1 > ObjecMax))
                    {
                        ObjecMax = ObjecIndex + 1;
                    }
                    ObjecRefresh = 1;
                    a = HumanIndex;
                    if ((HumanIndex + 1 > HumanMax))
                    {
                        HumanMax = HumanIndex + 1;
                    }
                    return a;
                }
            }
            // Both e == -1 and a full pool reach this line. With e == -1, no name is printed.
            Print(LT("<0> 追加失敗", e >= 0 ? ZyuminName[e] : ""));
            return a;
        }
        /// <summary>
        /// Starts a speech bubble of kind TMode on an object. TMode selects the column in the
        /// per-object bubble arrays, so it must be below their length. Bubbles are dropped during
        /// the first 100 time units of the first day. Timing starts at 1 and is not taken from
        /// TTime.
        /// </summary>
        internal static void CallFuki(int TMode, int TIndex, int TPlus, int TTime, int TObjecIndex)
        {
            if ((TimeDay == TimeFirstDay && GakuenDayTimeNow <= GakuenDayTimeFirst + 100))
            {
                return;
            }
            ObjecFukidasiIndex[TObjecIndex][TMode] = (short)TIndex;
            ObjecFukidasiTime[TObjecIndex][TMode] = 1;
            ObjecFukidasiPlus[TObjecIndex][TMode] = TPlus;
        }
        public static void SoundPlay(int TIndex, int TSound)
        {
            SoundPlay(TIndex, TSound, 0);
        }
        /// <summary>
        /// TIndex 0 with TSound -1 switches SoundBGM to the main track, and returns early if that
        /// track is already selected. Every other call, including each sound effect, calls PlayBgm
        /// with the stored SoundBGM.
        /// </summary>
        public static void SoundPlay(int TIndex, int TSound, int TMode)
        {
            if ((TIndex == 0 && TSound == -1))
            {
                if (SoundBGM == SoundMainBGM())
                {
                    return;
                }
                SoundBGM = SoundMainBGM();
                TSound = SoundBGM;
            }
            else
            {
                apdat_.PlayBgm(SoundBGM);
            }
            // Effect ids are offset by 11. Sounds 1, 2, 6, 7 and 15, or TMode 1, play as jingles,
            // and the rest as SE. Example: TSound 6 calls PlayJingle(17), while TSound 3 calls
            // PlaySe(14).
            if (TIndex == 1)
            {
                if ((TMode == 1 || TSound == 1 || TSound == 2 || TSound == 6 || TSound == 7 || TSound == 15))
                {
                    apdat_.PlayJingle(11 + TSound);
                }
                else
                {
                    apdat_.PlaySe(11 + TSound);
                }
            }
        }
        /// <summary>
        /// Resets event text, jump and timer state and selects graphic T_1. Mode 4 of EventGChange
        /// repeats these same resets.
        /// </summary>
        internal static void Event_init(int T_1)
        {
            EventGraphic = T_1;
            EventTextTime = 0;
            EventJumpY = 0;
            EventJumpPower = 0;
            EventTime = 0;
            // アニメ左からの開始位置 
            EventGraphAnime[0] = 0;
            // The frames start two steps apart.
            EventGraphAnime[1] = -2;
            EventGraphAnime[2] = -4;
            EventGraphAnime[3] = -6;
        }
        /// <summary>
        /// Swaps a cached image by mode, in two passes. The first pass sets a to 1 when T_1 differs
        /// from the stored index for that mode. The second pass stores the new index and loads the
        /// image from the matching resource set. Modes 1 and 4 load into the two imgEvent entries,
        /// mode 3 the season image, mode 7 grass and modes 8 to 10 the three road images. Any
        /// exception is caught and printed with the mode.
        /// </summary>
        public static void EventGChange(int T_Mode, int T_1)
        {
            try
            {
                int a = 0;
                if (T_Mode == 0)
                {
                    if (IndexImgFloorMain != T_1)
                    {
                        a = 1;
                    }
                }
                else
                {
                    if (T_Mode == 1)
                    {
                        if (IndexImgEvent[1] != T_1)
                        {
                            a = 1;
                        }
                    }
                    else
                    {
                        if (T_Mode == 3)
                        {
                            if (IndexImgSeason != T_1)
                            {
                                a = 1;
                            }
                        }
                        else
                        {
                            if (T_Mode == 4)
                            {
                                // Mode 4 resets the event animation on every call, whether or not
                                // the image changes.
                                EventGraphic = T_1;
                                EventTextTime = 0;
                                EventJumpY = 0;
                                EventJumpPower = 0;
                                EventTime = 0;
                                // アニメ左からの開始位置 
                                EventGraphAnime[0] = 0;
                                EventGraphAnime[1] = -2;
                                EventGraphAnime[2] = -4;
                                EventGraphAnime[3] = -6;
                                if (IndexImgEvent[0] != T_1)
                                {
                                    a = 1;
                                }
                            }
                            else
                            {
                                if (T_Mode == 5)
                                {
                                    if (IndexImgEvent[0] != T_1)
                                    {
                                        a = 1;
                                    }
                                }
                                else
                                {
                                    if (T_Mode == 6)
                                    {
                                        if (IndexImgEvent[1] != T_1)
                                        {
                                            a = 1;
                                        }
                                    }
                                    else
                                    {
                                        if (T_Mode == 7)
                                        {
                                            if (IndexImgGrass != T_1)
                                            {
                                                a = 1;
                                            }
                                        }
                                        else
                                        {
                                            if (T_Mode == 8)
                                            {
                                                if (IndexImgRoad1 != T_1)
                                                {
                                                    a = 1;
                                                }
                                            }
                                            else
                                            {
                                                if (T_Mode == 9)
                                                {
                                                    if (IndexImgRoad2 != T_1)
                                                    {
                                                        a = 1;
                                                    }
                                                }
                                                else
                                                {
                                                    if (T_Mode == 10)
                                                    {
                                                        if (IndexImgRoad3 != T_1)
                                                        {
                                                            a = 1;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                if (a == 1)
                {
                    if (T_Mode == 1)
                    {
                        IndexImgEvent[1] = T_1;
                        imgEvent[1] = apdat_.resHome_.img[T_1];
                    }
                    else
                    {
                        if (T_Mode == 3)
                        {
                            IndexImgSeason = T_1;
                            imgSeason = apdat_.resSeason_.img[T_1];
                        }
                        else
                        {
                            if (T_Mode == 4)
                            {
                                IndexImgEvent[0] = T_1;
                                imgEvent[0] = apdat_.resEvent_.img[T_1];
                            }
                            else
                            {
                                if (T_Mode == 7)
                                {
                                    // Grass is read from map resource 1 + T_1, and that shifted
                                    // number is what gets stored.
                                    IndexImgGrass = 1 + T_1;
                                    imgGrass = apdat_.resMap_.img[1 + T_1];
                                }
                                else
                                {
                                    if (T_Mode == 8)
                                    {
                                        IndexImgRoad1 = T_1;
                                        imgRoad[1] = apdat_.resMap_.img[T_1];
                                    }
                                    else
                                    {
                                        if (T_Mode == 9)
                                        {
                                            IndexImgRoad2 = T_1;
                                            imgRoad[2] = apdat_.resMap_.img[T_1];
                                        }
                                        else
                                        {
                                            if (T_Mode == 10)
                                            {
                                                IndexImgRoad3 = T_1;
                                                imgRoad[3] = apdat_.resMap_.img[T_1];
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Runs a collection on every successful call, whether or not an image was
                // replaced.
                JSystem.Gc();
            }
            catch (System.Exception e)
            {
                Print("GChange T_Mode" + T_Mode);
                if (Config.PRINT)
                {
                    Log.Info(e);
                }
            }
        }
        /// <summary>
        /// Adds an event to the first slot whose EventMode is 0. When every slot is in use, the
        /// event is silently dropped. A T_Mode of 0 leaves the slot looking free.
        /// </summary>
        internal static void AddEvent(int T_Mode, int T_Temp, int T_Temp2)
        {
            for (int i = 0; i < EventMode.Length; i++)
            {
                if (EventMode[i] == 0)
                {
                    EventMode[i] = (short)T_Mode;
                    EventTemp[i] = T_Temp;
                    EventTemp2[i] = T_Temp2;
                    break;
                }
            }
        }
        /// <summary>
        /// There is a single time bar, so each call replaces the previous text and time.
        /// </summary>
        internal static void AddTimeBar(int TTime, string TText)
        {
            TimeBarTime = TTime;
            TimeBarString = TText;
        }
        /// <summary>
        /// Defaults: sound on (TNoSound 0) and a time of 60.
        /// </summary>
        internal static void AddMessage(int TColor, int TIcon, string TText)
        {
            AddMessage(TColor, TIcon, TText, 0, 60);
        }
        internal static void AddMessage(int TColor, int TIcon, string TText, int TNoSound)
        {
            AddMessage(TColor, TIcon, TText, TNoSound, 60);
        }
        /// <summary>
        /// Stores a message in the first slot whose MessageTime is 0. When all slots are busy, the
        /// loop leaves i on the last slot, so the newest message replaces that slot.
        /// </summary>
        internal static void AddMessage(int TColor, int TIcon, string TText, int TNoSound, int TTime)
        {
            int i = 0;
            // 記録の場所探し 
            for (int i2 = 0; i2 < MessageTime.Length; i2++)
            {
                i = i2;
                if ((MessageTime[i2] == 0))
                {
                    break;
                }
            }
            // 新規なら 
            if ((MessageTime[i] == 0))
            {
                MessageAnime[i] = 0;
            }
            // A TTime of 0 makes the slot look free again straight away, so the next message takes
            // it.
            MessageTime[i] = TTime;
            MessageMode[i] = 0;
            MessageColor[i] = TColor;
            MessageIcon[i] = TIcon;
            MessageText[i] = TText;
            MessageNoSound[i] = TNoSound;
        }
        /// <summary>
        /// Defaults: a time of 60, colour 0 and icon 0.
        /// </summary>
        internal static void AddTargetBox(string TText)
        {
            AddTargetBox(TText, 60, 0, 0);
        }
        /// <summary>
        /// There is a single target box, so each call replaces the previous text, time, colour and
        /// icon.
        /// </summary>
        internal static void AddTargetBox(string TText, int TTime, int TColor, int TIcon)
        {
            TargetBoxTime = TTime;
            TargetBoxColor = TColor;
            TargetBoxIcon = TIcon;
            TargetBoxText = TText;
        }
    }
}
