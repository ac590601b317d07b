// Stand-in for the .NET Framework chart control (System.Windows.Forms.DataVisualization), which
// does not run under Mono: its Chart.BeginInit, ChartAreas.Add and Series.Add throw
// NotImplementedException. It holds only what peldaza's Mainform uses and paints every point of
// every series as a plain bar.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Pie, Bar, Radar, Area, Kagi, Polar, Doughnut, Spline }

    public class Chart : Control, ISupportInitialize
    {
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public List<Legend> Legends { get; } = new List<Legend>();
        public SeriesCollection Series { get; }

        public Chart()
        {
            Series = new SeriesCollection { Chart = this };
        }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>
        /// Each point is a bar whose height follows its Y value against the largest Y value, with
        /// its X value under it and the series' chart type name above the bars.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            List<DataPoint> points = Series.SelectMany(s => s.Points).ToList();
            double max = points.Select(p => p.YValues[0]).DefaultIfEmpty(0).Max();
            int barwidth = Math.Max(1, (ClientSize.Width - 20) / Math.Max(1, points.Count));
            int top = Font.Height * 2, bottom = ClientSize.Height - Font.Height * 2;
            int x = 10;
            foreach (Series series in Series)
            {
                e.Graphics.DrawString(series.ChartType.ToString(), Font, Brushes.Black, x, 0);
                foreach (DataPoint point in series.Points)
                {
                    int height = max > 0 ? (int)((bottom - top) * point.YValues[0] / max) : 0;
                    e.Graphics.FillRectangle(Brushes.SteelBlue, x, bottom - height, barwidth - 4, height);
                    e.Graphics.DrawString(point.AxisLabel, Font, Brushes.Black, x, bottom);
                    x += barwidth;
                }
            }
        }
    }

    public class ChartAreaCollection : List<ChartArea>
    {
        public ChartArea this[string name] { get { return Find(a => a.Name == name); } }
    }

    public class SeriesCollection : List<Series>
    {
        internal Chart Chart;

        public Series this[string name] { get { return Find(s => s.Name == name); } }

        public new void Add(Series series)
        {
            series.Points.Chart = Chart;
            base.Add(series);
        }
    }

    public class Axis
    {
        public Font TitleFont { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class LabelStyle
    {
        public Font Font { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public bool IsSameFontSizeForAllAxes { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Legend
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public bool IsTextAutoFit { get; set; }
        public string Name { get; set; }
    }

    public class Series
    {
        public string ChartArea { get; set; }
        public Font Font { get; set; }
        public string Legend { get; set; }
        public string Name { get; set; }
        private SeriesChartType chartType;
        public SeriesChartType ChartType { get { return chartType; } set { chartType = value; Points.Changed(); } }
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    /// <summary>
    /// The points of a series; a change, or a new chart type, repaints the chart that holds the series.
    /// </summary>
    public class DataPointCollection : List<DataPoint>
    {
        internal Chart Chart;

        public void AddXY(object xValue, object yValue)
        {
            DataPoint point = new DataPoint { AxisLabel = Convert.ToString(xValue, CultureInfo.InvariantCulture), Points = this };
            point.SetValueY(yValue);
            Add(point);
            Changed();
        }

        public new void Clear()
        {
            base.Clear();
            Changed();
        }

        internal void Changed()
        {
            if (Chart != null)
                Chart.Invalidate();
        }
    }

    public class DataPoint
    {
        internal DataPointCollection Points;
        public string AxisLabel { get; set; }
        public double[] YValues { get; private set; } = new double[1];

        /// <summary>
        /// The value may come as a string or a number; either is kept as a number.
        /// </summary>
        public void SetValueY(object yValue)
        {
            YValues = new[] { Convert.ToDouble(yValue, CultureInfo.InvariantCulture) };
            if (Points != null)
                Points.Changed();
        }
    }
}
