using System;
using System.Linq;
using bririlin.unity.ui;
using form;
using main;
using surface;
using Xunit;

// Teachers and students, from a new school on the first site, by taps as the host gives
// them (GameView.Touch, one frame down, one up); time runs on the game's own Update.
public class PeopleTest : School
{
    // Taps the building of facility kind `point` where the map shows it.
    private void TapBuilding(int point)
    {
        int b = Enumerable.Range(0, GameForm.BillMax).First(i => GameForm.BillEnabled[i] > 0 && GameForm.KentikuPoint[GameForm.BillKentiku[i]] == point);
        int x = GameForm.BillPointX[b], y = GameForm.BillPointY[b];
        int mapX = x * 30 - y * 30 + 30, mapY = x * 15 + y * 15 + 14 - GameForm.MapTakasa[x][y] / 20 * 15;
        Tap((mapX - GameForm.CameraX) * GameForm.scale_ / 100, (mapY - GameForm.CameraY) * GameForm.scale_ / 100);
    }

    private static int[] People(int kind)
    {
        return Enumerable.Range(0, GameForm.HumanMax).Where(h => GameForm.HumanEnabled[h] > 0 && GameForm.HumanSyurui[h] == kind).ToArray();
    }

    // The staff room's new-hire row shows the candidates; the one hired takes a seat, is paid
    // at the month's end, and the teacher list shows him beside the first teacher.
    [Fact]
    public void ATeacherIsHiredFromTheStaffRoomAndListed()
    {
        TapBuilding(11);
        Assert.Equal(11, GameForm.ModeForm);
        Choose(160, 192, () => GameForm.ModeForm == 14);
        Read();
        Assert.Equal(28, GameForm.ModeForm);
        Assert.Contains("採用する", Screen());
        int candidate = GameForm.ZyuminIndex;
        Choose(120, 217, () => GameForm.ModeForm == 14);
        Read();
        int hired = GameForm.ZyuminHuman[candidate];
        Assert.Equal(2, People(1).Length);
        Assert.Contains((short)hired, GameForm.BillHuman[GameForm.HumanHome[People(1)[0]]]);

        // the month's end pays the new teacher's salary with the first one's
        string pay = "教員のお給料 -" + MyFormBase.YEN(People(1).Sum(h => (long)GameForm.ZyuminKyuyo[GameForm.HumanZyumin[h]]));
        RunUntil(() => GameForm.MessageText.Contains(pay), 20000);
        ToTheMap();

        // menu, 一覧, 教員一覧
        Tap(180, 250);
        Choose(40, 118, () => GameForm.ModeForm == 8);
        Choose(120, 140, () => GameForm.ModeForm == 12);
        Frames(1);
        Assert.Equal(2, GameForm.ListMax);
        Assert.Contains(GameForm.ZyuminName[candidate], Screen());

        // back to the map; the menu's 一覧 keeps 教員一覧 chosen, and 生徒一覧 is the row tapped
        Choose(180, 250, () => GameForm.ModeForm == 0);
        Tap(180, 250);
        Choose(40, 118, () => GameForm.ModeForm == 8);
        Choose(120, 114, () => GameForm.ModeForm == 12);
        Frames(1);
        Assert.Contains("生徒一覧", Screen());
    }

    // Teachers are hired until every seat of the staff room is taken; the next hire is refused.
    [Fact]
    public void HiringIsRefusedOnceTheStaffRoomIsFull()
    {
        int room = GameForm.HumanHome[People(1)[0]];
        bool refused = false;
        for (int i = 0; i <= GameForm.BillInMax[room] && !refused; i++)
        {
            TapBuilding(11);
            Choose(160, 192, () => GameForm.ModeForm == 14);
            Read();
            Choose(120, 217, () => GameForm.ModeForm == 14);
            refused = string.Concat(GameForm.KaiwaLine).Contains("職員室に空きがありません。");
            Read();
        }
        Assert.True(refused);
        Assert.Equal(GameForm.BillInMax[room], People(1).Length);
    }

