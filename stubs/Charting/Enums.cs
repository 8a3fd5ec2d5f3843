// Stands in for the enums of System.Windows.Forms.DataVisualization.Charting: the members the code names (and each
// property's default), with the framework's values.
namespace System.Windows.Forms.DataVisualization.Charting
{
    [Flags] public enum AreaAlignmentOrientations { None = 0, All = 3 }
    public enum AxisEnabled { Auto = 0, True = 1, False = 2 }
    public enum AxisType { Primary = 0, Secondary = 1 }
    public enum ChartDashStyle { NotSet = 0, Dot = 4, Solid = 5 }
    public enum ChartValueType { Auto = 0, Double = 1, String = 7 }
    public enum Docking { Top = 0, Right = 1, Bottom = 2, Left = 3 }
    public enum IntervalAutoMode { FixedCount = 0 }
    public enum LegendItemOrder { Auto = 0, SameAsSeriesOrder = 1 }
    public enum LegendSeparatorStyle { None = 0, Line = 1, DashLine = 4 }
    public enum LegendStyle { Column = 0, Table = 2 }
    public enum LegendTableStyle { Auto = 0, Tall = 2 }
    public enum SeriesChartType { Point = 0, Line = 3, Spline = 4, Column = 10, Area = 13 }
    public enum TextOrientation { Auto = 0, Horizontal = 1 }
    public enum TextStyle { Default = 0, Shadow = 1 }
}
