using System;
using Xunit;

public unsafe class Module1Tests
{
    [Fact]
    public void LorOfFiveSamplesIsTheExactShareOfRankSums()
    {
        // w = round(7.5 - s*sqrt(13.75)): s = 1 gives 4, and 7 of the 32 subsets of 1..5 sum to 4 or less.
        Assert.Equal(Math.Log(7 / 32.0), Module1.lor(1, 5, null), 12);
        // w is held between 0 and 7: half of the subsets sum to 7 or less, one to 0.
        Assert.Equal(Math.Log(0.5), Module1.lor(-3, 5, null), 12);
        Assert.Equal(Math.Log(1 / 32.0), Module1.lor(3, 5, null), 12);
    }

    [Fact]
    public void LorOfTwentyFourSamplesReadsTheTable()
    {
        Assert.Equal(-0.682, Module1.lor(0, 24, null));
        Assert.Equal(-16.64, Module1.lor(5, 24, null));
        Assert.Equal(-10, Module1.lor(126 / 35.0, 24, null));
    }

    [Fact]
    public void LorAboveThirtySamplesPassesThroughTheTablesAndTendsToTheNormalLimit()
    {
        Assert.Equal(Module1.lon(1.5, null), Module1.lor(1.5, 40, null), 9);
        Assert.Equal(Module1.loo(1.5, null), Module1.lor(1.5, 60, null), 9);
        Assert.Equal(Module1.lop(1.5, null), Module1.lor(1.5, 120, null), 9);
        Assert.Equal(Module1.loq(1.5, null), Module1.lor(1.5, 200, null), 9);
        // ln P(Z <= -2) = -3.783
        Assert.Equal(-3.783, Module1.lor(2, 10000, null), 2);
    }

    [Fact]
    public void SeriesArgumentIsClampedAtTheEndOfItsRange()
    {
        Assert.Equal(Module1.llu(3.65, null), Module1.llu(10, null));
        Assert.NotEqual(Module1.llu(3, null), Module1.llu(10, null));
    }
}
