using System.Linq;
using Xunit;

// A setting changed by touch on the settings screen (mode 9) is kept in the system data and is
// still changed after a restart.
public class SettingsTest
{
    // A new game, its talk closed; ﾒﾆｭｰ, ｼｽﾃﾑ, 設定変更.
    private static readonly string[] OpenSettings = NewGameTest.NewGame.Concat(NewGameTest.Talks).Concat(new[] {
        "wait 20", "tap 180 250", "wait 10", "tap 40 165", "wait 10", "tap 40 165",
        "wait 10", "tap 120 147", "wait 5", "tap 120 147", "wait 10" }).ToArray();

    [Fact]
    public void ALoweredBgmLevelIsStillLowerAfterARestart()
    {
        string data = Play.NewDataFolder();
        // the BGM row's left arrow: 3 → 2; 戻る closes the screen and saves the system data
        string[] first = SaveTest.Screens(Play.Run(data, OpenSettings.Concat(new[] {
            "screen", "tap 80 140", "wait 5", "screen", "tap 180 250", "wait 10" }).ToArray()));
        Assert.Equal(new[] { "3", "2" }, first.Select(s => SaveTest.At(s, "82,134")));

        // a new start and a new game: the settings screen shows the kept level
        string[] second = SaveTest.Screens(Play.Run(data, OpenSettings.Concat(new[] { "screen" }).ToArray()));
        Assert.Equal("2", SaveTest.At(second[0], "82,134"));
    }
}
