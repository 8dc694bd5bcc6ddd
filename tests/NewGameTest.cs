using System.Linq;
using Xunit;

// A new game from the title by taps and typed text gives a named school with its starting state.
public class NewGameTest
{
    // Title "スタート", the empty slot, site 1, the school name typed into the keyboard, "次へ",
    // then "ゲーム開始" on the first student's page (a touch on the row already chosen acts as the
    // select key, so each button takes two taps).
    public static readonly string[] NewGame =
    {
        "wait 60", "tap 120 170", "wait 10", "tap 120 150", "wait 10", "tap 120 103", "wait 5",
        "tap 154 91", "wait 5", "text ひまわり学園", "wait 5", "tap 120 193", "wait 5", "tap 120 193", "wait 5",
        "tap 120 193", "wait 5", "tap 120 193", "wait 30",
    };

    // After NewGame: the entrance ceremony and the secretary's talk, a tap a page. The taps are in
    // a corner: a tap on the map's middle gives the select key, which opens the student under the
    // cursor.
    public static readonly string[] Talks =
    {
        "wait 300", "tap 5 200", "wait 20", "tap 5 200", "wait 20", "tap 5 200", "wait 20", "tap 5 200",
        "wait 20", "tap 5 200",
    };

    [Fact]
    public void TheNewSchoolOpensWithItsNameStudentsAndStartingFunds()
    {
        string[] commands = new string[NewGame.Length + 5];
        NewGame.CopyTo(commands, 0);
        // the entrance ceremony plays; a tap ends it and the secretary greets the school
        new[] { "wait 300", "tap 120 120", "wait 20", "screen", "quit" }.CopyTo(commands, NewGame.Length);
        string screen = Play.Run(Play.NewDataFolder(), commands);
        screen = screen.Substring(screen.LastIndexOf("== screen"));
        Assert.Contains("\"ひまわり学園に2人の生徒が入\"", screen);
        Assert.Contains("\"1,000,000円\"", screen);
    }

    // The site list shows five sites, one a layout of StartNewSchool; each opens when the one
    // before it is cleared, so the second is refused on a first game.
    [Fact]
    public void TheSitesOpenOneAfterAnother()
    {
        string screen = Play.Run(Play.NewDataFolder(), NewGame.Take(5).Concat(new[] { "screen",
            "tap 120 119", "wait 5", "tap 120 119", "wait 30", "screen" }).ToArray());
        string[] names = Enumerable.Range(0, 5).Select(i => screen.Split("\"" + (i + 1) + ".")[1].Split('"')[0]).ToArray();
        Assert.Equal(5, names.Distinct().Count());
        Assert.Contains("\"このマップはひとつ前の" + names[0], screen);
    }
}
