using System;
using System.Linq;
using bririlin.unity.ui;
using form;
using main;
using surface;
using Xunit;

// Building from the map, facility info and level up, research, on the first site (school
// gate at tile 11,23; the start view shows the classroom's tile at 49,151, the library's at 109,80).
public class BuildTest : School
{
    public BuildTest()
    {
        TapFrames = 5;
        // the first talks, until the map is bare
        RunUntil(() => GameForm.EventCall[12] == 1 && GameForm.ModeForm == 0 && GameForm.EventMode.All(m => m == 0), 3000);
    }

    private void Key(int code)
    {
        Canvas.GetInstance().KeyClick(1 << code);
        Frames(2);
    }

    private static string Messages()
    {
        return string.Join("\n", GameForm.MessageText.Where((t, i) => GameForm.MessageTime[i] > 0));
    }

    // menu, 建築, the 施設 tab (the library first), 説明: the library's details (mode 47)
    private void ToTheLibrarysDetails()
    {
        Tap(180, 250);
        Choose(40, 40, () => GameForm.ModeForm == 1);
        Tap(122, 36);
        Key(21);
        Assert.Equal(47, GameForm.ModeForm);
    }

    // The build cursor of facility kind `point` put on tile (x, y) and the select key given, as
    // a tap on the cursor gives it, then back to the map; the messages and the talk it gives.
    private string BuildKey(int point, int x, int y)
    {
        for (int i = 0; i < GameForm.MessageTime.Length; i++)
        {
            GameForm.MessageTime[i] = 0;
        }
        GameForm.PointerMode = 1;
        GameForm.PointerIndex = point;
        GameForm.KentikuStep = 0;
        GameForm.PointerX = x * 30 - y * 30 + 30;
        GameForm.PointerY = x * 15 + y * 15 + 15 - GameForm.MapTakasa[x][y] / 20 * 15;
        Frames(1);
        Key(20);
        string said = Messages() + (GameForm.ModeForm == 14 ? string.Concat(GameForm.KaiwaLine) : "");
        RunUntil(() => GameForm.ModeForm == 0, 300);
        if (GameForm.PointerMode == 1)
        {
            Key(22);
        }
        return said;
    }

    // From the program's start: the classroom is torn down and built again where it stood,
    // and a road is laid by dragging from the cursor and tapping its end.
    [Fact]
    public void AClassroomIsRebuiltAndARoadLaidByTaps()
    {
        string[] build =
        {
            "wait 20",
            // menu, 建築, 撤去 (chosen, then taken), the classroom, the cursor on it
            "tap 180 250", "wait 10", "tap 40 40", "wait 10", "tap 150 80", "wait 5", "tap 150 80",
            "wait 10", "tap 49 151", "wait 15", "tap 120 120", "wait 5", "screen",
            // back to the map, then 1年教室 from the menu: its hint, and the cursor where it stood
            "tap 180 250", "wait 5", "tap 180 250", "wait 10", "tap 40 40", "wait 10", "tap 150 130",
            "wait 5", "tap 150 130", "wait 10", "tap 120 120", "wait 10", "tap 120 120", "wait 10",
            "screen", "tap 120 120", "wait 10", "screen",
            // 通路 and its hint; the cursor two tiles to the left, dragged two more, its end tapped
            "tap 180 250", "wait 10", "tap 40 40", "wait 10", "tap 80 80", "wait 10", "tap 120 120",
            "wait 10", "tap 120 120", "wait 10", "tap 60 90", "wait 15", "drag 120 120 60 90", "wait 5",
            "screen", "tap 60 90", "wait 10", "screen",
        };
        string output = Play.Run(Play.NewDataFolder(), NewGameTest.NewGame.Concat(NewGameTest.Talks).Concat(build).ToArray());
        string[] screens = output.Split("== screen").Skip(1).ToArray();
        Assert.Contains("\"1年教室を破壊しました\"", screens[0]);
        Assert.Contains("\"995,000円\"", screens[0]);
        Assert.Contains("\"計 30,000円\"", screens[1]);
        Assert.Contains("\"965,000円\"", screens[2]);
        Assert.Contains("\"費用 600円\"", screens[3]);
        Assert.Contains("\"964,400円\"", screens[4]);
    }

    // The build key on a tile that holds a building, with short funds, and past the kind's count:
    // each is refused with the code's message, and nothing is built or charged.
    [Fact]
    public void PlacementIsRefusedOnAnOccupiedTileWithShortFundsAndPastTheCount()
    {
        int bills = GameForm.BillEnabled.Count(b => b > 0);
        long money = GameForm.Shikin;
        Assert.Contains("下に障害物があります", BuildKey(11, 7, 14));
        GameForm.Shikin = 1000;
        Assert.Contains("資金が足りません", BuildKey(11, 6, 14));
        GameForm.Shikin = money;
        Assert.Equal(bills, GameForm.BillEnabled.Count(b => b > 0));
        // this site allows a second field, for its cost, and no third
        BuildKey(10, 6, 14);
        money -= GameForm.KentikuHiyou[GameForm.KentikuPointIndex[10]];
        Assert.Equal(money, GameForm.Shikin);
        Assert.Contains("この施設の最大数に達しています", BuildKey(10, 6, 16));
        Assert.Equal(money, GameForm.Shikin);
        Assert.Equal(bills + 1, GameForm.BillEnabled.Count(b => b > 0));
    }

