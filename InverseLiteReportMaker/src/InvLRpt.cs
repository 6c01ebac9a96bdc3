/*
 * Turns a layered earth model and sounding data into outputs: a Word report, forward-modelled
 * apparent resistivity curves, and a layer column chart. MakeReport drives Word through COM
 * interop and builds a header, an image and two tables from the model and the field and model
 * values. DavisData and calcR both compute a forward response the same way. They sample a
 * layered-resistivity recurrence (Transform or Transform_) at six points per decade, then convolve
 * the samples with a fixed 34-term filter. calcR also fills the shared static logspac with the
 * spacings of its output, and each call replaces what the previous call stored. Skema draws the
 * layers as stacked columns.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms.DataVisualization.Charting;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using Chart = System.Windows.Forms.DataVisualization.Charting.Chart;
using Series = System.Windows.Forms.DataVisualization.Charting.Series;

namespace InverseLiteReportMaker
{
    public class InvLRpt
    {
        /** LogSpac array contain evenly (in log screen) distributed spacing */
        public static double[] logspac;

        /// <summary>
        /// Model holds NL-1 thicknesses followed by NL resistivities, so its length is 2*NL-1. tmps
        /// needs at least four entries (title, client, location, date). ARho and ARhoF need at
        /// least AB.Length entries.
        /// </summary>
        public static void MakeReport(string FName, double[] AB, double[] ARho, double[] ARhoF, double[] Model, double rms, string[] tmps)
        {
            int i, II;
            int NS = AB.Length;
            // Example: with Model.Length 5, NL is 3, thk takes Model[0..1] and rho takes
            // Model[2..4].
            int NL = (Model.Length + 1) / 2;
            double[] thk = new double[NL];
            double[] rho = new double[NL];
            for (int I = 0; I < NL - 1; I++)
            {
                thk[I] = Model[I];
                rho[I] = Model[I + NL - 1];
            }

            // The bottom layer has no thickness, so thk[NL-1] stays 0 and the report writes "inf"
            // there later.
            rho[NL - 1] = Model[(NL - 1) * 2];

            Microsoft.Office.Interop.Word.Application WordApp = new
                                        Microsoft.Office.Interop.Word.Application();
            Microsoft.Office.Interop.Word.Document WordDoc =
                                        WordApp.Documents.Add();
            Microsoft.Office.Interop.Word.Table Tbl;
            string Str;
            Range wrdRng;

            WordApp.ScreenRefresh();
            // Screen updates stay off while content is added and are turned back on at the end,
            // after which Word is shown with the document left unsaved.
            WordApp.ScreenUpdating = false;
            //Set footer
            WordApp.ActiveWindow.ActivePane.View.SeekView =
                        WdSeekView.wdSeekCurrentPageFooter;
            // The footer is written by moving the view into the page footer and back again, so
            // later typing lands in the main body.
            WordApp.Selection.HeaderFooter.Range.Text = "InverseLite 5.06";
            WordApp.ActiveWindow.ActivePane.View.SeekView =
                        WdSeekView.wdSeekMainDocument;
            WordDoc.Paragraphs.Add(Type.Missing);

            Str = tmps[0];
            WordApp.Selection.Font.Bold = 1;
            WordApp.Selection.Font.Size = 12;
            WordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            WordApp.Selection.TypeText(Str + "\n");
            WordApp.Selection.Font.Bold = 0;
            WordApp.Selection.Font.Size = 11;

            WordApp.Selection.ParagraphFormat.SpaceAfterAuto = 0;
            WordApp.Selection.ParagraphFormat.SpaceBeforeAuto = 0;
            WordApp.Selection.ParagraphFormat.LineSpacingRule = WdLineSpacing.wdLineSpaceSingle;
            WordApp.Selection.ParagraphFormat.LineUnitAfter = 0F;
            WordApp.Selection.ParagraphFormat.LineUnitBefore = 0F;

            WordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphLeft;
            Str = "Client Name: " + tmps[1] + "\nLocation : " + tmps[2] +
                        "\nDate : " + tmps[3] + "\nRMS Error " + Math.Round(rms, 3);
            WordApp.Selection.TypeText(Str);
            WordApp.Selection.TypeText("\n");
            WordApp.Selection.ParagraphFormat.SpaceAfterAuto = 0;
            WordApp.Selection.ParagraphFormat.SpaceBeforeAuto = 0;
            WordApp.Selection.ParagraphFormat.LineSpacingRule = WdLineSpacing.wdLineSpaceSingle;
            WordApp.Selection.ParagraphFormat.LineUnitAfter = 0F;
            WordApp.Selection.ParagraphFormat.LineUnitBefore = 0F;

            WordDoc.Paragraphs.Add(Type.Missing);
            // InlineShapes[1] is the first inline shape in the document, so the resize relies on
            // this picture being the only one inserted before it.
            WordApp.Selection.InlineShapes.AddPicture(FName, false, true, Type.Missing);
            WordDoc.InlineShapes[1].Width = WordApp.InchesToPoints(4F);
            WordDoc.InlineShapes[1].Height = WordApp.InchesToPoints(3F);
            WordApp.Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;

            wrdRng = WordDoc.Paragraphs.Add(Type.Missing).Range;
            // The table gets NS+2 rows, but the loop fills only the header and NS data rows, so
            // the last row stays empty.
            Tbl = WordDoc.Tables.Add(wrdRng, NS + 2, 4, 1, Type.Missing);
            Tbl.Style = "Light List - Accent 1";
            Tbl.Range.Font.Size = 10;
            Tbl.AutoFitBehavior(WdAutoFitBehavior.wdAutoFitContent);

            Tbl.Rows.Alignment = WdRowAlignment.wdAlignRowCenter;

            II = NS;
            Tbl.Cell(1, 1).Range.Text = "Sn";
            Tbl.Cell(1, 2).Range.Text = "Spacing (m)";
            Tbl.Cell(1, 3).Range.Text = "Field (Ohm-m)";
            Tbl.Cell(1, 4).Range.Text = "Model (Ohm-m)";
            for (i = 0; i < II; i++)
            {
                Tbl.Cell(i + 2, 1).Range.Text = (i + 1).ToString();
                Tbl.Cell(i + 2, 2).Range.Text = AB[i].ToString();
                Tbl.Cell(i + 2, 3).Range.Text = Math.Round(ARho[i], 2).ToString();
                Tbl.Cell(i + 2, 4).Range.Text = Math.Round(ARhoF[i], 2).ToString();
            }

            WordDoc.Paragraphs.Add(Type.Missing);

            wrdRng = WordDoc.Paragraphs.Add(Type.Missing).Range;
            // This table has a header row plus one row per layer. II = NL+2, so Cell(II-1, 2) is
            // the thickness cell of the last layer row.
            Tbl = WordDoc.Tables.Add(wrdRng, NL + 1, 3, 1, Type.Missing);
            Tbl.Style = "Light List - Accent 1";

            II = NL + 2;
            Tbl.Cell(1, 1).Range.Text = "Layer #";
            Tbl.Cell(1, 2).Range.Text = "Thickness (m)";
            Tbl.Cell(1, 3).Range.Text = "Resistivity (Ohm-m)";
            for (i = 0; i < NL; i++)
            {
                Tbl.Cell(i + 2, 1).Range.Text = (i + 1).ToString();
                Tbl.Cell(i + 2, 2).Range.Text = Math.Round(thk[i], 2).ToString();
                Tbl.Cell(i + 2, 3).Range.Text = Math.Round(rho[i], 2).ToString();
            }
            Tbl.Cell(II - 1, 2).Range.Text = "inf";

            Tbl.AutoFitBehavior(WdAutoFitBehavior.wdAutoFitContent);
            Tbl.Rows.Alignment = WdRowAlignment.wdAlignRowCenter;
            WordApp.ScreenUpdating = true;
            WordApp.ScreenRefresh();
            WordApp.Visible = true;
        }

        /// <summary>
        /// Forward-models an apparent resistivity curve and writes it into calcres, which needs at
        /// least plx*6+6 entries. The spacings and values are also printed to the console. laymodel
        /// uses the same thickness-then-resistivity layout as MakeReport, and ilayer is passed on
        /// to Transform without being used there.
        /// </summary>
        public static void DavisData(int plx, int ilayer, double[] laymodel, double[] calcres)
        {
            double[] calcFrcy = new double[(plx * 6) + 38 + 5];
            double x0, f;
            double acc, alg;
            double[] fx = new double[(plx * 6) + 38 + 5];
            double[] fl = {
        0.000238935,0.00011557, 0.00017034, 0.00024935,0.00036665, 0.00053753, 0.0007896,  0.0011584,
        0.0017008,  0.0024959, 0.003664,  0.0053773,0.007893, 0.011583, 0.016998,0.024934, 0.036558,
        0.053507, 0.078121, 0.11319, 0.16192,0.22363,0.28821,0.30276,0.15523,-.32026,-.53557,0.51787,
                            -.196,0.054394,  -.015747, 0.0053941, -0.0021446,0.000665125};

            // alg is 10^(1/6), so each step multiplies the abscissa by one sixth of a decade.
            alg = Math.Exp(Math.Log(10.0) / 6.0);
            x0 = 1 / Math.Exp(((0.108792495E+02) * Math.Log(10.0)) / 6.0);
            x0 /= Math.Sqrt(alg);

            // Fills plx*6+39 samples, which is exactly how far the filter loop below reads. fx
            // records the abscissa after each step.
            for (int i = 0; i <= ((plx * 6) + 38); i++)
            {
                //nilai model dan filter diproses disini
                acc = Transform(laymodel, ilayer, x0);
                x0 *= 2;
                // Each sample is 2*T(x) - T(2x), with x restored and then advanced by alg on the
                // next line.
                calcFrcy[i] = (2 * acc) - Transform(laymodel, ilayer, x0);
                x0 = (x0 / 2) * alg;
                fx[i] = x0;
            }

            //filter dan proses
            for (int m = 0; m <= (plx * 6) + 5; m++)
            {
                f = 0;
                // For m = 0 the sum reads calcFrcy[33] down to calcFrcy[0]. For the last m =
                // plx*6+5 it reads up to calcFrcy[plx*6+38], the last sample filled.
                for (int n = 0; n <= 33; n++)
                {
                    f += fl[n] * calcFrcy[m + 33 - n];
                }
                calcres[m] = f;
                System.Console.WriteLine(fx[m] + "\t" + calcres[m]);
            }

        }

        /// <summary>
        /// Resistivity transform at abscissa X. It works from the bottom half-space up: each layer
        /// i mixes the value below with rho[i] through tanh(thk[i]/X), and the top value is
        /// returned. A one-element model returns that resistivity directly.
        /// </summary>
        private static double Transform(double[] laymodel, int ilayer, double X)
        {
            double p = 1 / X;
            int NL = (laymodel.Length + 1) / 2;
            double[] thk, rho, TRes;
            double E;

            thk = new double[NL - 1];
            rho = new double[NL];

            for (int i = 0; i < NL - 1; i++)
            {
                thk[i] = laymodel[i];
                rho[i] = laymodel[NL - 1 + i];
            }
            rho[NL - 1] = laymodel[(NL - 1) * 2];

            TRes = new double[rho.Length];
            NL--;
            TRes[NL] = rho[NL];

            for (int i = (NL - 1); i >= 0; i--)
            {
                E = p * thk[i];
                // When tanh(E) is 0 (a thin layer) the value below passes through unchanged. When
                // tanh(E) is 1 (a very thick layer) the result is rho[i]*(T+rho[i])/(rho[i]+T) =
                // rho[i].
                TRes[i] = (TRes[i + 1] + rho[i] * Math.Tanh(E)) /
                            (1 + TRes[i + 1] * Math.Tanh(E) / rho[i]);

            }

            return TRes[0];
        }

        //Calc niilai R
        public static double[] calcR(double Spac, int E, int M, double[] P)
        {
            // Arrays here are one-based and index 0 is unused. P[1..E-1] are thicknesses and
            // P[E..2E-1] are resistivities, so K = 2E-1 is the half-space resistivity.
            logspac = new double[M + 1];
            double[] R = new double[M + 1 + 33];
            double[] Ftr = new double[]{
            0.000000000000E+00, 0.000238935,  0.00011557,0.00017034,  0.00024935,  0.00036665, 0.00053753,
                0.0007896,  0.0011584,0.0017008,0.0024959, 0.003664, 0.0053773,  0.007893, 0.011583, 0.016998,
                0.024934, 0.036558,0.053507, 0.078121, 0.11319, 0.16192, 0.22363,0.28821,0.30276,0.15523 ,
                -0.32026, -0.53557,0.51787 ,-0.196,0.054394, -0.015747, 0.0053941, -0.0021446, .000665125 };

            int K = 2 * E - 1;
            // Alog is the natural logarithm, so from here on Spac, D (ln 10 / 6) and S (ln 2) all
            // live on a natural-log axis.
            Spac = Alog(Spac);
            double D = Alog(10.0) / 6;
            double S = Alog(2.0);
            double RHO = Spac - 10.8792495 * D;

            double Y;
            double H;
            double YY;

            //CALCULATION
            for (int i = 1; i <= (M + 33); i++)
            {
                // Same sampling as DavisData. Adding S to the log abscissa halves X inside
                // Transform_, which matches doubling x in Transform.
                H = Transform_(RHO, P, E);
                YY = RHO + S;
                R[i] = Transform_(YY, P, E);
                R[i] = 2 * H - R[i];
                RHO = RHO + D;
            }


            // Filter keeps only indices 1..M, so R is replaced by a new array of length max(34,
            // M+1) with zeros outside 1..M.
            R = Filter(Ftr, 34, R, M);

            for (int i = 1; i <= (E - 1); i++)
            {
                System.Console.WriteLine(i + "\t" + P[i] + "\t" + P[i + E - 1]);
            }
            System.Console.WriteLine(E + "\t" + P[K]);

            Y = Spac;
            for (int i = 1; i <= M; i++)
            {
                double x = Math.Exp(Y);

                // logspac[i] = original Spac * 10^((i-1)/6). For example, with Spac 1 and M 7,
                // logspac[1] is 1 and logspac[7] is 10. logspac[0] stays 0.
                logspac[i] = x;

                System.Console.WriteLine(x + "\t" + R[i]);
                Y = Y + D;
            }

            return R;
        }

        /// <summary>
        /// One-based form of the same recurrence as Transform, with y as a natural-log abscissa and
        /// X = exp(-y). T has 50 slots, so E must stay below 50.
        /// </summary>
        private static double Transform_(double y, double[] P, int E)
        {
            int IJ = 2 * E - 1;
            double[] T = new double[50];
            double X = Math.Exp(y);
            double W1, W2, W3, W4, W5;
            X = 1 / X;
            T[1] = P[IJ];

            for (int i = 2; i <= E; i++)
            {
                // For i = 2 the thickness used is P[E-1], the deepest layer, and each later step
                // moves one layer up.
                W1 = -2 * X * P[E + 1 - i];        //{-2*X*THICK(E-I)}
                W2 = Math.Exp(W1);
                // (1 - e^(-2Xh)) / (1 + e^(-2Xh)) equals tanh(Xh), which is the factor Transform
                // computes directly.
                W3 = (1 - W2) / (1 + W2);
                W4 = P[IJ + 1 - i];
                W5 = W4 * W3;
                T[i] = (W5 + T[i - 1]) / (1 + W5 * T[i - 1] / (W4 * W4));
            }

            return T[E];
        }

        /// <summary>
        /// Ftr is read from index 1 to k, so its leading zero is skipped. Output i sums
        /// Ftr[II]*R[i+k-II], reaching R[M+k-1] at the top end, which calcR fills.
        /// </summary>
        private static double[] Filter(double[] Ftr, int k, double[] R, int M)
        {
            double[] RF = new double[Math.Max(34, M + 1)];

            for (int i = 1; i <= M; i++)
            {
                double RR = 0;
                for (int II = 1; II <= k; II++)
                {
                    RR = RR + Ftr[II] * R[i + k - II];
                }
                RF[i] = RR;
            }

            return RF;
        }

        private static double Alog(double x)
        {
            return Math.Log(x);
        }

        /// <summary>
        /// Builds one StackedColumn series per layer, named by its index, each holding one point of
        /// height tebal[i], so the columns stack in layer order. dalam and resNew need at least as
        /// many entries as tebal.
        /// </summary>
        public static Chart Skema(double[] tebal, double[] dalam, double[] resNew)
        {
            Chart chartSkema = new Chart();
            chartSkema.Series.Clear();
            int layer;
            layer = tebal.Length;
            //masih hard code
            int plainStyle = 1;

            Series[] listSeries = new Series[layer];

            chartSkema.ChartAreas.Add("ChartArea1");

            for (int i = 0; i < layer; i++)
            {
                listSeries[i] = new Series(i.ToString());
                listSeries[i].ChartType = SeriesChartType.StackedColumn;
                chartSkema.Series.Add(listSeries[i]);
                chartSkema.Series[i.ToString()].Points.AddY(tebal[i]);
                // plainStyle is fixed at 1, so every column gets a white fill and a black border.
                if (plainStyle == 1)
                {
                    chartSkema.Series[i.ToString()].Color = Color.White;
                    chartSkema.Series[i.ToString()].BorderColor = Color.Black;
                }
                chartSkema.Series[i.ToString()].Label = tebal[i].ToString() + "; " + resNew[i].ToString();
                chartSkema.Series[i.ToString()].SmartLabelStyle.CalloutLineAnchorCapStyle = LineAnchorCapStyle.Arrow;
                chartSkema.Series[i.ToString()].SmartLabelStyle.MinMovingDistance = 5;
                chartSkema.Series[i.ToString()].SmartLabelStyle.IsOverlappedHidden = true;
                chartSkema.Series[i.ToString()].SmartLabelStyle.MovingDirection = LabelAlignmentStyles.Right;
                chartSkema.Series[i.ToString()].ToolTip = "Kedalaman: " + dalam[i].ToString(); 

                chartSkema.ChartAreas["ChartArea1"].AxisX.IsMarginVisible = false;

                // These axis settings are repeated with the same values on every pass. The Y axis
                // is logarithmic from 1 up to the last dalam value, and with no layers it is never
                // set.
                chartSkema.ChartAreas["ChartArea1"].AxisY.Maximum = dalam[dalam.Length - 1];
                chartSkema.ChartAreas["ChartArea1"].AxisY.IsLogarithmic = true;
                chartSkema.ChartAreas["ChartArea1"].AxisY.Minimum = 1;
            }

            return chartSkema;
        }
    }
}
