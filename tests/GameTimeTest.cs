using form;
using Xunit;

// On a new school the weeks pass, people walk, and the month's end moves money as the tables say.
public class GameTimeTest : School
{
    [Fact]
    public void WeeksPassAndPeopleWalk()
    {
        RunUntil(() => GameForm.HumanMax > 1 && GameForm.ModeForm == 0, 2000);
        int day = GameForm.TimeDay;
        int x = GameForm.HumanX[1], y = GameForm.HumanY[1];
        RunUntil(() => GameForm.TimeDay >= day + 2, 3000);
        RunUntil(() => GameForm.HumanX[1] != x || GameForm.HumanY[1] != y, 1000);
    }

    [Fact]
    public void MonthEndPaysUpkeepAndWagesAndTakesTuition()
    {
        // the last week of a month, before its upkeep (part 156 of the day), wages (168), tuition (180)
        RunUntil(() => GameForm.TimeDay % 4 == 3 && GameForm.EventMonthCall[3] == 0, 5000);
        long money = GameForm.Shikin - Others();
        RunUntil(() => GameForm.EventMonthCall[2] == 1, 2000);
        int upkeep = 0, wages = 0, students = 0;
        for (int b = 0; b < GameForm.BillMax; b++)
        {
            if (GameForm.BillEnabled[b] == 1)
            {
                upkeep += GameForm.KentikuIzihi[GameForm.BillKentiku[b]];
            }
        }
        for (int h = 0; h < GameForm.HumanMax; h++)
        {
            if (GameForm.HumanEnabled[h] > 0 && GameForm.HumanSyurui[h] == 1)
            {
                wages += GameForm.ZyuminKyuyo[GameForm.HumanZyumin[h]];
            }
            if (GameForm.HumanEnabled[h] > 0 && GameForm.HumanSyurui[h] == 0)
            {
                students++;
            }
        }
        int tuition = students * GameForm.SchoolGessya();
        Assert.True(upkeep > 0 && wages > 0 && tuition > 0);
        // the week's accounts, SyusiList[kind][in, out][year, month, week], and the funds
        Assert.Equal(upkeep, GameForm.SyusiList[4][1][2]);
        Assert.Equal(wages, GameForm.SyusiList[5][1][2]);
        Assert.Equal(tuition, GameForm.SyusiList[0][0][2]);
        Assert.Equal(money + tuition - upkeep - wages, GameForm.Shikin - Others());
    }

    // The day's news check counts the weeks; from the fifth the school letter comes out.
    [Fact]
    public void TheSchoolLetterComesOutFromTheFifthWeek()
    {
        RunUntil(() => GameForm.NewsTalk[15] == 1, 5000);
        Assert.True(GameForm.EventCall[26] >= 5);
    }

    // The month's end shows the coming months; the summer holiday stands over August.
    [Fact]
    public void TheMonthEndCalendarShowsTheSummerHolidayOverAugust()
    {
        // a frame draws the state its update left: the strip stands while the report's second part
        // runs on the map; the wait ends on a strip with August (a year's month ends at most)
        RunUntil(() => GameForm.ReportMode == 1 && GameForm.ReportTime > 0 && GameForm.ModeForm == 0
            && GameForm.ModeMenu == 0 && GameForm.PointerMode != 1 && Screen().Contains("8月"), 20000);
        string screen = Screen();
        Assert.Contains("夏休み", screen);
        Assert.DoesNotContain("冬休み", screen);
    }

    // This week's money of every other kind (sales, events, building).
    private static long Others()
    {
        long net = 0;
        for (int k = 0; k < GameForm.SyusiList.Length; k++)
        {
            if (k != 0 && k != 4 && k != 5)
            {
                net += GameForm.SyusiList[k][0][2] - GameForm.SyusiList[k][1][2];
            }
        }
        return net;
    }
}
