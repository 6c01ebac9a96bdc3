/*
 * Computes calculated apparent resistivities for a three-layer model at five spacings, calls
 * DavisData, and prints the series from Skema. It then draws a crude curve image and passes all of
 * these to MakeReport.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using InverseLiteReportMaker;

/// <summary>
/// The report maker's example: a three-layer model through calcR, DavisData, Skema and MakeReport.
/// </summary>
class Program
{
    static void Main()
    {
        double[] model = { 2, 10, 50, 10, 200 };    // two thicknesses, then three resistivities
        double[] spacings = { 1, 3, 10, 30, 100 };  // AB/2 in m
        double[] field = { 48, 30, 15, 33, 83 };
        double[] calculated = new double[spacings.Length];
        double sum = 0;
        for (int i = 0; i < spacings.Length; i++)
        {
            // calcR reads the model from index 1.
            double[] P = new double[model.Length + 1];
            model.CopyTo(P, 1);
            calculated[i] = InvLRpt.calcR(spacings[i], 3, 1, P)[1];
            sum += Math.Pow((field[i] - calculated[i]) / field[i] * 100, 2);
        }

        InvLRpt.DavisData(2, 3, model, new double[2 * 6 + 6]);

        var chart = InvLRpt.Skema(new double[] { 2, 10, 20 }, new double[] { 2, 12, 32 }, new double[] { 50, 10, 200 });
        foreach (var series in chart.Series)
        {
            Console.WriteLine(series.Label + " | " + series.ToolTip);
        }
        // Relies on Skema naming its area ChartArea1.
        Console.WriteLine("Y axis up to " + chart.ChartAreas["ChartArea1"].AxisY.Maximum);

        string image = Path.Combine(Path.GetTempPath(), "InverseLiteExample.png");
        using (Bitmap bitmap = new Bitmap(320, 240))
        using (Graphics g = Graphics.FromImage(bitmap))
        {
            g.Clear(Color.White);
            for (int i = 1; i < spacings.Length; i++)
            {
                // Draws segments 60 px apart in x, with y = 240 - 40 ln(value). A value of 50
                // gives y ≈ 240 - 156.5 = 83.5.
                g.DrawLine(Pens.Red, 60 * i - 50, 240 - 40 * (float)Math.Log(calculated[i - 1]), 60 * i + 10, 240 - 40 * (float)Math.Log(calculated[i]));
            }
            bitmap.Save(image, ImageFormat.Png);
        }
        // Uses the same RMS of percentage misfits as the main window, here the square root of the
        // sum over 5 spacings.
        InvLRpt.MakeReport(image, spacings, field, calculated, model, Math.Sqrt(sum / spacings.Length),
            new[] { "Example sounding", "Example client", "Example site", DateTime.Today.ToShortDateString() });
    }
}
