/*
 * These tests exercise InvLRpt: calcR's values and printed layer table, DavisData on a uniform
 * earth, the chart Skema builds, and the report text. MakeReport writes through the Word stub,
 * which prints the document to standard output, so Output captures that stream.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using InverseLiteReportMaker;
using Xunit;

// The library writes to standard output, which the tests read.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ReportMakerTests
{
    /// <summary>
    /// Console.Out is restored in finally, so an action that throws still leaves the console as it
    /// was.
    /// </summary>
    internal static string Output(Action action)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    [Fact]
    public void CalcRFollowsTheTopLayerAtShortSpacingsAndTheBasementAtLongOnes()
    {
        // One-based: thickness 10 m, then 100 and 10 Ohm-m.
        double[] P = { 0, 10, 100, 10 };
        // At spacing 1 the result is close to the 100 Ohm-m top layer, and at 1000 it is close to
        // the 10 Ohm-m basement.
        Assert.Equal(99.95, InvLRpt.calcR(1, 2, 1, P)[1], 2);
        Assert.Equal(10.01, InvLRpt.calcR(1000, 2, 1, P)[1], 2);
    }

    [Fact]
    public void CalcRPrintsEachLayerWithItsOwnNumber()
    {
        // For three layers P holds, after the unused element 0, thicknesses 2 and 8, then
        // resistivities 50, 10 and 200; each printed row is number, thickness and resistivity,
        // with none for the basement.
        string output = Output(() => InvLRpt.calcR(10, 3, 1, new double[] { 0, 2, 8, 50, 10, 200 }));
        string[] lines = output.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        Assert.Equal(new[] { "1\t2\t50", "2\t8\t10", "3\t200" }, lines.Take(3));
    }

    [Fact]
    public void DavisDataOfAUniformEarthIsThatResistivity()
    {
        double[] calcres = new double[2 * 6 + 6];
        InvLRpt.DavisData(2, 3, new double[] { 5, 20, 30, 30, 30 }, calcres);
        // Every resistivity passed is 30, so all 18 entries must come out as 30 to one decimal
        // place.
        Assert.All(calcres, r => Assert.Equal(30, r, 1));
    }

    [Fact]
    public void SkemaStacksOneLabelledSeriesALayerOnALogarithmicDepthAxis()
    {
        // The arguments are thicknesses, cumulative depths (2, 2+10, 12+20) and resistivities;
        // labels pair thickness with resistivity, tooltips show depth, and the axis maximum is the
        // last depth, 32.
        var chart = InvLRpt.Skema(new double[] { 2, 10, 20 }, new double[] { 2, 12, 32 }, new double[] { 50, 10, 200 });
        Assert.Equal(new[] { "2; 50", "10; 10", "20; 200" }, chart.Series.Select(s => s.Label));
        Assert.Equal(new[] { "Kedalaman: 2", "Kedalaman: 12", "Kedalaman: 32" }, chart.Series.Select(s => s.ToolTip));
        Assert.Equal(new[] { 10.0 }, chart.Series["1"].Points);
        var axis = chart.ChartAreas["ChartArea1"].AxisY;
        Assert.True(axis.IsLogarithmic);
        Assert.Equal(32, axis.Maximum);
    }

    [Fact]
    public void MakeReportShowsTheHeaderTheDataAndTheLayers()
    {
        // A real image file is needed because the stub's AddPicture throws when the file does not
        // exist.
        string image = Path.GetTempFileName();
        new Bitmap(8, 8).Save(image);
        // The RMS value 0.12345 is expected as "RMS Error 0.123" and the field value 20.123 as
        // 20.12.
        string report = Output(() => InvLRpt.MakeReport(image, new double[] { 1, 10 }, new[] { 50.0, 20.123 }, new[] { 49.0, 21.0 },
            new double[] { 2, 10, 50, 10, 200 }, 0.12345, new[] { "Sounding 1", "A client", "A site", "today" }));
        string[] lines = report.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
        foreach (string line in new[] { "Sounding 1", "Client Name: A client", "Location : A site", "Date : today", "RMS Error 0.123",
            "1\t1\t50\t49", "2\t10\t20.12\t21", "Layer #\tThickness (m)\tResistivity (Ohm-m)", "1\t2\t50", "2\t10\t10", "3\tinf\t200" })
        {
            Assert.Contains(line, lines);
        }
    }
}
