namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// A month has begun (event 1, queued at the month's first week). In the second month of
        /// the first and second terms the secretary proposes the term's school event, when it has
        /// one (the ones KaiwaNextAction 7 lists in mode 45: ZyugyoSyurui 1 + GakuenSeason, within
        /// the star rank), none is in preparation and there are students to chair it. The event
        /// is held at the end of the month its chair is chosen in.
        /// </summary>
        internal void CallGyouziKaisai()
        {
            if (GakuenSeason >= 2 || TimeDay % 48 / 4 != GyouziDay[GyouziPointIndex[4 + GakuenSeason]] / 4 + 1
                || ZyugyoZikkoIndex >= 0 || SchoolHumanMax[0] == 0)
            {
                return;
            }
            for (int i = 0; i < ZyugyoMax; i++)
            {
                if (ZyugyoEnabled[i] == 2 && ZyugyoSyurui[i] == 1 + GakuenSeason && ZyugyoRank[i] <= SchoolStar)
                {
                    AddKaiwa(LT("<0>も二か月目です。|学園の行事を開いて|盛り上げましょう!!/行事を選んだら、|準備をまとめる|実行委員長を選びます。", LT(GakkiName[GakuenSeason])), 0);
                    KaiwaNextAction = 7;
                    return;
                }
            }
        }

        /// <summary>
        /// Works out the clear points that mode 48 shows at the ending: for each line the count
        /// (ClearMax) and its points (ClearPoint), and their sum (ClearPointTotal, which mode 48
        /// keeps as the high score and in MapFieldClear, a short). Page 1: final funds (a point
        /// per 100,000 yen), the sum of the assignment levels, the applicants, the classrooms
        /// and facilities found (buildable) and the careers found; page 2: graduates earning 5
        /// and 10 million a year or more, the last exam's average total and the popular spots.
        /// </summary>
        internal static void CallClearPoint()
        {
            for (int i = 0; i < ClearMax.Length; i++)
            {
                ClearMax[i] = 0;
            }
            for (int i = 0; i < KadaiMax; i++)
            {
                if (KadaiEnabled[i] >= 2)
                {
                    ClearMax[1] += KadaiLevelNow[i];
                }
            }
            for (int i = 0; i < 8; i++)
            {
                ClearMax[2] += SchoolNinki[i % 4][i / 4];
            }
            for (int i = 0; i < KentikuMax; i++)
            {
                if (KentikuEnabled[i] >= 3 && KentikuMode[i] >= 1 && KentikuMode[i] <= 3)
                {
                    ClearMax[3]++;
                }
            }
            for (int i = 0; i < DreamMax; i++)
            {
                if (DreamPoint[i] != 0 && DreamEnabled[i] >= 2 && DreamSyurui[i] <= 1)
                {
                    ClearMax[4]++;
                }
                if (DreamNenpo[i] >= 500)
                {
                    ClearMax[5] += DreamOB[i];
                }
                if (DreamNenpo[i] >= 1000)
                {
                    ClearMax[6] += DreamOB[i];
                }
            }
            ClearMax[7] = SchoolSeiseki[0];
            for (int i = 0; i < SenmonMax; i++)
            {
                if (SenmonPointList[i] > 0)
                {
                    ClearMax[8]++;
                }
            }
            ClearPoint[0] = Shikin > 0 ? (int)(Shikin / 100000) : 0;
            ClearPoint[1] = ClearMax[1] * 50;
            ClearPoint[2] = ClearMax[2] / 10;
            ClearPoint[3] = ClearMax[3] * 30;
            ClearPoint[4] = ClearMax[4] * 30;
            ClearPoint[5] = ClearMax[5] * 20;
            ClearPoint[6] = ClearMax[6] * 40;
            ClearPoint[7] = ClearMax[7] * 2;
            ClearPoint[8] = ClearMax[8] * 100;
            ClearPointTotal = 0;
            for (int i = 0; i < ClearPoint.Length; i++)
            {
                ClearPointTotal += ClearPoint[i];
            }
        }
    }
}
