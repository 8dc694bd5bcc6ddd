/*
 * The tests drive GameForm's static map and people tables directly, on a grid of 600-unit tiles
 * where MapIndex 1 is road and 3 is a building whose number sits in MapData. One test starts a new
 * school and steps HumanMove frame by frame, checking that person 0 only stands on road, the gate
 * or its home. The others lay out a small map by hand and inspect the route SerchRoad writes into
 * HumanPX and HumanPY. Because all of this state is static, each test calls SetupTables first.
 */
using form;
using Xunit;

// People walk along the roads between facilities (GameForm.HumanMove on SerchRoad's routes).
public class WalkTest
{
    [Fact]
    public void TheTeacherWalksFromTheGateAlongTheRoadsToTheStaffRoom()
    {
        GameForm.SetupTables();
        GameForm form = new GameForm();
        GameForm.StartNewSchool();
        for (int b = 0; b < GameForm.BillMax; b++)
        {
            GameForm.BillKouzi[b] = 0;	// built (MainProcess counts the building time down)
        }
        GameForm.GakuenTeacherMode = 1;
        int gate = GameForm.GakuenBillKoumon, home = GameForm.HumanHome[0];
        Assert.Equal(1, GameForm.HumanSyurui[0]);
        int startX = GameForm.HumanX[0], startY = GameForm.HumanY[0];

        // The loop stops when mode 2 is reached, which the test takes as arrival. The 1000-frame
        // cap keeps a stuck walk from looping forever.
        for (int frame = 0; frame < 1000 && GameForm.HumanMode[0] != 2; frame++)
        {
            form.HumanMove();
            int x = GameForm.HumanX[0] / 600, y = GameForm.HumanY[0] / 600;
            // Non-building tiles map to -1, so they can only pass the check as road.
            int bill = GameForm.MapIndex[x][y] == 3 ? GameForm.MapData[x][y] : -1;
            Assert.True(GameForm.MapIndex[x][y] == 1 || bill == gate || bill == home, "off the road at " + x + "," + y);
        }
        Assert.Equal(2, GameForm.HumanMode[0]);
        Assert.Equal(home, GameForm.HumanBill[0]);
        Assert.NotEqual((startX, startY), (GameForm.HumanX[0], GameForm.HumanY[0]));
    }

    // Buildings 0 at (2,2) and 1 at (7,2); the roads go round by row 5, the straight way is bare.
    static GameForm TwoBuildingsAndAWayRound()
    {
        GameForm.SetupTables();
        GameForm form = new GameForm();
        GameForm.MapMaxX = 10;
        GameForm.MapMaxY = 10;
        Building(0, 2, 2);
        Building(1, 7, 2);
        // Row 5 is road from x 2 to 7. Columns 2 and 7 join it at rows 3 and 4, so the direct
        // row-2 tiles between the buildings stay bare.
        for (int i = 2; i <= 7; i++)
        {
            GameForm.MapIndex[i][5] = 1;
        }
        for (int i = 3; i <= 4; i++)
        {
            GameForm.MapIndex[2][i] = 1;
            GameForm.MapIndex[7][i] = 1;
        }
        return form;
    }

    static void Building(int bill, int x, int y)
    {
        GameForm.MapIndex[x][y] = 3;
        GameForm.MapData[x][y] = (short)bill;
        GameForm.BillPointX[bill] = (sbyte)x;
        GameForm.BillPointY[bill] = (sbyte)y;
    }

    [Fact]
    public void TheRouteStepsOverRoadTilesOnlyFromBuildingToBuilding()
    {
        GameForm form = TwoBuildingsAndAWayRound();

        // From (2,2) down to (2,5) is 3 steps, across to (7,5) is 5, and up to (7,2) is 3, giving
        // 11 steps and the 12 points checked next.
        Assert.Equal(11, form.SerchRoad(5, 2, 2, 7, 2, 1, 0));
        int[] px = GameForm.HumanPX[5], py = GameForm.HumanPY[5];
        int n = GameForm.HumanPMax[5];
        Assert.Equal(12, n);
        // Points are tile centres, for example 2*600+300 = 1500.
        Assert.Equal((2 * 600 + 300, 2 * 600 + 300), (px[0], py[0]));
        Assert.Equal((7 * 600 + 300, 2 * 600 + 300), (px[n - 1], py[n - 1]));
        for (int p = 1; p < n; p++)
        {
            // Consecutive points are exactly one tile apart.
            Assert.Equal(600, System.Math.Abs(px[p] - px[p - 1]) + System.Math.Abs(py[p] - py[p - 1]));
            if (p < n - 1)
            {
                Assert.Equal(1, GameForm.MapIndex[px[p] / 600][py[p] / 600]);
            }
        }
        Assert.Equal(0, GameForm.HumanPNow[5]);
        Assert.Equal(3, GameForm.HumanNarabuDirec[5]);	// the last road tile lies on the +y side
    }

    [Fact]
    public void ThereIsNoRouteWithoutARoadBetween()
    {
        GameForm form = TwoBuildingsAndAWayRound();
        // Building 2 at (3,2) sits right beside building 0, which shows that adjacency alone gives
        // no route.
        Building(2, 3, 2);	// touches building 0, but no road leads to it
        Assert.True(form.SerchRoad(0, 2, 2, 3, 2, 0, 0) < 0);

        // With (4,5) cleared, row 5 no longer connects the two columns, and no other road does.
        GameForm.MapIndex[4][5] = 0;	// the way round is cut
        Assert.True(form.SerchRoad(0, 2, 2, 7, 2, 0, 0) < 0);
    }
}
