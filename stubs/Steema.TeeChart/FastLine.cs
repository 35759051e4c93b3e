// Stand-in for Steema's TeeChart FastLine series: a ZedGraph curve on a TChart, with only the
// members LinNOVA calls.
using System.Collections.Generic;
using System.Drawing;
using ZedGraph;

namespace Steema.TeeChart.Styles
{
    public class FastLine
    {
        private readonly TChart chart;
        private readonly LineItem curve;

        public FastLine(TChart chart)
        {
            this.chart = chart;
            curve = chart.GraphPane.AddCurve(null, new PointPairList(), Color.Red, SymbolType.None);
        }

        public Color Color
        {
            get { return curve.Color; }
            set { curve.Color = value; chart.Invalidate(); }
        }

        public List<double> YValues { get; } = new List<double>();

        /// <summary>
        /// Returns nothing in this stub, while TeeChart's Add gives the index of the new point.
        /// </summary>
        public void Add(double x, double y)
        {
            curve.AddPoint(x, y);
            YValues.Add(y);
            chart.Invalidate();
        }

        public void Clear()
        {
            curve.Clear();
            YValues.Clear();
            chart.Invalidate();
        }
    }
}