    // The facility list's upkeep page adds up what the month's end charges, a second shop
    // counted twice.
    [Fact]
    public void TheFacilityListsUpkeepTotalIsWhatTheMonthsEndCharges()
    {
        BuildKey(24, 6, 14);
        Assert.Equal(2, GameForm.KaishaPListMax[24]);
        // menu, 一覧, 施設一覧, the pages to the upkeep
        Tap(180, 250);
        Choose(40, 118, () => GameForm.ModeForm == 8);
        Choose(120, 166, () => GameForm.ModeForm == 12);
        for (int i = 0; i < 5 && !Screen().Contains("維持費合計"); i++)
        {
            Key(18);
        }
        int upkeep = Enumerable.Range(0, GameForm.BillMax).Where(b => GameForm.BillEnabled[b] == 1).Sum(b => GameForm.KentikuIzihi[GameForm.BillKentiku[b]]);
        Assert.Contains("\n" + MyFormBase.YEN(upkeep) + "\n", Screen());
    }

    // Tearing down the staff room warns that teachers cannot come; the gate is never torn down.
    [Fact]
    public void TheStaffRoomIsTornDownWithAWarningAndTheGateNotAtAll()
    {
        string said = BuildKey(2, 12, 17);
        Assert.Contains("職員室を破壊しました", said);
        Assert.Contains("新しい職員室を建てるまで教員が登校できず", said);
        Assert.Equal(0, GameForm.MapIndex[12][17]);
        Assert.Contains("正門は破壊できません", BuildKey(2, 11, 23));
        Assert.Equal(3, GameForm.MapIndex[11][23]);
    }

    // A tap on the library opens its info (mode 11); when its visitors reach the level's
    // count it levels up (mode 46), and its details from the build menu (47) show the new level.
    [Fact]
    public void TheLibraryLevelsUpWhenItsVisitorsReachTheCount()
    {
        // levels are kept from game to game (system data), so the library may start above 1
        int library = GameForm.KentikuPointIndex[5], level = GameForm.KentikuLevel[library];
        Tap(109, 80);
        Assert.Contains("第1 図書室 Lv." + level, Screen());
        Key(22);
        GameForm.KentikuRaikyaku[library] = GameForm.KentikuLvUpRaikyaku[library][level - 1] - 1;
        RunUntil(() => GameForm.ModeForm == 46 && GameForm.KentikuIndex == library, 100000);
        Frames(30);
        Assert.Contains("図書室が Lv." + (level + 1) + "になりました", Screen());
        Key(20);
        ToTheMap();
        ToTheLibrarysDetails();
        Assert.Contains("図書室 Lv." + (level + 1), Screen());
    }

    // The description asked from a kind's details in the build menu (47) tells that kind's
    // research, not that of the building last chosen (after a new game, a bench with none).
    [Fact]
    public void TheBuildMenusDescriptionTellsTheResearchOfTheKindDescribed()
    {
        ToTheLibrarysDetails();
        // its description
        Key(21);
        Assert.Contains("教員が勉学の研究ﾎﾟｲﾝﾄを発見する場合があります。", string.Concat(GameForm.KaiwaLine));
    }

    // The kitchen is researched from the menu with the research points; after its 1600 frames
    // it becomes buildable, and closing the news makes the next research cost a tenth more.
    [Fact]
    public void AResearchSpendsItsPointsAndMakesTheFacilityBuildable()
    {
        int kitchen = GameForm.KentikuPointIndex[45], science = GameForm.KentikuPointIndex[42];
        GameForm.KenkyuPoint[0] = GameForm.KenkyuPoint[1] = GameForm.KenkyuPoint[2] = 20;
        GameForm.SchoolKenMax = 0; // no research done yet (only the way back to the title clears it)
        // menu, 運営, 施設研究, the second row, はい
        Tap(180, 250);
        Choose(40, 66, () => GameForm.ModeForm == 19);
        Choose(120, 92, () => GameForm.ModeForm == 31);
        Choose(120, 129, () => GameForm.ModeForm == 32);
        Tap(84, 217);
        Assert.Contains("『調理室』の研究を開始", Messages());
        Assert.Equal(new[] { 15, 15, 15 }, GameForm.KenkyuPoint.Take(3));
        Assert.Equal(2, GameForm.KentikuEnabled[kitchen]);
        RunUntil(() => GameForm.ModeForm == 32, 5000);
        Frames(2);
        Assert.Contains("建設可能になりました", Screen());
        Assert.Equal(3, GameForm.KentikuEnabled[kitchen]);
        Assert.Equal(10, GameForm.KenkyuCost(science, 0));
        Key(20);
        Assert.Equal(11, GameForm.KenkyuCost(science, 0));
    }
}
