using form;
using main;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Rules of AppData and GameForm that need no game tables.
public class RulesTest
{
    [Fact]
    public void CommaSeparatePutsACommaBeforeEveryThirdDigitAndKeepsTheSign()
    {
        Assert.Equal("1,234,567", AppData.CommaSeparate(1234567));
        Assert.Equal("-12,345", AppData.CommaSeparate(-12345));
        Assert.Equal("999", AppData.CommaSeparate(999));
    }

    [Fact]
    public void CheckPointInPolygonTellsInsideFromOutside()
    {
        int[][] square = { new[] { 0, 0 }, new[] { 10, 0 }, new[] { 10, 10 }, new[] { 0, 10 } };
        AppData app = AppData.GetInstance();
        Assert.True(app.CheckPointInPolygon(5, 5, square));
        Assert.False(app.CheckPointInPolygon(15, 5, square));
    }

    [Fact]
    public void DistanWeighsTheYStepByOneAndAHalf()
    {
        Assert.Equal(0, GameForm.Distan(3, 3, 3, 3));
        Assert.Equal(4 + 6, GameForm.Distan(0, 0, -4, 4));
    }
}
