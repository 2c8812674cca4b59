// Stand-in for Syncfusion.Drawing (Syncfusion Essential Studio for Windows Forms, paid licence):
// BrushInfo, the fill a chart series is painted with, and GradientStyle. Only the members the
// dyno program and the chart stand-in use.
using System.Drawing;

namespace Syncfusion.Drawing
{
    /// <summary>How the colours of a BrushInfo blend.</summary>
    public enum GradientStyle
    {
        ForwardDiagonal
    }

    /// <summary>A solid colour or a gradient of several colours.</summary>
    public class BrushInfo
    {
        private readonly Color[] colors;

        /// <summary>A solid fill of one colour.</summary>
        public BrushInfo(Color color)
        {
            this.colors = new Color[] { color };
        }

        /// <summary>A gradient through the given colours (the first is the main colour).</summary>
        public BrushInfo(GradientStyle style, Color[] colors)
        {
            this.colors = (colors == null || colors.Length == 0)
                ? new Color[] { Color.Empty }
                : (Color[])colors.Clone();
        }

        /// <summary>The main colour: the solid colour, or the first colour of a gradient.</summary>
        public Color BackColor
        {
            get { return this.colors[0]; }
        }
    }
}
