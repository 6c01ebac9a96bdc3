/*
 * Runs the sounding editor. Any edit in either grid calls Redraw, which parses both grids into the
 * ab, field, thk and rho arrays, gets calculated values from InvLRpt.calcR, and rebuilds the
 * field, calculated and model step curves. A property grid edit copies the GraphProperties struct
 * back, and ApplyGraphProperties then restyles the axes, titles and curves. The Report button
 * renders the chart to a temporary PNG. It passes that image, the arrays from the last Redraw and
 * an RMS percent misfit to InvLRpt.MakeReport. Only Redraw writes the shared arrays.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using InverseLite.Data;
using InverseLiteReportMaker;
using ZedGraph;

namespace InverseLite5
{
    /// <summary>
    /// The main window: the field sounding and the layer model in two grids, the chart of the field,
    /// calculated and model curves, the chart settings in a property grid, and the report.
    /// </summary>
    public class frmMain : Form
    {
        /// <summary>
        /// Each grid keeps the blank new row at its bottom. Its cells are empty, so Number rejects
        /// it and Redraw skips it.
        /// </summary>
        internal readonly DataGridView gridField = NewGrid("AB/2 (m)", "Apparent resistivity (Ohm-m)");
        internal readonly DataGridView gridModel = NewGrid("Thickness (m)", "Resistivity (Ohm-m)");
        internal readonly ZedGraphControl chart = new ZedGraphControl { Dock = DockStyle.Fill };
        internal readonly PropertyGrid propertyGrid = new PropertyGrid { Dock = DockStyle.Right, Width = 280 };
        internal readonly LineItem fieldCurve, calculatedCurve, modelCurve;
        internal readonly TextBox txtTitle = new TextBox(), txtClient = new TextBox(), txtLocation = new TextBox(), txtDate = new TextBox();
        internal GraphProperties graphProperties;
        /// <summary>
        /// These are chart-fraction coordinates, where y grows downward. The x axis line runs from
        /// (0,1) to (1,1) along the bottom edge of the plot area, and the y axis line runs from
        /// (0,0) to (0,1) along its left edge.
        /// </summary>
        readonly LineObj xAxisLine = new LineObj(0, 1, 1, 1), yAxisLine = new LineObj(0, 0, 0, 1);
        /// <summary>
        /// Holds the state of the last Redraw, which MakeReport reads. ab and field pair up by
        /// index, calculated has ab's length, and thk holds one value fewer than rho because the
        /// basement has no thickness.
        /// </summary>
        double[] ab = new double[0], field = new double[0], calculated = new double[0], thk = new double[0], rho = new double[0];

        public frmMain()
        {
            Text = "InverseLite";
            Size = new Size(1100, 700);
            txtDate.Text = DateTime.Today.ToShortDateString();

            GraphPane pane = chart.GraphPane;
            pane.XAxis.Type = AxisType.Log;
            pane.YAxis.Type = AxisType.Log;
            // The axis lines are drawn as lines of their own, so that they take a line style.
            pane.XAxis.IsAxisSegmentVisible = false;
            pane.YAxis.IsAxisSegmentVisible = false;
            pane.Chart.Border.IsVisible = false;
            foreach (LineObj line in new[] { xAxisLine, yAxisLine })
            {
                line.Location.CoordinateFrame = CoordType.ChartFraction;
                // Lets the axis lines be drawn where they fall on or past the chart rectangle's
                // border.
                line.IsClippedToChartRect = false;
                pane.GraphObjList.Add(line);
            }
            fieldCurve = pane.AddCurve("Field", new PointPairList(), Color.Black, SymbolType.Circle);
            calculatedCurve = pane.AddCurve("Calculated", new PointPairList(), Color.Red, SymbolType.None);
            modelCurve = pane.AddCurve("Model", new PointPairList(), Color.Blue, SymbolType.None);

            // Any style property left unset here keeps its default, and for DashStyle that default
            // is Solid, so only the field curve starts dotted.
            graphProperties = new GraphProperties
            {
                XLineWidth = 1, XLineColor = Color.Black, XLineVisibility = true,
                XLabelText = "AB/2 (m)", XLabelFont = "Arial", XLabelColor = Color.Black, XLabelFontSize = 12, XLabelFontBold = true,
                YLineWidth = 1, YLineColor = Color.Black, YLineVisibility = true,
                YLabelText = "Resistivity (Ohm-m)", YLabelFont = "Arial", YLabelColor = Color.Black, YLabelFontSize = 12, YLabelFontBold = true,
                ChartLabelText = "Resistivity sounding", ChartLabelFont = "Arial", ChartLabelColor = Color.Black, ChartLabelFontSize = 14, ChartLabelFontBold = true,
                MLineWidth = 2, MLineColor = Color.Blue, MLineVisibility = true,
                CLineWidth = 2, CLineColor = Color.Red, CLineVisibility = true,
                FLineStyle = DashStyle.Dot, FLineWidth = 1, FLineColor = Color.Black, FLineVisibility = true,
            };
            // GraphProperties is a struct: the grid edits its own boxed copy, which is assigned back.
            propertyGrid.SelectedObject = graphProperties;
            // The handler must read the edited copy back from SelectedObject, because
            // graphProperties alone would still hold the old values.
            propertyGrid.PropertyValueChanged += GraphPropertiesChanged;
            // Every edit, deletion or added row reparses both grids from scratch.
            gridField.CellValueChanged += (s, e) => Redraw();
            gridModel.CellValueChanged += (s, e) => Redraw();
            gridField.UserDeletedRow += (s, e) => Redraw();
            gridModel.UserDeletedRow += (s, e) => Redraw();
            // Mono commits a value typed into the new row only when it raises UserAddedRow.
            gridField.UserAddedRow += (s, e) => Redraw();
            gridModel.UserAddedRow += (s, e) => Redraw();

            Button btnReport = new Button { Text = "Report", Dock = DockStyle.Top };
            btnReport.Click += (s, e) => MakeReport();
            Panel left = new Panel { Dock = DockStyle.Left, Width = 300 };
            gridField.Height = 260;
            gridModel.Height = 160;
            left.Controls.Add(btnReport);
            // Controls added later are docked first and so sit higher, which is why the grids go
            // in last and each label goes in after its box. From top to bottom the panel shows the
            // field grid, the model grid, then Title, Client, Location and Date, each label above
            // its box, and the Report button last.
            foreach (KeyValuePair<string, TextBox> entry in new Dictionary<string, TextBox> { { "Date", txtDate }, { "Location", txtLocation }, { "Client", txtClient }, { "Title", txtTitle } })
            {
                entry.Value.Dock = DockStyle.Top;
                left.Controls.Add(entry.Value);
                left.Controls.Add(new System.Windows.Forms.Label { Text = entry.Key, Dock = DockStyle.Top, Height = 16 });
            }
            left.Controls.Add(gridModel);
            left.Controls.Add(gridField);
            // The chart is added first, so it is docked last and fills the space the left panel
            // and property grid leave.
            Controls.Add(chart);
            Controls.Add(propertyGrid);
            Controls.Add(left);
            ApplyGraphProperties();
        }

        static DataGridView NewGrid(string first, string second)
        {
            DataGridView grid = new DataGridView { Dock = DockStyle.Top, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            grid.Columns.Add("c0", first);
            grid.Columns.Add("c1", second);
            return grid;
        }

        /// <summary>
        /// A null or empty cell becomes an empty string, which fails to parse and leaves x at 0.
        /// Parsing uses the current culture, so the decimal separator follows the system settings.
        /// </summary>
        static bool Number(object value, out double x)
        {
            return double.TryParse(Convert.ToString(value), out x);
        }

        internal void GraphPropertiesChanged(object sender, PropertyValueChangedEventArgs e)
        {
            // GraphProperties is a value type, so the field has to be reassigned from the grid's
            // boxed copy after each change.
            graphProperties = (GraphProperties)propertyGrid.SelectedObject;
            ApplyGraphProperties();
        }

        /// <summary>
        /// Reads both grids, leaving out a row with an empty or non-numeric cell; the last model row
        /// is the basement and needs no thickness. Then redraws the three curves.
        /// </summary>
        internal void Redraw()
        {
            List<double> abs = new List<double>(), fields = new List<double>(), thks = new List<double>(), rhos = new List<double>();
            foreach (DataGridViewRow row in gridField.Rows)
            {
                double x, y;
                if (Number(row.Cells[0].Value, out x) && Number(row.Cells[1].Value, out y))
                {
                    abs.Add(x);
                    fields.Add(y);
                }
            }
            // The basement is the last row with a resistivity.
            int last = -1;
            double t, r;
            // This first pass finds the basement row. Rows after it with no resistivity, such as
            // the blank new row, are ignored.
            for (int i = 0; i < gridModel.Rows.Count; i++)
            {
                if (Number(gridModel.Rows[i].Cells[1].Value, out r))
                {
                    last = i;
                }
            }
            for (int i = 0; i <= last; i++)
            {
                // A row above the basement is kept only when both of its cells parse, while the
                // basement needs only a resistivity; if its thickness fails to parse, t is 0. For
                // example, rows (2, 50), (10, 10) and (blank, 200) give thks [2, 10, 0] and rhos
                // [50, 10, 200].
                if (Number(gridModel.Rows[i].Cells[1].Value, out r) && (Number(gridModel.Rows[i].Cells[0].Value, out t) || i == last))
                {
                    thks.Add(t);
                    rhos.Add(r);
                }
            }
            if (rhos.Count > 0)
            {
                // Drops the basement's thickness, whatever it was, so the example becomes thk [2,
                // 10] with rho [50, 10, 200].
                thks.RemoveAt(thks.Count - 1);
            }
            ab = abs.ToArray();
            field = fields.ToArray();
            thk = thks.ToArray();
            rho = rhos.ToArray();
            // This array is filled only when a model exists. Otherwise it stays all zero, and
            // MakeReport still uses it.
            calculated = new double[ab.Length];

            PointPairList model = new PointPairList();
            if (rho.Length > 0)
            {
                // calcR reads P from index 1: the thicknesses, then the resistivities.
                double[] P = new double[2 * rho.Length];
                // For 3 layers P has 6 slots: P[0] is unused, P[1..2] hold the thicknesses [2, 10]
                // and P[3..5] hold the resistivities [50, 10, 200].
                thk.CopyTo(P, 1);
                rho.CopyTo(P, rho.Length);
                for (int i = 0; i < ab.Length; i++)
                {
                    calculated[i] = InvLRpt.calcR(ab[i], rho.Length, 1, P)[1];
                }
                if (ab.Length > 0)
                {
                    // The step curve of the model across the spacings' range.
                    double x0 = ab.Min(), x1 = ab.Max(), depth = 0;
                    int k = 0;
                    // Skips every layer whose bottom depth lies at or above the smallest spacing,
                    // so the curve starts inside the layer that contains x0. Depths are plotted on
                    // the AB/2 axis.
                    for (; k < thk.Length && depth + thk[k] <= x0; k++)
                    {
                        depth += thk[k];
                    }
                    model.Add(x0, rho[k]);
                    // Each interface strictly inside the range adds a vertical step, and k <
                    // thk.Length keeps rho[k + 1] in range. For thk [2, 10] and rho [50, 10, 200]
                    // over AB/2 from 1 to 100, the points are (1,50), (2,50), (2,10), (12,10),
                    // (12,200), (100,200).
                    for (; k < thk.Length && depth + thk[k] < x1; k++)
                    {
                        depth += thk[k];
                        model.Add(depth, rho[k]);
                        model.Add(depth, rho[k + 1]);
                    }
                    model.Add(x1, rho[k]);
                }
            }
            fieldCurve.Points = new PointPairList(ab, field);
            // Without a model the calculated curve is cleared rather than drawn at zero.
            calculatedCurve.Points = rho.Length > 0 ? new PointPairList(ab, calculated) : new PointPairList();
            modelCurve.Points = model;
            chart.AxisChange();
            chart.Invalidate();
        }

        static void ApplyLine(LineBase line, DashStyle style, int width, Color color, bool visible)
        {
            line.Style = style;
            line.Width = width;
            line.Color = color;
            line.IsVisible = visible;
        }

        static void ApplyFont(FontSpec font, string family, Color color, int size, bool bold)
        {
            font.Family = family;
            font.FontColor = color;
            font.Size = size;
            font.IsBold = bold;
        }

        internal void ApplyGraphProperties()
        {
            GraphProperties g = graphProperties;
            GraphPane pane = chart.GraphPane;
            ApplyLine(xAxisLine.Line, g.XLineStyle, g.XLineWidth, g.XLineColor, g.XLineVisibility);
            // This switches both the drawn line and the ZedGraph axis itself, with its ticks and
            // labels.
            xAxisLine.IsVisible = pane.XAxis.IsVisible = g.XLineVisibility;
            pane.XAxis.Color = g.XLineColor;
            pane.XAxis.Title.Text = g.XLabelText;
            ApplyFont(pane.XAxis.Title.FontSpec, g.XLabelFont, g.XLabelColor, g.XLabelFontSize, g.XLabelFontBold);
            ApplyLine(yAxisLine.Line, g.YLineStyle, g.YLineWidth, g.YLineColor, g.YLineVisibility);
            yAxisLine.IsVisible = pane.YAxis.IsVisible = g.YLineVisibility;
            pane.YAxis.Color = g.YLineColor;
            pane.YAxis.Title.Text = g.YLabelText;
            ApplyFont(pane.YAxis.Title.FontSpec, g.YLabelFont, g.YLabelColor, g.YLabelFontSize, g.YLabelFontBold);
            pane.Title.Text = g.ChartLabelText;
            ApplyFont(pane.Title.FontSpec, g.ChartLabelFont, g.ChartLabelColor, g.ChartLabelFontSize, g.ChartLabelFontBold);
            ApplyLine(modelCurve.Line, g.MLineStyle, g.MLineWidth, g.MLineColor, g.MLineVisibility);
            modelCurve.IsVisible = g.MLineVisibility;
            ApplyLine(calculatedCurve.Line, g.CLineStyle, g.CLineWidth, g.CLineColor, g.CLineVisibility);
            calculatedCurve.IsVisible = g.CLineVisibility;
            ApplyLine(fieldCurve.Line, g.FLineStyle, g.FLineWidth, g.FLineColor, g.FLineVisibility);
            // The symbol border follows the field line colour so the circles match the line.
            fieldCurve.Symbol.Border.Color = g.FLineColor;
            fieldCurve.IsVisible = g.FLineVisibility;
            chart.AxisChange();
            chart.Invalidate();
        }

        /// <summary>
        /// Saves the chart as an image and hands it, the data and the model to the report maker.
        /// </summary>
        internal void MakeReport()
        {
            // The file name in the temp folder is fixed, so each report overwrites the previous
            // image.
            string image = Path.Combine(Path.GetTempPath(), "InverseLite.png");
            chart.GraphPane.GetImage().Save(image, ImageFormat.Png);
            // This is the RMS of the percentage misfits. For example, field 48 against calculated
            // 50 gives (48 - 50) / 48 * 100 ≈ -4.17, which squares to about 17.4. With no points,
            // DefaultIfEmpty makes the result 0 where Average would throw.
            double rms = Math.Sqrt(field.Select((f, i) => Math.Pow((f - calculated[i]) / f * 100, 2)).DefaultIfEmpty(0).Average());
            // The model is passed as thicknesses followed by resistivities, and the header strings
            // go in the order title, client, location, date.
            InvLRpt.MakeReport(image, ab, field, calculated, thk.Concat(rho).ToArray(), rms,
                new[] { txtTitle.Text, txtClient.Text, txtLocation.Text, txtDate.Text });
        }
    }
}
