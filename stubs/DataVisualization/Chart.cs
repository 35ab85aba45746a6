// Stand-in for the chart control of System.Windows.Forms.DataVisualization, which Mono does not
// implement. It keeps the members the program calls and shows each series' points as plain
// "label: value" lines; it is not a chart renderer.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, Line, Bar, Column, Area, Pie, Doughnut }

    public enum IntervalAutoMode { FixedCount, VariableCount }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            Series = new SeriesCollection(this);
        }

        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Legend> Legends { get; } = new List<Legend>();
        public SeriesCollection Series { get; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float y = 4;
            foreach (var series in Series)
                foreach (var point in series.Points)
                {
                    e.Graphics.DrawString(point.AxisLabel + ": " + string.Join(", ", point.YValues), Font, Brushes.Black, 4, y);
                    y += Font.Height;
                }
        }
    }

    public class SeriesCollection : List<Series>
    {
        readonly Chart chart;

        internal SeriesCollection(Chart chart) { this.chart = chart; }

        /// <summary>
        /// A name with no matching series makes First throw InvalidOperationException in this stub,
        /// where the library's collection throws ArgumentException.
        /// </summary>
        public Series this[string name] => this.First(s => s.Name == name);

        /// <summary>
        /// This stub accepts duplicate series names, unlike the library, which throws
        /// ArgumentException when a series with that name is already in the collection.
        /// </summary>
        public new void Add(Series series)
        {
            base.Add(series);
            series.Points.Chart = chart;
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
    }

    public class Axis
    {
        public double Interval { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class Series
    {
        readonly Dictionary<string, string> customProperties = new Dictionary<string, string>();

        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public bool IsValueShownAsLabel { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public string LabelFormat { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();

        public string this[string name]
        {
            get { return customProperties.TryGetValue(name, out var value) ? value : null; }
            set { customProperties[name] = value; }
        }
    }

    public class DataPoint
    {
        public string AxisLabel { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : List<DataPoint>
    {
        internal Chart Chart;

        public new void Clear()
        {
            base.Clear();
            Chart?.Invalidate();
        }

        /// <summary>One point for each x value, with the y values at the same position.</summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            var ys = yValues.Select(y => y.Cast<object>().Select(v => Convert.ToDouble(v)).ToList()).ToList();
            int i = 0;
            foreach (var x in xValue)
            {
                Add(new DataPoint { AxisLabel = Convert.ToString(x), YValues = ys.Select(y => y[i]).ToArray() });
                i++;
            }
            Chart?.Invalidate();
        }
    }
}