    // The teacher's page levels the teacher up for research points; the points that gives are
    // allocated (50) to the first subject, up to 100, and raise the teacher's value in it alone.
    [Fact]
    public void ATeachersLevelUpRaisesTheSubjectItsPointsAreGivenTo()
    {
        GameForm.KenkyuPoint[0] = GameForm.KenkyuPoint[1] = GameForm.KenkyuPoint[2] = 500;
        // menu, 一覧, 教員一覧, the first teacher, Lvｱｯﾌﾟする
        Tap(180, 250);
        Choose(40, 118, () => GameForm.ModeForm == 8);
        Choose(120, 140, () => GameForm.ModeForm == 12);
        Choose(120, 112, () => GameForm.ModeForm == 10);
        int z = GameForm.ZyuminIndex, level = GameForm.ZyuminSeikakuLevel[z][0];
        short[] before = (short[])GameForm.ZyuminKamokuNow[z].Clone();
        Choose(168, 137, () => GameForm.ModeForm == 25);
        Read(25);
        Assert.Equal(50, GameForm.ModeForm);
        Assert.Equal(level + 1, GameForm.ZyuminSeikakuLevel[z][0]);
        Assert.Equal(500 - GameForm.SenseiLevelUpKenkyu[level - 1][0], GameForm.KenkyuPoint[0]);
        int pool = GameForm.SenseiUpMax;
        for (int i = 0; i < 60 && GameForm.SenseiUpMax > Math.Max(0, pool - (100 - before[0])); i++)
        {
            Tap(200, 105);
        }
        // 決定, then はい when points are left over
        Choose(120, 219, () => GameForm.ModeForm != 50);
        if (GameForm.ModeForm == 15)
        {
            Choose(84, 175, () => GameForm.ModeForm == 14);
        }
        Assert.Equal(14, GameForm.ModeForm);
        Assert.Equal(Math.Min(100, before[0] + pool), GameForm.ZyuminKamokuNow[z][0]);
        Assert.Equal(before.Skip(1), GameForm.ZyuminKamokuNow[z].Skip(1));
    }

    // A special lesson for a class in session: refused while its research points are short; then
    // it spends them and raises the subject it teaches (国語, up to its cap) and no other.
    [Fact]
    public void ASpecialLessonSpendsItsPointsAndRaisesOnlyItsSubject()
    {
        int lesson = GameForm.ZyugyoPointIndex[1];
        int cost = GameForm.ZyugyoKenkyuPoint[lesson], kind = GameForm.ZyugyoKenkyuIndex[lesson];
        RunUntil(() => GameForm.ModeForm == 0 && GameForm.GakuenSeason < 10 && GameForm.GakuenMode < 4
            && People(0).Any(h => GameForm.HumanStatus[h] >= 10 && GameForm.HumanStatus[h] < 60), 5000);
        GameForm.KenkyuPoint[kind] = (short)(cost - 1);
        TapBuilding(70);
        Choose(120, 217, () => GameForm.ModeForm == 30);
        Choose(120, 112, () => GameForm.ModeForm == 14);
        Assert.Contains("ﾎﾟｲﾝﾄが足りません", string.Concat(GameForm.KaiwaLine));
        Read();

        // the school's time stands still while the windows are open
        int[] students = People(0);
        short[][] before = students.Select(h => (short[])GameForm.ZyuminKamokuNow[GameForm.HumanZyumin[h]].Clone()).ToArray();

        GameForm.KenkyuPoint[kind] = (short)(cost + 2);
        Choose(120, 112, () => GameForm.ModeForm == 34);
        RunUntil(() => GameForm.ModeForm == 30, 2000);
        Assert.Equal(2, GameForm.KenkyuPoint[kind]);
        int raised = 0;
        for (int s = 0; s < students.Length; s++)
        {
            short[] now = GameForm.ZyuminKamokuNow[GameForm.HumanZyumin[students[s]]];
            Assert.Equal(before[s].Skip(1), now.Skip(1));
            Assert.InRange((int)now[0], before[s][0], Math.Max(before[s][0], (int)GameForm.ZyugyoKamokuMax[lesson][0]));
            raised += now[0] > before[s][0] ? 1 : 0;
        }
        Assert.True(raised > 0);
    }

    // The student list, a student's page, and the first career change from it (a help talk,
    // then the careers found so far); the page then shows the new career.
    [Fact]
    public void AStudentsCareerIsChangedFromTheStudentsPage()
    {
        Tap(180, 250);
        Choose(40, 118, () => GameForm.ModeForm == 8);
        Choose(120, 114, () => GameForm.ModeForm == 12);
        Choose(120, 112, () => GameForm.ModeForm == 10);
        int student = GameForm.HumanIndex;
        Assert.Contains("生徒の情報", Screen());
        Assert.Contains(GameForm.ZyuminName[GameForm.HumanZyumin[student]], Screen());
        Choose(160, 187, () => GameForm.ModeForm == 14);
        Read();
        Assert.Equal(49, GameForm.ModeForm);
        Assert.Equal(new[] { "家業を継ぐ", "会社員" }, Enumerable.Range(0, GameForm.ListMax).Select(i => GameForm.DreamName[GameForm.List[i]]));
        Choose(120, 112, () => GameForm.ModeForm == 14);
        Read();
        Assert.Equal(10, GameForm.ModeForm);
        Assert.Equal((int)GameForm.DreamPointIndex[1], (int)GameForm.HumanDream[student]);
        Frames(1);
        Assert.Contains("家業を継ぐ", Screen());
    }

