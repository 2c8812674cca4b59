// Stand-in for Syncfusion's gauge controls (Syncfusion.Windows.Forms.Gauge), as far as
// frmDynoGauges and frmMain use them: a round dial with a needle (RadialGauge) and a digit
// read-out (DigitalGauge). Both paint themselves with System.Drawing.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Gauge
{
    #region RadialGauge

    /// <summary>
    /// A round dial: a 270-degree scale from MinimumValue (bottom left) to MaximumValue (bottom
    /// right) with a numbered tick every MajorDifference, a needle at Value, the GaugeLabel caption
    /// and the value in figures.
    /// </summary>
    public class RadialGauge : Control
    {
        // The scale starts at 135 degrees (clockwise from 3 o'clock) and sweeps 270 degrees.
        private const float StartAngle = 135f;
        private const float SweepAngle = 270f;
        // More numbered ticks than this are thinned out so the labels stay readable.
        private const int MaxLabels = 12;
        // More major ticks than this are drawn only where they are numbered.
        private const int MaxTicks = 60;

        private float minimumValue;
        private float maximumValue = 100f;
        private float majorDifference = 10f;
        private float value;
        private string gaugeLabel = "";

        public RadialGauge()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            Size = new Size(200, 200);
        }

        #region Properties

        public float MinimumValue
        {
            get { return minimumValue; }
            set { minimumValue = value; Invalidate(); }
        }

        public float MaximumValue
        {
            get { return maximumValue; }
            set { maximumValue = value; Invalidate(); }
        }

        /// <summary>The step between numbered ticks.</summary>
        public float MajorDifference
        {
            get { return majorDifference; }
            set { majorDifference = value; Invalidate(); }
        }

        /// <summary>The value the needle points at (shown clamped to the scale).</summary>
        public float Value
        {
            get { return value; }
            set { this.value = value; Invalidate(); }
        }

        /// <summary>The caption drawn in the dial.</summary>
        public string GaugeLabel
        {
            get { return gaugeLabel; }
            set { gaugeLabel = value ?? ""; Invalidate(); }
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // The dial is the largest circle that fits, rim included, centred.
            float size = Math.Min(ClientSize.Width, ClientSize.Height);
            if (size < 24)
            {
                return;
            }
            float rimWidth = Math.Max(2f, size / 60);
            float diameter = size - rimWidth - 2;
            float radius = diameter / 2;
            PointF centre = new PointF(ClientSize.Width / 2f, ClientSize.Height / 2f);
            RectangleF dial = new RectangleF(centre.X - radius, centre.Y - radius, diameter, diameter);

            using (Brush face = new LinearGradientBrush(dial, Color.FromArgb(70, 70, 78), Color.FromArgb(20, 20, 24), 90f))
            using (Pen rim = new Pen(Color.FromArgb(150, 150, 160), rimWidth))
            {
                g.FillEllipse(face, dial);
                g.DrawEllipse(rim, dial);
            }

            float min = minimumValue;
            float max = maximumValue > minimumValue ? maximumValue : minimumValue + 1;

            // Scale arc.
            float arcRadius = radius * 0.85f;
            RectangleF arc = new RectangleF(centre.X - arcRadius, centre.Y - arcRadius, 2 * arcRadius, 2 * arcRadius);
            using (Pen scalePen = new Pen(Color.WhiteSmoke, Math.Max(1.5f, radius / 60)))
            {
                g.DrawArc(scalePen, arc, StartAngle, SweepAngle);
            }

            // A tick every MajorDifference; numbers on every one, or on every n-th when there are
            // more than MaxLabels.
            float step = majorDifference > 0 ? majorDifference : max - min;
            int steps = (int)Math.Min(1000000, Math.Floor((max - min) / (double)step + 1e-4));
            int labelEvery = Math.Max(1, (int)Math.Ceiling(steps / (double)MaxLabels));
            int tickEvery = steps > MaxTicks ? labelEvery : 1;
            using (Font labelFont = new Font(FontFamily.GenericSansSerif, Math.Max(6f, radius / 11), FontStyle.Regular, GraphicsUnit.Pixel))
            using (Pen tickPen = new Pen(Color.WhiteSmoke, Math.Max(1.5f, radius / 50)))
            using (Brush labelBrush = new SolidBrush(Color.WhiteSmoke))
            using (StringFormat centred = new StringFormat())
            {
                centred.Alignment = StringAlignment.Center;
                centred.LineAlignment = StringAlignment.Center;
                for (int i = 0; i <= steps; i += tickEvery)
                {
                    float tickValue = min + i * step;
                    double angle = AngleOf(tickValue, min, max);
                    bool numbered = i % labelEvery == 0;
                    g.DrawLine(tickPen, PointAt(centre, arcRadius, angle), PointAt(centre, arcRadius * (numbered ? 0.88f : 0.93f), angle));
                    if (numbered)
                    {
                        g.DrawString(FormatNumber(tickValue), labelFont, labelBrush, PointAt(centre, arcRadius * 0.72f, angle), centred);
                    }
                }
            }

            // Caption above the hub, value below it.
            using (Font captionFont = new Font(FontFamily.GenericSansSerif, Math.Max(6f, radius / 9), FontStyle.Bold, GraphicsUnit.Pixel))
            using (Font valueFont = new Font(FontFamily.GenericSansSerif, Math.Max(7f, radius / 7), FontStyle.Bold, GraphicsUnit.Pixel))
            using (Brush captionBrush = new SolidBrush(Color.Gainsboro))
            using (Brush valueBrush = new SolidBrush(Color.Orange))
            using (StringFormat centred = new StringFormat())
            {
                centred.Alignment = StringAlignment.Center;
                centred.LineAlignment = StringAlignment.Center;
                g.DrawString(gaugeLabel, captionFont, captionBrush, new PointF(centre.X, centre.Y - radius * 0.32f), centred);
                g.DrawString(FormatNumber(value), valueFont, valueBrush, new PointF(centre.X, centre.Y + radius * 0.55f), centred);
            }

            // Needle at the clamped value, then the hub over its root.
            float shown = Math.Max(min, Math.Min(max, value));
            double needleAngle = AngleOf(shown, min, max);
            using (Pen needle = new Pen(Color.Red, Math.Max(2f, radius / 25)))
            {
                needle.StartCap = LineCap.Round;
                needle.EndCap = LineCap.Triangle;
                g.DrawLine(needle, PointAt(centre, -radius * 0.12f, needleAngle), PointAt(centre, arcRadius * 0.95f, needleAngle));
            }
            float hub = Math.Max(4f, radius / 10);
            using (Brush hubBrush = new SolidBrush(Color.FromArgb(200, 200, 210)))
            {
                g.FillEllipse(hubBrush, centre.X - hub / 2, centre.Y - hub / 2, hub, hub);
            }
        }

        // Screen angle in degrees (clockwise from 3 o'clock) for a value on the scale.
        private static double AngleOf(float v, float min, float max)
        {
            return StartAngle + SweepAngle * (v - min) / (max - min);
        }

        private static PointF PointAt(PointF centre, float distance, double angleDegrees)
        {
            double radians = angleDegrees * Math.PI / 180;
            return new PointF(centre.X + (float)(distance * Math.Cos(radians)),
                centre.Y + (float)(distance * Math.Sin(radians)));
        }

        private static string FormatNumber(float v)
        {
            return v.ToString("0.##", CultureInfo.CurrentCulture);
        }

        #endregion
    }

    #endregion

    #region DigitalGauge

    /// <summary>A read-out that shows Value in large digits.</summary>
    public class DigitalGauge : Control
    {
        private string value = "";

        public DigitalGauge()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.Black;
            ForeColor = Color.LimeGreen;
            Size = new Size(150, 50);
        }

        /// <summary>The text shown.</summary>
        public string Value
        {
            get { return value; }
            set { this.value = value ?? ""; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (value.Length == 0 || ClientSize.Width < 4 || ClientSize.Height < 4)
            {
                return;
            }
            Graphics g = e.Graphics;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

            // The largest font that fits the control's height and width.
            float size = ClientSize.Height * 0.75f;
            using (Font probe = new Font(FontFamily.GenericMonospace, size, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                SizeF measured = g.MeasureString(value, probe);
                float fit = (ClientSize.Width - 6) / Math.Max(1f, measured.Width);
                if (fit < 1)
                {
                    size = Math.Max(4f, size * fit);
                }
            }
            using (Font digits = new Font(FontFamily.GenericMonospace, size, FontStyle.Bold, GraphicsUnit.Pixel))
            using (Brush brush = new SolidBrush(ForeColor))
            using (StringFormat centred = new StringFormat())
            {
                centred.Alignment = StringAlignment.Center;
                centred.LineAlignment = StringAlignment.Center;
                g.DrawString(value, digits, brush, ClientRectangle, centred);
            }
        }
    }

    #endregion
}
