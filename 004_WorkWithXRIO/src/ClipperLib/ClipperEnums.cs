using System.Windows;


namespace ClipperLib
{
    public enum ClipType { ctIntersection, ctUnion, ctDifference, ctXor }
    public enum PolyType { ptSubject, ptClip }
    //By far the most widely used winding rules for polygon filling are EvenOdd
    //and NonZero (GDI, GDI+, XLib, OpenGL, Cairo, AGG, Quartz, SVG, Gr32)
    //Others rules include PositiveOnly and NegativeOnly
    public enum PolyFillType { pftEvenOdd, pftNonZero, pftPositive, pftNegative };
    public enum JoinType { jtSquare, jtRound, jtMiter };
    /// <summary>
    /// Says whether a path is treated as closed or open, and how the ends of an open path are
    /// shaped.
    /// </summary>
    public enum EndType { etClosedPolygon, etClosedLine, etOpenButt, etOpenSquare, etOpenRound };

}
