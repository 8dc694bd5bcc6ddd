namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// One frame of human THuman inside its building HumanBill (HumanMode 2). HumanMove calls
        /// it before it counts HumanTime up, so HumanTime is 0 on the first frame of a stay
        /// (arriving sets it to 0 and every stay ends with it at 0); HumanMove itself ends the
        /// stay after KentikuActionMax frames and runs the lessons of the classrooms.
        /// Every frame HumanUndoTime, which HumanMove clears each frame, follows HumanTime: it
        /// bobs the icon the map draws over people in some facilities.
        /// On the first frame of a stay:
        /// - the price set on the way to a selling facility (HumanTanka) is paid to the school
        ///   (the budget's "other" row 6), shown as a money balloon on the building, and cleared;
        /// - a visit to a growing facility (points 10, 35-39) sets HumanDayAction[][1], so none
        ///   of them is chosen again that day;
        /// - in a facility that is neither a classroom, a gate nor a growing facility, what its
        ///   description (CallKentikuSetumei) tells: a teacher finds the research points of one
        ///   kind drawn at random when the facility gives that kind (SubKentikuKenkyu, research
        ///   balloon, as meets give them); a student's personality of one kind drawn at random
        ///   moves by CallSeikakuPower(SubKentikuSeikaku), kept within 0..CallSeikakuMax (the
        ///   personality balloon, whose end raises the level at the maximum), the student gets
        ///   the aura with CallBillFirePer percent, and may find a new career (SerchNewDream) and
        ///   facilities that can be researched (SerchNewKentiku), both of which read the building
        ///   under the human.
        /// </summary>
        internal void HumanAction(int THuman)
        {
            int bill = HumanBill[THuman];
            int kind = BillKentiku[bill];
            HumanUndoTime[THuman] = HumanTime[THuman] + 1;
            if (HumanTime[THuman] != 0)
            {
                return;
            }
            if (HumanTanka[THuman] > 0)
            {
                Calcu(HumanTanka[THuman], 6);
                CallFuki(4, 0, HumanTanka[THuman], 36, BillObjec[bill]);
                HumanTanka[THuman] = 0;
            }
            if (KentikuPoint[kind] == 10 || (KentikuPoint[kind] >= 35 && KentikuPoint[kind] <= 39))
            {
                HumanDayAction[THuman][1] = 1;
            }
            if (KentikuMode[kind] == 1 || KentikuMode[kind] == 6 || KentikuSeichoMax[kind][0] > 0)
            {
                return;
            }
            if (HumanSyurui[THuman] == 1)
            {
                int k = Rndm(3);
                int point = SubKentikuKenkyu(0, bill, k);
                if (point > 0)
                {
                    KenkyuPoint[k] += point;
                    CallFuki(2, k, point, 36, HumanObjec[THuman]);
                }
            }
            else if (HumanSyurui[THuman] == 0)
            {
                int z = HumanZyumin[THuman];
                int k = Rndm(4);
                int power = CallSeikakuPower(SubKentikuSeikaku(0, bill, k));
                if (power != 0)
                {
                    int now = ZyuminSeikakuNow[z][k] + power;
                    if (now > CallSeikakuMax(z, k))
                    {
                        now = CallSeikakuMax(z, k);
                    }
                    if (now < 0)
                    {
                        now = 0;
                    }
                    ZyuminSeikakuNow[z][k] = (short)now;
                    CallFuki(1, k, power, 36, HumanObjec[THuman]);
                }
                if (HumanFireNow[THuman] == 0 && Rndm(100) < CallBillFirePer(0, bill))
                {
                    CallHumanFireOn(THuman, 10, 0);
                }
                SerchNewDream(THuman);
                SerchNewKentiku(THuman);
            }
        }

        /// <summary>
        /// Searches the shortest road route for human THuman from map cell (TSX, TSY) to (TGX,
        /// TGY): its length in steps, or -1 when there is none (BillGoBack keeps -1 as "no way
        /// back", which also asks for a new search). A cell of a building (MapIndex 3) stands for
        /// every tile of that building. Between start and goal the route steps to the four side
        /// neighbours over road tiles (MapIndex 1) only, so buildings that touch with no road
        /// between them have no route; heights are not looked at. A start inside the goal has
        /// length 0. A route of more cells than the 127 walk points is none. TMode 1 also sets the
        /// route as the human's walk points: the centre (cell * 600 + 300) of each cell from the
        /// start tile to the goal tile in HumanPX/HumanPY, at least two (HumanPMax - 2 is the last
        /// road tile, where walkers queue, and HumanPMax - 1 the goal tile, which HumanInBillPos
        /// moves to a spot inside), HumanPNow 0, and in HumanNarabuDirec the side of the goal the
        /// route comes from (1 -y, 2 +x, 3 +y, 4 -x), along which queues line up. TMode 0 only
        /// measures, for THuman 0 as well. TSub is 0 at every call and not used.
        /// </summary>
        internal int SerchRoad(int THuman, int TSX, int TSY, int TGX, int TGY, int TMode, int TSub)
        {
            int w = MapMaxX;
            int h = MapMaxY;
            if (TSX < 0 || TSY < 0 || TSX >= w || TSY >= h || TGX < 0 || TGY < 0 || TGX >= w || TGY >= h)
            {
                return -1;
            }
            int startBill = MapIndex[TSX][TSY] == 3 ? MapData[TSX][TSY] : -1;
            int goalBill = MapIndex[TGX][TGY] == 3 ? MapData[TGX][TGY] : -1;
            // from: 0 not reached, else the cell reached from + 1 (a start cell points to itself)
            int[] from = new int[w * h];
            int[] queue = new int[w * h];
            int tail = 0;
            int goal = -1;
            for (int i = -1; i < 4 && goal < 0; i++)
            {
                int x = TSX, y = TSY;
                if (i >= 0)
                {
                    if (startBill < 0)
                    {
                        break;
                    }
                    x = BillPointX[startBill] - i % 2;
                    y = BillPointY[startBill] - i / 2;
                    if (x < 0 || y < 0 || MapIndex[x][y] != 3 || MapData[x][y] != startBill || from[y * w + x] != 0)
                    {
                        continue;
                    }
                }
                from[y * w + x] = y * w + x + 1;
                queue[tail++] = y * w + x;
                if (RoadGoal(x, y, TGX, TGY, goalBill))
                {
                    goal = y * w + x;
                }
            }
            for (int head = 0; head < tail && goal < 0; head++)
            {
                int c = queue[head];
                bool road = MapIndex[c % w][c / w] == 1;
                for (int d = 0; d < 4; d++)
                {
                    int x = c % w + RoadStepX[d], y = c / w + RoadStepY[d];
                    if (x < 0 || y < 0 || x >= w || y >= h || from[y * w + x] != 0)
                    {
                        continue;
                    }
                    bool isGoal = RoadGoal(x, y, TGX, TGY, goalBill);
                    if (MapIndex[x][y] == 1 || (road && isGoal))
                    {
                        from[y * w + x] = c + 1;
                        queue[tail++] = y * w + x;
                        if (isGoal)
                        {
                            goal = y * w + x;
                            break;
                        }
                    }
                }
            }
            if (goal < 0)
            {
                return -1;
            }
            int cells = 1;
            for (int c = goal; from[c] - 1 != c; c = from[c] - 1)
            {
                cells++;
            }
            if (cells > HumanPX[THuman].Length)
            {
                return -1;
            }
            if (TMode == 1)
            {
                int points = cells < 2 ? 2 : cells;
                int c = goal;
                for (int p = points - 1; p >= 0; p--)
                {
                    HumanPX[THuman][p] = c % w * 600 + 300;
                    HumanPY[THuman][p] = c / w * 600 + 300;
                    if (p < cells)
                    {
                        c = from[c] - 1;
                    }
                }
                HumanPMax[THuman] = (sbyte)points;
                HumanPNow[THuman] = 0;
                HumanNarabuDirec[THuman] = 0;
                int before = from[goal] - 1;
                for (int d = 0; d < 4; d++)
                {
                    if (before != goal && before == goal + RoadStepY[d] * w + RoadStepX[d])
                    {
                        HumanNarabuDirec[THuman] = (sbyte)(d + 1);
                    }
                }
            }
            return cells - 1;
        }

        // SerchRoad's steps, in the order of HumanNarabuDirec 1-4
        private static readonly int[] RoadStepX = { 0, 1, 0, -1 };
        private static readonly int[] RoadStepY = { -1, 0, 1, 0 };

        /// <summary>Whether cell (x, y) is SerchRoad's goal: the goal cell or a tile of its building.</summary>
        private static bool RoadGoal(int x, int y, int TGX, int TGY, int goalBill)
        {
            return (x == TGX && y == TGY) || (goalBill >= 0 && MapIndex[x][y] == 3 && MapData[x][y] == goalBill);
        }
    }
}
