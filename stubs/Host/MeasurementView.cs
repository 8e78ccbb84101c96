// Stand-in for the analyzer platform: the base of a measurement's view.
using System.Drawing;
using System.Windows.Forms;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Measurements;

namespace Agilent.SA.Application.Controls
{
    /// <summary>Draws its Text and the I trace of its measurement's IQ record.</summary>
    public class MeasurementView : UserControl
    {
        public MeasurementView(IMeasurement measurement)
        {
            Measurement = measurement;
            Text = measurement.Name;
            Dock = DockStyle.Fill;
            BackColor = Color.Black;
        }

        public IMeasurement Measurement { get; private set; }
        /// <summary>The menu the Meas Setup hard key opens while this view is current, if any.</summary>
        public SoftPanelActivationInfo MeasSetupContext { get; protected set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString(Text, Font, Brushes.Yellow, 4, 4);
            float[] record = ((Measurement)Measurement).IQRecord;
            PointF[] points = new PointF[record.Length / 2];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = new PointF(i * (Width - 1f) / (points.Length - 1), Height / 2f * (1 - record[2 * i]));
            }
            e.Graphics.DrawLines(Pens.Lime, points);
        }
    }
}
