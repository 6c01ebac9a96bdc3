// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono's own copy throws
// NotImplementedException on ChartAreas.Add and Series.Add, and no registry serves another.
// It keeps only the members that InvLRpt.Skema uses and every value Skema sets; it draws nothing.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { StackedColumn }
    public enum LineAnchorCapStyle { Arrow }
    public enum LabelAlignmentStyles { Right }

    public class Chart
    {
        public SeriesCollection Series { get; } = new SeriesCollection();
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
    }

    public class SeriesCollection : List<Series>
    {
        /// <summary>
        /// A name that is absent gives null in this stub, unlike the charting library, whose named
        /// collections throw ArgumentException. The same holds for ChartAreas.
        /// </summary>
        public Series this[string name] { get { return Find(s => s.Name == name); } }
    }

    public class ChartAreaCollection : List<ChartArea>
    {
        public ChartArea this[string name] { get { return Find(a => a.Name == name); } }

        public ChartArea Add(string name)
        {
            ChartArea area = new ChartArea { Name = name };
            Add(area);
            return area;
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Axis
    {
        public bool IsMarginVisible { get; set; }
        /// <summary>
        /// Maximum and Minimum read 0 here until they are set, whereas the library's default is
        /// NaN, meaning automatic.
        /// </summary>
        public double Maximum { get; set; }
        public double Minimum { get; set; }
        public bool IsLogarithmic { get; set; }
    }

    public class Series
    {
        public Series(string name) { Name = name; }

        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public string Label { get; set; }
        public string ToolTip { get; set; }
        public SmartLabelStyle SmartLabelStyle { get; } = new SmartLabelStyle();
    }

    public class DataPointCollection : List<double>
    {
        public int AddY(double yValue)
        {
            Add(yValue);
            return Count - 1;
        }
    }

    public class SmartLabelStyle
    {
        public LineAnchorCapStyle CalloutLineAnchorCapStyle { get; set; }
        public double MinMovingDistance { get; set; }
        public bool IsOverlappedHidden { get; set; }
        public LabelAlignmentStyles MovingDirection { get; set; }
    }
}
