using System;
using System.Linq;
using bririlin.unity.ui;
using form;
using main;
using surface;
using Xunit;

// Assignments and school events, school information, how to play: each from a new
// school on the map, by taps as the host gives them (GameView.Touch, one frame down, one up).
public class ActivitiesTest : School
{
    // The map's menu (right soft key) and its item: 0 建築, 1 運営, 2 校内, 3 一覧, 4 ﾏｯﾌﾟ, 5 ｼｽﾃﾑ.
    private void OpenMenu(int item, int mode)
    {
        Tap(180, 250);
        Choose(40, 40 + 26 * item, () => GameForm.ModeForm == mode);
    }

    [Fact]
    public void HowToPlaysArrowsTurnTheHelpPages()
    {
        OpenMenu(5, 6);
        Choose(120, 170, () => GameForm.ModeForm == 7);
        Assert.Contains("遊び方はここをタッチ!!", Screen());
        Tap(190, 58);
        Tap(190, 58);
        Assert.Contains("▼生徒のパラメータ 1", Screen());
        Tap(60, 58);
        Assert.Contains("▼ゲームの流れ", Screen());
        Assert.Contains("挑戦します。人気学校にな", Screen());
        Tap(60, 58);
        Tap(60, 58);
        Assert.Contains("▼その他", Screen());
        Canvas.GetInstance().KeyClick(bririlin.gtd.Canvas.KEY_RIGHT);
        Frames(3);
        Assert.Contains("遊び方はここをタッチ!!", Screen());
        Tap(180, 250);
        Assert.Equal(0, GameForm.ModeForm);
    }

    [Fact]
    public void AnAssignmentChallengedFromTheMenuRaisesItsLevelAndTheTuition()
    {
        OpenMenu(1, 19);
        Choose(120, 66, () => GameForm.ModeForm != 19);
        Read(14);
        Assert.Contains("設置されている学科", Screen());
        int k = GameForm.List[0], students = GameForm.SchoolHumanMax[0];
        int level = GameForm.KadaiLevelNow[k], tuition = GameForm.SchoolGessya();
        long money = GameForm.Shikin;
        Choose(120, 112, () => GameForm.ModeForm != 39);
        Read(14);
        int cost = GameForm.KadaiUpGessya[k][0] * (100 + (level - 1) * 50) / 100;
        Assert.Contains(MyFormBase.YEN(cost) + "で挑戦", Screen());
        Choose(156, 187, () => GameForm.ModeForm == 34);
        Assert.Equal(money - cost, GameForm.Shikin);
        RunUntil(() => GameForm.FormUnload == 1, 1000);
        Tap(120, 120);
        // the first challenge always succeeds: the level rises and with it every student's tuition
        Assert.Contains("成功しました!!", Screen());
        Assert.Equal(level + 1, GameForm.KadaiLevelNow[k]);
        Assert.Equal(tuition + GameForm.KadaiUpGessya[k][level + 1], GameForm.SchoolGessya());
        Read(25);
        Read(14);
        Assert.Contains("毎月の合計授業料が " + MyFormBase.YEN(GameForm.KadaiUpGessya[k][level + 1] * students) + "ｱｯﾌﾟ!!", Screen());
        OpenMenu(1, 19);
        Choose(120, 66, () => GameForm.ModeForm == 39);
        Assert.Contains(MyFormBase.YEN(GameForm.SchoolGessya()), Screen());
    }

    [Fact]
    public void ASchoolEventIsChosenHeldAndRaisesTheApplicants()
    {
        // the secretary proposes the term's event in its second month
        RunUntil(() => GameForm.ModeForm == 14 && GameForm.KaiwaNextAction == 7, 10000);
        Read(14);
        Assert.Equal(45, GameForm.ModeForm);
        int e = GameForm.List[0];
        Assert.Contains(GameForm.ZyugyoName[e], Screen());
        long money = GameForm.Shikin;
        Choose(120, 112, () => GameForm.ModeForm != 45);
        Read(14);
        Assert.Contains("委員長に選出", Screen());
        ToAStudentAtSchool();
        Choose(156, 187, () => GameForm.ModeForm != 10);
        Assert.Equal(money - GameForm.ZyugyoHiyou[e], GameForm.Shikin);
        Assert.Equal(e, GameForm.ZyugyoZikkoIndex);
        Read(14);
        // held at the month's end: the scene, the chair's talk, then the applicants' change
        RunUntil(() => GameForm.ModeForm == 14 && GameForm.KaiwaNextAction == 8, 5000);
        Read(14);
        Assert.Equal(34, GameForm.ModeForm);
        RunUntil(() => GameForm.FormUnload == 1, 2000);
        Tap(120, 120);
        Read(14);
        Read(25);
        Assert.Equal(26, GameForm.ModeForm);
        Assert.Equal(1, GameForm.ZyugyoKaisai[e]);
        Assert.Equal(-1, GameForm.ZyugyoZikkoIndex);
        // 体育祭 (point 40): CallNinkiUp(6, 6, 120, 120, 3, 3, 120, 120, 3, 3, 120, 120, 0, 0, 120, 120)
        Assert.Equal(new[] { 6, 6, 3, 3, 3, 3, 0, 0 }, GameForm.NinkiHenka.SelectMany(r => r).ToArray());
        RunUntil(() => GameForm.FormUnload == 1, 200);
        Tap(120, 120);
        Assert.Equal(new short[] { 6, 6, 3, 3, 3, 3, 0, 0 }, GameForm.SchoolNinki.SelectMany(r => r).ToArray());
        Assert.Equal(0, GameForm.ModeForm);
    }

