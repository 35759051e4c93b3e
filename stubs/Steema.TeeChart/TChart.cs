// Stand-in for Steema's TeeChart chart control, drawn by ZedGraph, with only the members LinNOVA
// calls.
using System.Windows.Forms;
using ZedGraph;

namespace Steema.TeeChart
{
    public class TChart : ZedGraphControl
    {
        public TChart()
        {
            GraphPane.Title.Text = GraphPane.XAxis.Title.Text = GraphPane.YAxis.Title.Text = "";
        }

        /// <summary>
        /// The chart that series are drawn on.
        /// </summary>
        public TChart Chart
        {
            get { return this; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The axes follow the data at every repaint.
            GraphPane.AxisChange(e.Graphics);
            base.OnPaint(e);
        }
    }
}