    // Over three school years: transfer students are taken in on their own page, each term's
    // exam results are shown with the students' grown values, and on graduation day the third
    // years alone take the career exams (the pass rate counts them) and leave at the ceremony.
    [Fact]
    public void TheYearsExamsAreShownAndOnlyTheThirdYearsGraduate()
    {
        int[] students = People(0);
        Func<int> values = () => students.Sum(h => GameForm.ZyuminKamokuNow[GameForm.HumanZyumin[h]].Sum(v => v));
        int start = values();
        RunUntil(() => GameForm.ModeForm == 22, 8000);
        Assert.Contains("試験結果", Screen());
        Assert.Contains(GameForm.SchoolKamokuTest, t => t[0] > 0);
        Assert.NotEqual(start, values());

        RunUntil(() => GameForm.ModeForm == 37, 60000);
        int[] third = People(0).Where(h => GameForm.HumanClass[h] / 10 == 2).ToArray();
        int[] others = People(0).Except(third).ToArray();
        Assert.NotEmpty(third);
        Assert.Equal(third, GameForm.List.Take(GameForm.ListMax).OrderBy(h => h));
        Assert.Equal(third.Count(h => GameForm.HumanGokakuDream[h] == 1) * 100 / third.Length, GameForm.SchoolZenkaiGokakuPer);
        Assert.All(third, h => Assert.NotEqual(0, GameForm.HumanGokakuDream[h]));
        Assert.True(GameForm.SchoolData[0] > 0);

        RunUntil(() => GameForm.ModeForm == 14 && string.Concat(GameForm.KaiwaLine).Contains("立派に成長"), 3000);
        Assert.All(others, h => Assert.True(GameForm.HumanEnabled[h] > 0));
        Assert.DoesNotContain(People(0), h => GameForm.HumanClass[h] / 10 == 2);
    }

    // A sister school's invitation opens the student page (FormX 2); the student chosen there
    // is sent after a yes, stays away from school for its weeks and comes back with every subject
    // raised (4 for a sister school of rank 0) and a star for the sister school.
    [Fact]
    public void AStudentStudiesAtASisterSchoolAndComesBack()
    {
        RunUntil(() => GameForm.ModeForm == 14 && string.Concat(GameForm.KaiwaLine).Contains("留学の案内"), 30000);
        Read();
        Assert.Equal(2, GameForm.FormX);
        int sister = GameForm.SisterIndex;
        ToAStudentAtSchool();
        int student = GameForm.HumanIndex;
        Choose(160, 187, () => GameForm.ModeForm == 14);
        Read();
        Frames(1);
        Assert.Contains("留学させますか", Screen());
        Tap(84, 175);
        Read();
        Assert.Equal(GameForm.SISTER_WEEKS, GameForm.HumanSisterDay[student]);

        // the subjects as they stand while the student is away (a day's end may lower them)
        short[] subjects = GameForm.ZyuminKamokuNow[GameForm.HumanZyumin[student]], away = null;
        bool atSchool = false;
        RunUntil(() =>
        {
            if (GameForm.HumanSisterDay[student] == 0)
            {
                return true;
            }
            atSchool |= GameForm.HumanStatus[student] > 0;
            away = (short[])subjects.Clone();
            return false;
        }, 40000);
        Assert.False(atSchool);
        Assert.Equal(away.Select(v => Math.Min(100, v + 4)), subjects.Select(v => (int)v));
        Assert.Equal(1, GameForm.SisterStarNow[sister]);
    }

    // Students who come together at a meet become friends both ways (the meet's arrival rule,
    // which counts HumanFriendMax), and a student's page shows the friend on its friends rows.
    [Fact]
    public void StudentsWhoMeetBecomeFriendsShownOnTheStudentsPage()
    {
        RunUntil(() => People(0).Any(h => GameForm.HumanFriendMax[h] > 0), 40000);
        ToTheMap();
        int a = People(0).First(h => GameForm.HumanFriendMax[h] > 0);
        int b = People(0).First(h => GameForm.HumanFriend[a][h] > 0);
        Assert.Equal(GameForm.HumanFriend[a][b], GameForm.HumanFriend[b][a]);
        Assert.Equal(Enumerable.Range(0, GameForm.HumanMax).Count(h => GameForm.HumanEnabled[h] > 0 && GameForm.HumanFriend[a][h] > 0), GameForm.HumanFriendMax[a]);

        // menu, 一覧, 生徒一覧, the first student, the arrows to the student with a friend, and the
        // scroll bar's end (the friends rows)
        Tap(180, 250);
        Choose(40, 118, () => GameForm.ModeForm == 8);
        Choose(120, 114, () => GameForm.ModeForm == 12);
        Choose(120, 112, () => GameForm.ModeForm == 10);
        for (int i = 0; i < 40 && GameForm.HumanIndex != a; i++)
        {
            Tap(214, 74);
        }
        Tap(220, 200);
        Frames(1);
        Assert.Contains(GameForm.ZyuminName[GameForm.HumanZyumin[b]], Screen());
    }
}