    [Fact]
    public void SchoolInfoBudgetAndRecordShowTheRunningGamesValues()
    {
        long money = GameForm.Shikin;
        int net = GameForm.SyusiList.Sum(k => k[0][0] - k[1][0]);
        OpenMenu(2, 17);
        Choose(120, 92, () => GameForm.ModeForm == 13);
        string info = Screen();
        Assert.Contains("学校情報 1/3", info);
        Assert.Contains("毎月の授業料 " + GameForm.SchoolHumanMax[0] + "人 ×", info);
        Assert.Contains(MyFormBase.YEN(GameForm.SchoolGessya()), info);
        Tap(214, 74);
        Assert.Contains("入学希望者", Screen());
        Tap(214, 74);
        Assert.Contains("学校情報 3/3", Screen());
        Tap(180, 250);

        // after the month's end (upkeep, wages, tuition) the year's budget holds every yen moved
        RunUntil(() => GameForm.EventMonthCall[2] == 1 && GameForm.ModeForm == 0, 5000);
        int income = GameForm.SyusiList.Sum(k => k[0][0]), costs = GameForm.SyusiList.Sum(k => k[1][0]);
        Assert.Equal(money + income - costs - net, GameForm.Shikin);
        OpenMenu(2, 17);
        Choose(120, 118, () => GameForm.ModeForm == 23);
        Assert.Contains("運営予算(週間) 1/3", Screen());
        Tap(214, 69);
        Tap(214, 69);
        string budget = Screen();
        Assert.Contains("運営予算(年間) 3/3", budget);
        Assert.Contains(MyFormBase.YEN("万", income / 10000), budget);
        Assert.Contains(MyFormBase.YEN("万", costs / 10000), budget);
        Tap(180, 250);

        // the first exam's results end in the 5-year record
        RunUntil(() => GameForm.ModeForm == 41, 20000);
        Frames(2);
        string record = Screen();
        Assert.Contains("過去 5年の成績推移", record);
        Assert.Contains(GameForm.SchoolSeiseki[0] + "点", record);
        Assert.Contains(GameForm.SchoolRank[0] + "位", record);
    }

    [Fact]
    public void TheEndingTalliesTheClearPointsAndKeepsThemAsTheHighScore()
    {
        GameForm.AddEvent(15, 0, 0);
        RunUntil(() => GameForm.ModeForm == 14, 100);
        Read(14);
        Assert.Equal(48, GameForm.ModeForm);
        RunUntil(() => GameForm.FormUnload == 1, 100);
        string first = Screen();
        Assert.Contains("最終資金 " + MyFormBase.YEN(GameForm.Shikin), first);
        Assert.Contains(" " + GameForm.Shikin / 100000 + "P", first);
        Choose(189, 217, () => GameForm.FormX == 1);
        RunUntil(() => GameForm.FormUnload == 1, 100);
        // the total on page two is the sum of both pages' point rows (" 1,234P")
        string second = Screen();
        int points = (first + "\n" + second).Split('\n').Where(l => l.StartsWith(" ") && l.EndsWith("P")).Sum(l => int.Parse(l.TrimEnd('P').Replace(",", "")));
        Assert.Contains(MyFormBase.YEN(points) + "P", second);
        Choose(174, 217, () => GameForm.ModeForm == 14);
        Assert.Equal(GameForm.ClearPointTotal, GameForm.KirokuSuzi[0]);
        Assert.Contains("おめでとうございます!!", Screen());
    }
}
