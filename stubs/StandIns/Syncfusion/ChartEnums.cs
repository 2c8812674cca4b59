// Stand-in for Syncfusion.Windows.Forms.Chart (Syncfusion Essential Studio for Windows Forms,
// paid licence): the enumerations the dyno program sets on its chart. Only the values it uses
// (and the defaults the chart stand-in needs).
namespace Syncfusion.Windows.Forms.Chart
{
    /// <summary>How a series is drawn. The stand-in draws line series.</summary>
    public enum ChartSeriesType
    {
        Line
    }

    /// <summary>Which value the points of a series are sorted by when SortPoints is on.</summary>
    public enum ChartSeriesSortingType
    {
        X,
        Y
    }

    /// <summary>The sample drawn before each legend entry.</summary>
    public enum ChartLegendRepresentationType
    {
        Line,
        Circle
    }

    /// <summary>Auto: the axis range follows the data. Set: the axis uses its Range.</summary>
    public enum ChartAxisRangeType
    {
        Auto,
        Set
    }

    public enum ChartLabelIntersectAction
    {
        None,
        Wrap
    }

    public enum ChartValueType
    {
        Double
    }

    public enum ChartOrientation
    {
        Horizontal,
        Vertical
    }

    /// <summary>Where a legend is docked. The stand-in docks legends on the right.</summary>
    public enum ChartDock
    {
        Right
    }

    public enum ChartAlignment
    {
        Near,
        Center,
        Far
    }

    public enum VerticalAlignment
    {
        Center
    }

    /// <summary>Wrap: docked legends that do not fit in one column go on into the next.</summary>
    public enum ChartLayoutMode
    {
        Stack,
        Wrap
    }

    /// <summary>The colours given to series that have no Style.Interior of their own.</summary>
    public enum ChartColorPalette
    {
        Default,
        Pastel
    }

    /// <summary>Whether the chart area watermark is drawn behind or over the series.</summary>
    public enum ChartWaterMarkOrder
    {
        Behind,
        Over
    }

    public enum ChartAxesLayoutMode
    {
        SideBySide,
        Stacking
    }
}
