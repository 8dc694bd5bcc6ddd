using Xunit;

// J2: a new game from the title by taps and typed text gives a named school with its starting state.
public class NewGameTest
{
    // Title "スタート", the empty slot, site 1, the school name typed into the keyboard, "次へ",
    // then "ゲーム開始" on the first student's page (a row is touched first: a touch on the row
    // already chosen acts as the select key).
    public static readonly string[] NewGame =
    {
        "wait 60", "tap 120 170", "wait 10", "tap 120 150", "wait 10", "tap 120 103", "wait 5",
        "tap 154 91", "wait 5", "text ひまわり学園", "wait 5", "tap 120 193", "wait 5", "tap 120 193", "wait 5",
        "tap 170 141", "wait 5", "tap 120 193", "wait 5", "tap 120 193", "wait 30",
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
}
