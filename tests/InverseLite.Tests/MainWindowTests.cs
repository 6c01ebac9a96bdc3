/*
 * These tests fill frmMain's field and model grids with a sounding, then check the three chart
 * curves built from them, that an edit made through the property grid reaches the chart image, and
 * the lines of the report MakeReport writes. WithSounding gives each test the same input,
 * including rows meant to be left out. Each test disposes its form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using InverseLite5;
using InverseLiteReportMaker;
using Xunit;

public class MainWindowTests
{
    static void Type(DataGridView grid, params string[][] rows)
    {
        foreach (string[] cells in rows)
        {
            int row = grid.Rows.Add();
            grid.Rows[row].Cells[0].Value = cells[0];
            grid.Rows[row].Cells[1].Value = cells[1];
        }
    }

    static double[] Xs(ZedGraph.CurveItem curve)
    {
        return Enumerable.Range(0, curve.NPts).Select(i => curve[i].X).ToArray();
    }

    static double[] Ys(ZedGraph.CurveItem curve)
    {
        return Enumerable.Range(0, curve.NPts).Select(i => curve[i].Y).ToArray();
    }

    static frmMain WithSounding()
    {
        frmMain form = new frmMain();
        // The "abc" row and the row with a blank resistivity are expected to be dropped, so the
        // field curve keeps only spacings 1, 10 and 1000.
        Type(form.gridField, new[] { "1", "98" }, new[] { "abc", "50" }, new[] { "10", "60" }, new[] { "100", "" }, new[] { "1000", "11" });
        Type(form.gridModel, new[] { "10", "100" }, new[] { "", "" }, new[] { "", "10" });
        return form;
    }

    [Fact]
    public void TheChartShowsTheFieldTheCalculatedAndTheModelCurves()
    {
        using (frmMain form = WithSounding())
        {
            Assert.Equal(new[] { 1.0, 10, 1000 }, Xs(form.fieldCurve));
            Assert.Equal(new[] { 98.0, 60, 11 }, Ys(form.fieldCurve));
            double[] P = { 0, 10, 100, 10 };
            // calcR returns a one-based array, so element 1 is the computed apparent resistivity
            // at that spacing.
            Assert.Equal(new[] { 1.0, 10, 1000 }.Select(ab => InvLRpt.calcR(ab, 2, 1, P)[1]),
                Ys(form.calculatedCurve));
            // The model curve is a step: 100 Ohm-m from the first spacing 1 to depth 10, then 10
            // Ohm-m from 10 out to the last spacing 1000.
            Assert.Equal(new[] { 1.0, 10, 10, 1000 }, Xs(form.modelCurve));
            Assert.Equal(new[] { 100.0, 100, 10, 10 }, Ys(form.modelCurve));
        }
    }

    /// <summary>
    /// Scans every pixel of the pane's rendered image for an exact ARGB match and stops at the
    /// first hit.
    /// </summary>
    static bool Shows(frmMain form, Color color)
    {
        using (Bitmap image = form.chart.GraphPane.GetImage())
        {
            for (int x = 0; x < image.Width; x++)
                for (int y = 0; y < image.Height; y++)
                    if (image.GetPixel(x, y).ToArgb() == color.ToArgb())
                        return true;
        }
        return false;
    }

    [Fact]
    public void AnEditInThePropertyGridIsSeenOnTheChart()
    {
        using (frmMain form = WithSounding())
        {
            // Lime must be absent before the edit, or the later check would prove nothing.
            Assert.False(Shows(form, Color.Lime));
            object edited = form.propertyGrid.SelectedObject;
            TypeDescriptor.GetProperties(edited)["CLineColor"].SetValue(edited, Color.Lime);
            // The property is set through its descriptor, and the form's handler is then called by
            // hand with null event arguments so the chart is redrawn.
            form.GraphPropertiesChanged(form.propertyGrid, null);
            Assert.True(Shows(form, Color.Lime));
        }
    }

    [Fact]
    public void TheReportHoldsTheSoundingTheModelAndTheRmsError()
    {
        using (frmMain form = WithSounding())
        {
            form.txtTitle.Text = "VES 1";
            string report = ReportMakerTests.Output(form.MakeReport);
            double[] calculated = Ys(form.calculatedCurve);
            // RMS of the percentage misfit: each point contributes ((field - calculated) / field *
            // 100) squared, the squares are averaged, and the root of the average is taken.
            double rms = Math.Sqrt(new[] { 98.0, 60, 11 }.Select((f, i) => Math.Pow((f - calculated[i]) / f * 100, 2)).Average());
            string[] lines = report.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            // Data rows read number, spacing, field and calculated values, the calculated one
            // rounded to 2 places; the basement layer has thickness "inf".
            foreach (string line in new[] { "VES 1", "RMS Error " + Math.Round(rms, 3), "3\t1000\t11\t" + Math.Round(calculated[2], 2), "1\t10\t100", "2\tinf\t10" })
            {
                Assert.Contains(line, lines);
            }
        }
    }
}
