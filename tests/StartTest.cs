using System.IO;
using Xunit;

// Boot loads or creates the system data and hands on to the title, whose menu answers.
public class StartTest
{
    [Fact]
    public void FirstStartCreatesTheSystemDataAndSecondStartLoadsIt()
    {
        string data = Play.NewDataFolder();
        string system = Path.Combine(data, "records", "0", "0.dat");

        string first = Play.Run(data, "wait 60", "screen");
        Assert.Contains("\"スタート\"", first);
        Assert.True(File.Exists(system));
        byte[] saved = File.ReadAllBytes(system);

        // A second start finds the system data and keeps it as it was.
        string second = Play.Run(data, "wait 60", "screen");
        Assert.Contains("\"スタート\"", second);
        Assert.Equal(saved, File.ReadAllBytes(system));
    }

    [Fact]
    public void TappingStartOpensTheSaveSlotWindow()
    {
        string output = Play.Run(Play.NewDataFolder(), "wait 60", "tap 120 170", "wait 10", "screen");
        Assert.Contains("\"戻る\"", output.Substring(output.LastIndexOf("== screen")));
    }

    [Fact]
    public void ClosingTheHighScoreWindowGivesTheTitleItsSoftKeysBack()
    {
        string output = Play.Run(Play.NewDataFolder(), "wait 60", "tap 120 191", "wait 5", "tap 120 191", "wait 10",
            "tap 180 250", "wait 10", "screen");
        Assert.Contains("\"ｻｲﾄ\"", output.Substring(output.LastIndexOf("== screen")));
    }
}
