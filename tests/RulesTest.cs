using form;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Rules of GameForm that need no game tables.
public class RulesTest
{
    [Fact]
    public void DistanWeighsTheYStepByOneAndAHalf()
    {
        Assert.Equal(0, GameForm.Distan(3, 3, 3, 3));
        Assert.Equal(4 + 6, GameForm.Distan(0, 0, -4, 4));
    }
}
