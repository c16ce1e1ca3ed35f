/*
 * Declares the public enumerations that choose a clipping operation, a polygon's role, a fill
 * rule, and join and end styles, plus two internal enumerations for edge side and direction.
 */
namespace ClipperLib
{
    internal enum EdgeSide { esLeft, esRight };
    internal enum Direction { dRightToLeft, dLeftToRight };

    public enum ClipType { ctIntersection, ctUnion, ctDifference, ctXor };

    public enum PolyType { ptSubject, ptClip };

    public enum PolyFillType { pftEvenOdd, pftNonZero, pftPositive, pftNegative };

    public enum JoinType { jtSquare, jtRound, jtMiter };

    public enum EndType
    {
        etClosedPolygon, etClosedLine,
        etOpenButt, etOpenSquare, etOpenRound
    };
}
