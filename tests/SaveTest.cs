using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// A game saved from the system menu into slot 2 continues, after a restart, from the title's
// slot window with the same school, date and money; deleting the slot empties it; a damaged record
// takes the load's fallback.
public class SaveTest
{
    // The screens printed by a run, and the text drawn at a point of one.
    internal static string[] Screens(string output) => output.Split("== screen").Skip(1).ToArray();

    internal static string At(string screen, string point) =>
        Regex.Match(screen, "text " + point + " \"([^\"]*)\"").Groups[1].Value;

    // The slot window's game-data row: school name, date, money.
    private static string[] Row(string screen) => new[] { At(screen, "126,139"), At(screen, "34,157"), At(screen, "201,155") };

    [Fact]
    public void AGameSavedInSlot2ContinuesAfterARestartAndDeletingEmptiesIt()
    {
        string data = Play.NewDataFolder();
        // a new game in slot 2 (the slot window's right arrow first), the talk closed; weeks pass
        // (a day's end autosaves) until the newspaper, closed; then at once ﾒﾆｭｰ, ｼｽﾃﾑ, セーブ, before
        // an event can open its talk under the menu's taps.
        string[] newGame = NewGameTest.NewGame.Take(3).Concat(new[] { "tap 211 62", "wait 5" }).Concat(NewGameTest.NewGame.Skip(3)).ToArray();
        string[] first = Screens(Play.Run(data, newGame.Concat(NewGameTest.Talks).Concat(new[] {
            "wait 3000", "tap 5 200", "wait 2",
            "tap 180 250", "wait 10", "tap 40 165", "wait 10", "tap 40 165", "wait 10", "tap 120 121", "wait 10", "screen" }).ToArray()));
        Assert.Contains("\"ゲームセーブ完了\"", first[0]);
        string money = At(first[0], "232,5");

        // スタート, slot 2: the autosave and the save; the save, 続きから: the map at once (time runs
        // on from there: a shop's sale can move the money a frame later)
        string[] second = Screens(Play.Run(data, "wait 60", "tap 120 170", "wait 10", "tap 211 62", "wait 5", "screen",
            "tap 120 150", "wait 10", "tap 185 172", "wait 2", "screen"));
        string[] row = Row(second[0]);
        Assert.Equal("ひまわり学園", At(second[0], "126,92"));
        Assert.Equal(new[] { "ひまわり学園", money }, new[] { row[0], row[2] });
        Assert.Equal(money, At(second[1], "232,5"));

        // 削除する, はい
        string[] third = Screens(Play.Run(data, "wait 60", "tap 120 170", "wait 10", "tap 120 150", "wait 10",
            "tap 185 225", "wait 5", "tap 185 225", "wait 10", "tap 88 160", "wait 5", "tap 88 160", "wait 10", "screen"));
        Assert.Contains("\"空きスロット\"", third[0]);
        Assert.Empty(File.ReadAllBytes(Path.Combine(data, "records", "0", "2.dat")));

        // a damaged autosave: the load and its fallback (LoadGameOLD) fail, the title says so
        File.WriteAllText(Path.Combine(data, "records", "0", "4.dat"), "damaged");
        string[] fourth = Screens(Play.Run(data, "wait 60", "tap 120 170", "wait 10", "tap 120 100", "wait 5", "tap 120 100", "wait 10", "screen"));
        Assert.Contains("\"ロードに失敗しました\"", fourth[0]);
    }

    [Fact]
    public void ADamagedSystemRecordIsMadeAgainAtTheStart()
    {
        string data = Play.NewDataFolder();
        string system = Path.Combine(data, "records", "0", "0.dat");
        Directory.CreateDirectory(Path.GetDirectoryName(system));
        File.WriteAllText(system, "damaged");

        Assert.Contains("\"スタート\"", Play.Run(data, "wait 60", "screen"));
        Assert.NotEqual("damaged", File.ReadAllText(system));
    }
}
