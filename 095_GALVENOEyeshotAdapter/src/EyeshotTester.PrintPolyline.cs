using System.IO;
using GALVENO.Geometry3D;

namespace GALVENO.EyeshotAdapter;

internal partial class EyeshotTester
{
    /// <summary>
    /// Writes the polyline as C# source: a new PolygonClassName list named PolygonVarName, then
    /// one Add of a line, arc or parabola for each segment, in order.
    /// </summary>
    public void PrintPolyline(TextWriter writer, IPolyLine3D polyline, int decimals)
    {
        writer.Write(PolygonClassName);
        writer.Write(" ");
        writer.Write(PolygonVarName);
        writer.Write(" = new ");
        writer.Write(PolygonClassName);
        writer.WriteLine("();");

        foreach (var segment in polyline.Segments)
        {
            writer.Write(PolygonVarName);
            writer.Write(".Add(");
            switch (segment.SegmentType)
            {
                case SegmentType.Line:
                    PrintLine(writer, (ILineSegment3D)segment, decimals);
                    break;
                case SegmentType.Circle:
                    PrintArc(writer, (IArcSegment3D)segment, decimals);
                    break;
                case SegmentType.Parabola:
                    PrintParabola(writer, (IArcSegment3D)segment, decimals);
                    break;
            }

            writer.WriteLine(");");
        }
    }
}
