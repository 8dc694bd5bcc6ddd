namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Adds an event's effect on the applicants to NinkiHenka (read by mode 26, which clamps
        /// it to 0..999 and applies it to SchoolNinki). Four groups of four, one per row of
        /// SchoolNinki: the changes for columns 0 and 1, then a popularity level for each column
        /// (0 in most negative groups, e.g. 10, 17, 80, 180 or -4, -3, 0, 0). A rise stops at
        /// its level; a level of 0 sets no limit.
        /// </summary>
        internal static void CallNinkiUp(int TUp00, int TUp01, int TMax00, int TMax01, int TUp10, int TUp11, int TMax10, int TMax11, int TUp20, int TUp21, int TMax20, int TMax21, int TUp30, int TUp31, int TMax30, int TMax31)
        {
            int[] up = { TUp00, TUp01, TUp10, TUp11, TUp20, TUp21, TUp30, TUp31 };
            int[] max = { TMax00, TMax01, TMax10, TMax11, TMax20, TMax21, TMax30, TMax31 };
            for (int i = 0; i < 8; i++)
            {
                int r = i / 2, c = i % 2;
                int add = up[i];
                if (add > 0 && max[i] > 0)
                {
                    // 人気がその水準に届いていれば上がらない
                    int room = max[i] - SchoolNinki[r][c] - NinkiHenka[r][c];
                    if (add > room)
                    {
                        add = room > 0 ? room : 0;
                    }
                }
                NinkiHenka[r][c] += add;
            }
        }

        /// <summary>
        /// Sets the parameters of a new game after Backtitle has cleared the last one, before the
        /// title form is shown again: registers the content again and sets the school's starting
        /// state (year 1, April, first week; the starting funds; the first star rank; the map
        /// at 100%).
        /// </summary>
        public static void NewGamePara()
        {
            SetupContent();
            TimeDay = 12;
            GakuenSeason = 0;
            Shikin = 1000000L;
            ZenkaiShikin = Shikin;
            SchoolStar = 1;
            SchoolBoy = 50;
            SchoolMaxRank = 200;
            SchoolName = LT("さくら学園");
            SetFaceIndex = 0;
            ZyugyoZikkoIndex = -1;
            EventCall[50] = -1;		// 開催した行事 (なし)
            SisterGoHuman = -1;
            EventCaption = string.Empty;	// イベント画面の見出し (空なら「イベント」)
            scale_ = 100;			// 等倍の地図から
            if (main.AppData.GetInstance().frmGame_ != null)
            {
                main.AppData.GetInstance().frmGame_.TenkoList = new int[8];	// 一年目の転校生の枠
            }
        }

        /// <summary>
        /// Runs, once per MainProcess frame, the events that AddEvent queued (EventMode, EventTemp
        /// and EventTemp2 slots; mode 0 is a free slot). EventMax counts the waiting events; the
        /// school day stands still while one waits. An event starts only on the plain map and
        /// opens its window (talk 14, event picture 25, scene 34, ...); the next one waits until
        /// that window is closed.
        /// </summary>
        internal void DoEvent()
        {
            int slot = -1;
            EventMax = 0;
            for (int i = 0; i < EventMode.Length; i++)
            {
                if (EventMode[i] != 0)
                {
                    EventMax++;
                    if (slot < 0)
                    {
                        slot = i;
                    }
                }
            }
            if (slot < 0 || MainMode != 0 || ModeForm != 0 || ModeMenu != 0 || PanelMode != 0 || PointerMode == 1)
            {
                return;
            }
            int mode = EventMode[slot];
            int t = EventTemp[slot];
            int t2 = EventTemp2[slot];
            EventMode[slot] = 0;
            EventMax--;
            switch (mode)
            {
                case 1:		// 月の始まり : 学期の行事の開催
                    CallGyouziKaisai();
                    break;
                case 2:		// 定期試験 (t: 学期、休みに入っていれば 10 春 11 夏 12 冬)
                    CallSiken();
                    AddKaiwa(LT("<0>の定期試験が終わりました!!|さっそく結果を見てみましょう。", LT(GakkiName[t < 3 ? t : (t + 1) % 3])), 22);
                    StatusX = 0;
                    StatusY = 0;
                    FormY = 0;
                    break;
                case 3:		// 転校生
                    {
                        int h = CallNyugakuZyumin(-1, t);
                        if (h >= 0)
                        {
                            if (EventCall[8] == 0)
                            {
                                EventCall[8] = 1;
                                EventCall[9] = h;
                            }
                            CheckSchool();
                            SoundPlay(1, 6);
                            AddMessage(0, 0, LT("転校生 <0>が入学", ZyuminName[HumanZyumin[h]]));
                            // then the transfer student's page (mode 10, FormX 1): its confirmation takes the fee
                            HumanIndex = h;
                            EventPicture(LT("<0>に|転校生がやって来ました!!", SchoolName), 0, 2);
                        }
                    }
                    break;
                case 4:		// 長期休み
                    {
                        string[] name = { "春休み", "夏休み", "冬休み" };
                        EventPicture(LT("<0>が始まりました!!|生徒も教員も|しばらくお休みです。", LT(name[t >= 0 && t < 3 ? t : 0])), 0, t == 1 ? 4 : 0);
                        EventStringCenter = 1;
                    }
                    break;
                case 5:		// 研究完了 : 完了の画面 (32 の 1 ページ)。閉じると SchoolKenMax が増える
                    if (KenkyuIndex >= 0 && KenkyuIndex < KentikuMax)
                    {
                        if (KentikuEnabled[KenkyuIndex] < 3)
                        {
                            KentikuEnabled[KenkyuIndex] = 3;
                        }
                        MenuNew[0] = 1;
                        SoundPlay(1, 6);
                        AddMessage(0, 0, LT("『<0>』の研究完了", KentikuName[KenkyuIndex]));
                        KentikuIndex = KenkyuIndex;
                        FormTime = 0;
                        FormPageNow = 1;
                        ModeForm = 32;
                    }
                    break;
                case 6:		// 遊び方の説明
                    CallHelpTalk(t, t2);
                    break;
                case 7:		// 学校新聞
                    CallNews(t, t2);
                    break;
                case 8:		// ノラ犬
                    CallNoraInu(t2);
                    break;
                case 9:		// 卒業式と就職進学試験
                    CallSotugyo(t);
                    break;
                case 10:	// 入学式
                    CallNyugaku();
                    break;
                case 11:	// 家庭訪問
                    {
                        int h = RndmHuman(0, -1);
                        if (h >= 0)
                        {
                            HumanIndex = h;
                            StartScene(1, GyouziPointIndex[12]);
                        }
                    }
                    break;
                case 12:	// お知らせ
                    CallOsirase(t, t2);
                    break;
                case 13:	// 生徒や教員の声
                    CallHumanEvent(t, t2);
                    break;
                case 14:	// 学校の規模の拡大
                    if (SchoolStar < StarName.Length)
                    {
                        SchoolStar++;
                        SchoolSeitoMax[0]++;
                        SoundPlay(1, 6);
                        AddMessage(0, 0, LT("学校の規模が『<0>』に", LT(StarName[SchoolStar - 1])));
                        EventPicture(LT("学校の規模が拡大して|『<0>』に|なりました!!", LT(StarName[SchoolStar - 1])), 0, 5);
                    }
                    break;
                case 15:	// エンディング : クリアポイントの計算 (48) へ
                    SoundPlay(1, 6);
                    CallClearPoint();
                    FormX = 0;
                    FormUnload = 0;
                    AddKaiwa(LT("<0>年間の学園運営、本当におつかれさまでした!!/<1>は立派な学校に育ちました。ここまでの成果をｸﾘｱﾎﾟｲﾝﾄにしてみましょう!!", (TimeDay / 48) + "\t" + SchoolName), 48);
                    break;
                case 16:	// 出演からの帰還
                    if (SisterGoHuman >= 0 && SisterGoHuman < HumanMax && HumanEnabled[SisterGoHuman] > 0 && HumanData[SisterGoHuman][1] == 0 && SisterGoDayNow > 0)
                    {
                        HumanIndex = SisterGoHuman;
                        OfferIndex = SisterGoIndex;
                        SisterGoDayNow = 0;
                        SisterGoHuman = -1;
                        StartScene(1, GyouziPointIndex[14]);
                    }
                    break;
                case 17:	// 資金の心配
                    if (t == 25)
                    {
                        SoundPlay(1, 2);
                        AddKaiwa(LT("大変です!!|学園の資金がマイナスになってしまいました…/施設を取り壊したり、授業料の上がる課題に挑戦したりして、早く立て直しましょう!!"), 0);
                    }
                    else
                    {
                        AddKaiwa(LT("学園の資金が残り<0>になりました。/毎月の授業料より施設の維持費や教員のお給料が多いと、資金は減っていきます。建設は計画的に行いましょう。", YEN(Shikin)), 0);
                    }
                    break;
                case 18:	// 施設のレベルアップ
                    if (t >= 0 && t < KentikuMax && KentikuLevel[t] <= 4 && KentikuLvUpRaikyaku[t][0] > 0 && KentikuLvUpRaikyaku[t][KentikuLevel[t] - 1] > 0 && KentikuLvUpRaikyaku[t][KentikuLevel[t] - 1] <= KentikuRaikyaku[t])
                    {
                        KentikuLevel[t]++;
                        KentikuIndex = t;
                        FormTime = 0;
                        FormUnload = 0;
                        SoundPlay(1, 6);
                        AddMessage(0, 0, LT("<0>が Lv.<1>に", KentikuName[t] + "\t" + KentikuLevel[t]));
                        ModeForm = 46;
                    }
                    break;
                case 19:	// 社会科見学、行事の開催
                    if (t == 0)
                    {
                        if (RndmHuman(0, -1) >= 0)
                        {
                            StartScene(1, GyouziPointIndex[15]);
                        }
                    }
                    else if (ZyugyoZikkoIndex >= 0)
                    {
                        EventCall[50] = ZyugyoZikkoIndex;
                        AddKaiwa(LT("今日はいよいよ<0>の開催日です!!|生徒たちの準備も万端のようです。", ZyugyoName[ZyugyoZikkoIndex]), 0);
                        KaiwaNextAction = 8;
                    }
                    break;
                case 20:	// 出演依頼
                    if (t >= 0 && t < OfferMax && t2 >= 0 && HumanEnabled[t2] > 0)
                    {
                        OfferIndex = t;
                        HumanIndex = t2;
                        AddKaiwa(LT("<0>に|『<1>』への出演依頼が届きました!!/報酬は<2>、<3>週間ほど学校を離れることになります。", ZyuminName[HumanZyumin[t2]] + "\t" + OfferName[t] + "\t" + YEN(OfferHousyu[t]) + "\t" + OfferYasumi[t]), 0);
                        KaiwaNextAction = 11;
                    }
                    break;
                case 21:	// 姉妹校 : t 0 は留学の案内 (t2 は姉妹校)、1 は留学からの帰還 (t2 は生徒)
                    if (t == 0)
                    {
                        SisterIndex = t2;
                        AddKaiwa(LT("姉妹校の<0>から留学の案内が届きました!!/<1>週間、生徒を一人あずかってくれるそうです。誰を送り出しましょうか。", SisterName[t2] + "\t" + SISTER_WEEKS), 0);
                        KaiwaNextAction = 12;
                    }
                    else if (t2 >= 0 && t2 < HumanMax && HumanEnabled[t2] > 0)
                    {
                        HumanTalk(t2, LT("ただいま戻りました!!|留学先ではたくさんのことを学んできました。"));
                    }
                    break;
            }
        }

        /// <summary>Weeks a student spends at a sister school (CallGoSister).</summary>
        internal const int SISTER_WEEKS = 4;

        /// <summary>
        /// Study at the sister schools, once a week (the weekly rules of MainProcess). A student
        /// abroad (HumanSisterDay, the weeks left) counts down; on coming back each subject rises
        /// by 4 for each rank of the sister school (SisterRank + 1), up to 100, the school earns a
        /// star (SisterStarNow, up to SisterStarMax) and the student tells of it (event 21, 1).
        /// In the sixth week of every 16, while school is in session and nobody is abroad, one of
        /// the open sister schools (state 2) of the school's rank or below that has stars left
        /// sends its invitation (event 21, 0).
        /// </summary>
        internal static void CallSisterWeek()
        {
            bool abroad = false;
            for (int i = 0; i < HumanMax; i++)
            {
                if (HumanEnabled[i] == 0 || HumanSisterDay[i] <= 0)
                {
                    continue;
                }
                abroad = true;
                HumanSisterDay[i]--;
                if (HumanSisterDay[i] == 0)
                {
                    int s = HumanSisterIndex[i];
                    HumanSisterIndex[i] = 0;
                    for (int k = 0; k < 5; k++)
                    {
                        ZyuminKamokuNow[HumanZyumin[i]][k] = (short)System.Math.Min(100, ZyuminKamokuNow[HumanZyumin[i]][k] + (SisterRank[s] + 1) * 4);
                    }
                    if (SisterStarNow[s] < SisterStarMax[s])
                    {
                        SisterStarNow[s]++;
                    }
                    AddMessage(0, 0, LT("<0>が留学から帰還", Seibetu(HumanZyumin[i], ZyuminName[HumanZyumin[i]])));
                    AddEvent(21, 1, i);
                }
            }
            if (abroad || GakuenSeason >= 10 || TimeDay % 16 != 6)
            {
                return;
            }
            TListMax = 0;
            for (int s = 0; s < SisterMax; s++)
            {
                if (SisterEnabled[s] >= 2 && SisterRank[s] <= SchoolStar && SisterStarNow[s] < SisterStarMax[s])
                {
                    TList[TListMax++] = s;
                }
            }
            if (TListMax > 0)
            {
                AddEvent(21, 0, TList[Rndm(TListMax)]);
            }
        }

        /// <summary>
        /// Recounts the departments (SenmonPointList, BillSenmon) after a building was added or
        /// removed (SenmonMode 1). A department (popular spot) stands where a finished building
        /// of its first facility has, within the 5x5 cells around it, one of the second facility
        /// and one of the third or fourth (SenmonKentikuP; 0 is none). Its buildings are marked
        /// in BillSenmon; a department seen for the first time is entered in the dictionary
        /// (SenmonEnabled).
        /// </summary>
        internal void SerchSenmon2()
        {
            for (int b = 0; b < BillMax; b++)
            {
                for (int s = 0; s < SenmonMax; s++)
                {
                    BillSenmon[b][s] = 0;
                }
            }
            for (int s = 0; s < SenmonMax; s++)
            {
                int before = SenmonPointList[SenmonPoint[s]];
                SenmonPointList[SenmonPoint[s]] = 0;
                for (int b = 0; b < BillMax; b++)
                {
                    if (BillEnabled[b] != 1 || BillKouzi[b] != 0 || KentikuPoint[BillKentiku[b]] != SenmonKentikuP[s][0])
                    {
                        continue;
                    }
                    int b1 = SerchSenmonBill(b, SenmonKentikuP[s][1]);
                    int b2 = SerchSenmonBill(b, SenmonKentikuP[s][2]);
                    if (b2 < 0)
                    {
                        b2 = SerchSenmonBill(b, SenmonKentikuP[s][3]);
                    }
                    if (b1 >= 0 && b2 >= 0)
                    {
                        BillSenmon[b][s] = 1;
                        BillSenmon[b1][s] = 1;
                        BillSenmon[b2][s] = 1;
                        SenmonPointList[SenmonPoint[s]]++;
                    }
                }
                if (before == 0 && SenmonPointList[SenmonPoint[s]] > 0)
                {
                    SenmonEnabled[s] = 1;
                    SoundPlay(1, 6);
                    AddMessage(0, 0, LT("人気ｽﾎﾟｯﾄ『<0>』誕生!!", SenmonName[s]));
                }
            }
        }

        /// <summary>
        /// A finished building of facility point TPoint within the 5x5 cells around building
        /// TBill, or -1.
        /// </summary>
        private static int SerchSenmonBill(int TBill, int TPoint)
        {
            if (TPoint <= 0)
            {
                return -1;
            }
            for (int i = 0; i < 25; i++)
            {
                int x = BillPointX[TBill] + AroundX[i];
                int y = BillPointY[TBill] + AroundY[i];
                if (x >= 0 && y >= 0 && x < MapMaxX && y < MapMaxY && MapIndex[x][y] == 3)
                {
                    int b = MapData[x][y];
                    if (b != TBill && BillEnabled[b] == 1 && BillKouzi[b] == 0 && KentikuPoint[BillKentiku[b]] == TPoint)
                    {
                        return b;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// The term exam: every student at school (HumanStatus 10 and up) gets a score out of 100
        /// per subject from his subject value; the others get 0. The school keeps the averages
        /// (SchoolKamokuTest, this exam and the one before), the sum of the five averages in
        /// SchoolSeiseki and its national rank (1 to 200, 200 when no one took it) in
        /// SchoolRank, the last 15 exams newest first.
        /// </summary>
        private static void CallSiken()
        {
            int[] sum = new int[5];
            int n = 0;
            for (int h = 0; h < HumanMax; h++)
            {
                if (HumanEnabled[h] > 0 && HumanSyurui[h] == 0)
                {
                    int z = HumanZyumin[h];
                    bool present = HumanStatus[h] >= 10 && HumanSisterDay[h] == 0;
                    for (int k = 0; k < 5; k++)
                    {
                        int ten = present ? ZyuminKamokuNow[z][k] + Rndm(11) - 5 : 0;
                        ZyuminTestTen[z][k] = (sbyte)(ten < 0 ? 0 : ten > 100 ? 100 : ten);
                        sum[k] += ZyuminTestTen[z][k];
                    }
                    if (present)
                    {
                        n++;
                    }
                }
            }
            int total = 0;
            for (int k = 0; k < 5; k++)
            {
                SchoolKamokuTest[k][1] = SchoolKamokuTest[k][0];
                SchoolKamokuTest[k][0] = (short)(n > 0 ? sum[k] / n : 0);
                total += SchoolKamokuTest[k][0];
            }
            for (int i = SchoolSeiseki.Length - 1; i > 0; i--)
            {
                SchoolSeiseki[i] = SchoolSeiseki[i - 1];
                SchoolRank[i] = SchoolRank[i - 1];
            }
            SchoolSeiseki[0] = (short)total;
            int rank = 200 - total * 2 / 5;
            SchoolRank[0] = (short)(n == 0 ? 200 : rank < 1 ? 1 : rank > 199 ? 199 : rank);
        }

        /// <summary>
        /// The entrance ceremony: first-year students up to the grade's limit (SchoolSeitoMax)
        /// take free seats, the player's own student first; the ceremony scene shows them
        /// walking in (List).
        /// </summary>
        private void CallNyugaku()
        {
            int[] added = new int[HUMAN_SIZE];
            int count = 0;
            int now = 0;
            for (int h = 0; h < HumanMax; h++)
            {
                if (HumanEnabled[h] > 0 && HumanSyurui[h] == 0 && HumanClass[h] / 10 == 0)
                {
                    now++;
                }
            }
            while (now + count < SchoolSeitoMax[0])
            {
                int h = CallNyugakuZyumin(-1, 0);
                if (h < 0)
                {
                    break;
                }
                added[count++] = h;
            }
            CheckSchool();
            if (count == 0)
            {
                AddMessage(1, 0, LT("新入生を迎える教室がありません"));
                return;
            }
            ListMax = 0;
            for (int i = 0; i < count; i++)
            {
                List[ListMax++] = added[i];
            }
            StartScene(1, GyouziPointIndex[11]);
        }

        /// <summary>
        /// Graduation day (TMode 0): the third-year students take the employment and entrance
        /// exams for their chosen career (HumanGokakuDream 1 passed, -1 failed; the pass rate in
        /// SchoolZenkaiGokakuPer) and the results are listed (mode 37); the ceremony itself
        /// (TMode 1) follows as the next event.
        /// </summary>
        private static void CallSotugyo(int TMode)
        {
            ListMax = 0;
            for (int h = 0; h < HumanMax; h++)
            {
                if (HumanEnabled[h] > 0 && HumanSyurui[h] == 0 && HumanClass[h] / 10 == 2)
                {
                    List[ListMax++] = h;
                }
            }
            if (ListMax == 0)
            {
                return;
            }
            if (TMode == 1)
            {
                StartScene(1, GyouziPointIndex[9]);
                return;
            }
            int pass = 0;
            for (int i = 0; i < ListMax; i++)
            {
                int h = List[i];
                if (HumanDream[h] >= 0 && CallHuamnDreamPer(h, HumanDream[h], 0) > Rndm(100))
                {
                    HumanGokakuDream[h] = 1;
                    DreamOB[HumanDream[h]]++;
                    pass++;
                }
                else
                {
                    HumanGokakuDream[h] = -1;
                }
            }
            SchoolZenkaiGokakuPer = pass * 100 / ListMax;
            SchoolSotugyoMax += ListMax;
            StatusX = 0;
            StatusY = 0;
            FormX = 0;
            FormY = 0;
            ModeForm = 37;
            AddEvent(9, 1, 0);
        }

        /// <summary>Announcements of the school (event 12).</summary>
        private static void CallOsirase(int t, int t2)
        {
            if (t == 0 || t == 1)
            {
                // t 0: grade t2 may hold one more class; t 1: grade t2 gets its classrooms
                AddKaiwa(LT("<0>年生の教室を|<1>つまで建てられるようになりました!!/生徒が増えたら教室を増やしてあげましょう。", (t2 + 1) + "\t" + SchoolClassMax[t2 < 3 ? t2 : 0]), 0);
            }
            else if (t == 4 && t2 >= 0 && t2 < KadaiMax)
            {
                KadaiEnabled[t2] = 2;
                SoundPlay(1, 6);
                AddMessage(0, 0, LT("新しい課題『<0>』", KadaiName[t2][0]));
                AddKaiwa(LT("新しい課題『<0>』に挑戦できるようになりました!!/課題に成功すると毎月の授業料が上がります。", KadaiName[t2][0]), 0);
            }
            else if (t == 5)
            {
                for (int s = 0; s < SenmonMax; s++)
                {
                    if (SenmonPoint[s] == 4 || SenmonPoint[s] == 5)
                    {
                        SenmonEnabled[s] = 1;
                    }
                }
                AddKaiwa(LT("人気ｽﾎﾟｯﾄ辞典に新しいｽﾎﾟｯﾄが載りました!!/決まった施設を近くに集めて建てると人気ｽﾎﾟｯﾄになります。"), 0);
            }
            else if (t == 6)
            {
                AddKaiwa(LT("早いもので今年度が最後の年になりました。/来年の春には一区切りです。悔いのないように学園を育てましょう!!"), 0);
            }
        }

        /// <summary>What students and teachers come to say (event 13; t2 is the person).</summary>
        private static void CallHumanEvent(int t, int t2)
        {
            if (t == 6)
            {
                // 隠れた教員が見つかった (t2 は住民の番号)
                if (t2 >= 0 && t2 < ZyuminMax && ZyuminEnabled[t2] == 1)
                {
                    ZyuminEnabled[t2] = 2;
                    SoundPlay(1, 6);
                    AddMessage(0, 0, LT("<0>が採用できるように", ZyuminName[t2]));
                    AddKaiwa(LT("学園の評判を聞いて、<0>が教員として働きたいそうです!!/教員の採用から声をかけてみましょう。", ZyuminName[t2]), 0);
                }
                return;
            }
            if (t2 < 0 || t2 >= HumanMax || HumanEnabled[t2] == 0)
            {
                return;
            }
            if (t == 0)
            {
                HumanTalk(t2, LT("あの…わたしの教室がありません…/<0>の教室を建ててもらえませんか?", JClass(HumanClass[t2] / 10 * 10)));
            }
            else if (t == 1 && HumanDream[t2] >= 0)
            {
                HumanTalk(t2, LT("わたし、将来は<0>になりたいです!!|そのためにもっと勉強します。", DreamName[HumanDream[t2]]));
                if (HelpTalk[10] == 0)
                {
                    HelpTalk[10] = 1;
                    KaiwaNextAction = 10;
                }
            }
            else if (t == 2)
            {
                HumanTalk(t2, LT("<0>まで行く道がありません…|通路でつないでください。", JClass(HumanClass[t2])));
            }
            else if (t == 3)
            {
                HumanTalk(t2, LT("職員室がいっぱいで、わたしの席がありません…|職員室を増やしてください。"));
            }
            else if (t == 4)
            {
                HumanTalk(t2, LT("<0>まで行く道がありません…|通路でつないでください。", KentikuName[BillKentiku[HumanHome[t2] >= 0 ? HumanHome[t2] : 0]]));
            }
            else if (t == 5)
            {
                HumanTalk(t2, LT("今月は先生があまり教室に来てくれませんでした…/教員が足りないのかもしれません。"));
            }
            else if (t == 7)
            {
                EventCall[58] = 0;
                HumanTalk(t2, LT("研究ポイントがたまってきましたね。/わたしの指導力を上げてもらえれば、生徒たちをもっと伸ばしてみせます!!"));
            }
        }

        /// <summary>How-to-play talks of the secretary, each shown once (event 6, HelpTalk).</summary>
        private static void CallHelpTalk(int t, int t2)
        {
            string s = null;
            if (t == 1)
            {
                s = LT("下校の時間になりました。/月の終わりには授業料が入り、施設の維持費と教員のお給料が出ていきます。/月末の報告で学園の収支を確かめましょう。");
            }
            else if (t == 2)
            {
                s = LT("施設は生徒がたくさん使うとレベルアップして、研究ポイントが増えるようになります。");
            }
            else if (t == 4)
            {
                s = LT("生徒から炎のようなオーラが出ていますね!!/オーラが出ている生徒は、施設で普段より大きく成長します。");
            }
            else if (t == 8)
            {
                s = LT("今月は定期試験があります。|生徒たちは試験勉強中です。/試験の結果は学園の全国順位になります。");
            }
            if (s != null)
            {
                AddKaiwa(s, 0);
            }
        }

        /// <summary>The school newspaper (event 7, mode 35): article t, about person or career t2.</summary>
        private static void CallNews(int t, int t2)
        {
            string name = t2 >= 0 && t2 < HumanMax && HumanEnabled[t2] > 0 ? ZyuminName[HumanZyumin[t2]] : SchoolName;
            string title;
            string text;
            if (t >= 20 && t < 20 + SenmonMax)
            {
                title = LT("人気ｽﾎﾟｯﾄ誕生");
                text = LT("学園に人気ｽﾎﾟｯﾄ『<0>』が誕生しました。生徒たちのお気に入りの場所になりそうです。", SenmonName[t - 20]);
            }
            else if (t >= 10 && t <= 14)
            {
                title = LT("成績優秀者");
                text = LT("試験で<0>が校内トップの成績をおさめました。みんなの目標です。", name);
            }
            else if ((t == 49 || t == 50) && t2 >= 0 && t2 < DreamMax)
            {
                title = LT("卒業生の活躍");
                text = LT("<0>になった卒業生が大活躍しているそうです。後輩たちも続きたいですね。", DreamName[t2]);
            }
            else if (t == 0)
            {
                title = LT("新学期");
                text = LT("<0>の新しい一年が始まりました。生徒たちも新しいクラスに慣れてきたようです。", SchoolName);
            }
            else if (t == 1)
            {
                title = LT("教室不足");
                text = LT("教室に入れない生徒がいます。新しい教室の建設が待たれます。");
            }
            else if (t == 2)
            {
                title = LT("転校生");
                text = LT("転校生の<0>が学園にやってきました。早くもクラスの人気者です。", name);
            }
            else if (t == 40 || t == 41)
            {
                title = LT("生徒数アップ");
                text = LT("生徒数が<0>人になりました。最近入学した<1>も元気に通っています。", SchoolHumanMax[0] + "\t" + name);
            }
            else if (t == 42)
            {
                title = LT("行事大成功");
                text = LT("学園の行事が大成功でした。町でも評判になっています。");
            }
            else if (t == 6)
            {
                title = LT("うわさ");
                text = LT("<0>には気になる人がいるといううわさです。", name);
            }
            else if (t == 9 || t == 10 || t == 59)
            {
                title = LT("教員募集");
                text = LT("教室の数にくらべて教員が足りないようです。新しい教員の採用が望まれます。");
            }
            else
            {
                title = LT("学園だより");
                text = LT("<0>の生徒たちは今日も元気に学園生活を送っています。", SchoolName);
            }
            NewsTitle = title;
            AddKaiwa(text, 0, 0, 13, 6);
            NewsMode = 1;
            NewsNextMode = 0;
            KaiwaPage = 0;
            ModeForm = 35;
        }

        /// <summary>
        /// The stray dog (event 8): TMode 0 lets one in at the gate (a person of kind 2) and
        /// shows it walking in (mode 27, page 2); TMode 1, when it reached a place, shows how a
        /// student there fared with it (EventSuccess) and the dog leaves.
        /// </summary>
        private static void CallNoraInu(int TMode)
        {
            int dog = -1;
            for (int h = 0; h < HumanMax; h++)
            {
                if (HumanEnabled[h] > 0 && HumanSyurui[h] == 2)
                {
                    dog = h;
                }
            }
            if (TMode == 0)
            {
                if (dog >= 0 || AddHuman(-1, 2, -1, -1) < 0)
                {
                    return;
                }
                EventAnimaIndex = HumanIndex;
                AddKaiwa(LT("大変です!!|ノラ犬が学園に|入ってきました!!"), 0, 0, 14, 3);
                FormX = 0;
            }
            else
            {
                int h = RndmHuman(0, -1);
                if (dog < 0 || h < 0)
                {
                    return;
                }
                EventTargetHuman = h;
                // 行動力が高い生徒ほどうまく追い払える
                EventSuccess = ZyuminSeikakuLevel[HumanZyumin[h]][0] * 20 > Rndm(100) ? 1 : 0;
                DelHuman(dog);
                AddKaiwa(EventSuccess == 1 ? LT("<0>がノラ犬を|追い払いました!!", ZyuminName[HumanZyumin[h]]) : LT("<0>がノラ犬に|かまれてしまいました…", ZyuminName[HumanZyumin[h]]), 0, 0, 14, 3);
                FormX = 1;
            }
            SoundPlay(1, 2);
            FormPageNow = 2;
            EventTime = 0;
            EventAnimeMode = 0;
            FormUnload = 0;
            ModeForm = 27;
        }

        /// <summary>A random student (TSyurui 0) or teacher (1) on the school's roll, or -1.</summary>
        private static int RndmHuman(int TSyurui, int TNot)
        {
            TListMax = 0;
            for (int h = 0; h < HumanMax; h++)
            {
                if (HumanEnabled[h] > 0 && HumanSyurui[h] == TSyurui && h != TNot && HumanSisterDay[h] == 0)
                {
                    TList[TListMax++] = h;
                }
            }
            return TListMax > 0 ? TList[Rndm(TListMax)] : -1;
        }

        /// <summary>A talk window in which person THuman speaks.</summary>
        private static void HumanTalk(int THuman, string TText)
        {
            string name = ZyuminName[HumanZyumin[THuman]];
            if (HumanSyurui[THuman] == 0)
            {
                name = JClass(HumanClass[THuman]) + " " + name;
            }
            HumanIndex = THuman;
            AddKaiwa(TText, 0, 1, 14, 4, name, HumanFace[THuman], HumanBody(THuman));
        }

        /// <summary>
        /// The event picture (mode 25) with three lines a page; TAction is what follows it
        /// (EventActionMode).
        /// </summary>
        private static void EventPicture(string TText, int TGraphic, int TAction)
        {
            AddKaiwa(TText, 0, 0, 14, 3);
            EventGraphic = TGraphic;
            EventGChange(4, TGraphic);
            EventModoriForm = 0;
            EventActionMode = TAction;
            ModeForm = 25;
        }
    }
}
