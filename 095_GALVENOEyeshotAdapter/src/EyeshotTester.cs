/*
 * Writes polyline geometry out as C#-style construction text, such as "new Line(new Point3D(1, 2,
 * 0), new Point3D(3, 2, 0))", with class names taken from settable properties. Segments and points
 * are written either inline, with optional rounding, or through a point-name map as references to
 * named variables. GetPointMap and GetPointMap1 fill that map from geometry segments or Eyeshot
 * curves, AddPoint numbering each new point, and PrintPointDefenitions then writes one declaration
 * per entry. The map and the counter passed by ref carry state between these calls, so the map
 * must be filled before the named overloads print.
 */
using System;
using System.Collections.Generic;
using System.IO;
using GALVENO.Geometry3D;
using devDept.Eyeshot.Entities;

namespace GALVENO.EyeshotAdapter;

/// <summary>
/// It is created for testing purpose.
/// </summary>
internal partial class EyeshotTester
{
    #region Constructor(s)

    /// <summary>
    /// Defaults give output such as "new Line(new Point3D(...), new Point3D(...))" and point names
    /// point0, point1 and so on.
    /// </summary>
    public EyeshotTester()
    {
        PolygonClassName = "List<ICurve>";
        LineClassName = "Line";
        ArcClassName = "Arc";
        ParabolaClassName = "SegmentParabola";
        PointClassName = "Point3D";
        PolygonVarName = "outer";
        PointVarName = "point";
    }

    #endregion

    #region Properties

    public string PolygonClassName { get; set; }

    public string LineClassName { get; set; }

    public string ArcClassName { get; set; }

    public string ParabolaClassName { get; set; }

    public string PointClassName { get; set; }

    public string PolygonVarName { get; set; }

    /// <summary>
    /// Prefix for generated point names; AddPoint appends the running number to it.
    /// </summary>
    public string PointVarName { get; set; }

    #endregion

    #region Method(s)

    /// <summary>
    /// Prints the outline of the polygon region.
    /// </summary>
    public void Extrude(IRegion3D region, Vector3D extrudeVector, double tolerance)
    {
        // Only the region outline is written; the extrusion vector and tolerance do not affect the
        // output.
        PrintPolyline(region.Outline);
    }

    public void PrintPolyline(IPolyLine3D polyline)
    {
        // Opens Polyline.txt on the current user's desktop in append mode, so each call adds to
        // what earlier calls wrote instead of replacing it.
        TextWriter writer = new StreamWriter(
            Environment.GetFolderPath(Environment.SpecialFolder.Desktop) + "\\Polyline.txt",
            true);
        this.PrintPolyline(writer, polyline, 0);

        // Closing flushes the StreamWriter's buffered text to the file and releases it.
        writer.Close();
    }

    /// <summary>
    /// Adds each distinct start, end and arc intermediate point to the map; number is the next
    /// index to use and comes back advanced by the count of new points, so several polylines can
    /// share one map and one numbering.
    /// </summary>
    public void GetPointMap(
        IPolyLine3D polyline,
        Dictionary<IPoint3D, string> pointNameMap,
        ref int number)
    {
        // Only line and arc segments contribute points; any other segment type is skipped.
        foreach (var segment in polyline.Segments)
        {
            if (segment is ILineSegment3D)
            {
                AddPoint(pointNameMap, segment.StartPoint, ref number);
                AddPoint(pointNameMap, segment.EndPoint, ref number);
            }
            else if (segment is IArcSegment3D)
            {
                AddPoint(pointNameMap, segment.StartPoint, ref number);
                // Arcs also register their intermediate point, which the named PrintArc and
                // PrintParabola overloads look up.
                AddPoint(pointNameMap, ((IArcSegment3D)segment).IntermedPoint, ref number);
                AddPoint(pointNameMap, segment.EndPoint, ref number);
            }
        }
    }

    /// <summary>
    /// Same as GetPointMap for Eyeshot Line and Arc curves, converting each point with
    /// Utility.ToGeometryPoint3D before adding it; whether converted points match existing keys
    /// depends on how IPoint3D implements equality.
    /// </summary>
    public void GetPointMap1(
        IList<devDept.Eyeshot.Entities.ICurve> curves,
        Dictionary<IPoint3D, string> pointNameMap,
        ref int number)
    {
        foreach (var curve in curves)
        {
            if (curve is Line)
            {
                IPoint3D point = Utility.ToGeometryPoint3D(curve.StartPoint);
                AddPoint(pointNameMap, point, ref number);
                point = Utility.ToGeometryPoint3D(curve.EndPoint);
                AddPoint(pointNameMap, point, ref number);
            }
            else if (curve is Arc)
            {
                IPoint3D point = Utility.ToGeometryPoint3D(curve.StartPoint);
                AddPoint(pointNameMap, point, ref number);
                // For Arc curves the center is registered instead of an intermediate point,
                // matching what the Arc overload of PrintArc looks up.
                point = Utility.ToGeometryPoint3D(((Arc)curve).Center);
                AddPoint(pointNameMap, point, ref number);
                point = Utility.ToGeometryPoint3D(curve.EndPoint);
                AddPoint(pointNameMap, point, ref number);
            }
        }
    }

    /// <summary>
    /// Writes the segment with both end points inline, each through PrintPoint with the same
    /// rounding.
    /// </summary>
    public void PrintLine(TextWriter writer, ILineSegment3D line, int decimals = 0)
    {
        writer.Write("new ");
        writer.Write(this.LineClassName);
        writer.Write("(");
        PrintPoint(writer, line.StartPoint, decimals);
        writer.Write(", ");
        PrintPoint(writer, line.EndPoint, decimals);
        writer.Write(")");
    }

    /// <summary>
    /// Writes the segment as references to names from the map, which PrintPointDefenitions
    /// declares, instead of inline coordinates.
    /// </summary>
    public void PrintLine(TextWriter writer, ILineSegment3D line, Dictionary<IPoint3D, string> pointNameMap)
    {
        string startName = string.Empty;
        // A point missing from the map leaves the name null, and writing a null string outputs
        // nothing, so that argument appears empty.
        pointNameMap.TryGetValue(line.StartPoint, out startName);
        string endName = string.Empty;
        pointNameMap.TryGetValue(line.EndPoint, out endName);

        writer.Write("new ");
        writer.Write(this.LineClassName);
        writer.Write("(");
        writer.Write(startName);
        writer.Write(", ");
        writer.Write(endName);
        writer.Write(")");
    }

    /// <summary>
    /// Eyeshot Line variant: end points are converted to IPoint3D first, so lookups succeed only if
    /// the converted point equals a map key.
    /// </summary>
    public void PrintLine(TextWriter writer, Line line, Dictionary<IPoint3D, string> pointNameMap)
    {
        string startName = string.Empty;
        IPoint3D point = Utility.ToGeometryPoint3D(line.StartPoint);
        pointNameMap.TryGetValue(point, out startName);
        string endName = string.Empty;
        point = Utility.ToGeometryPoint3D(line.EndPoint);
        pointNameMap.TryGetValue(point, out endName);

        writer.Write("new ");
        writer.Write(this.LineClassName);
        writer.Write("(");
        writer.Write(startName);
        writer.Write(", ");
        writer.Write(endName);
        writer.Write(")");
    }

    public void PrintArc(TextWriter writer, IArcSegment3D arc, int decimals = 0)
    {
        writer.Write("new ");
        writer.Write(this.ArcClassName);
        writer.Write("(");
        PrintPoint(writer, arc.StartPoint, decimals);
        writer.Write(", ");
        PrintPoint(writer, arc.IntermedPoint, decimals);
        writer.Write(", ");
        PrintPoint(writer, arc.EndPoint, decimals);
        writer.Write(")");
    }

    public void PrintArc(TextWriter writer, IArcSegment3D arc, Dictionary<IPoint3D, string> pointNameMap)
    {
        string startName = string.Empty;
        pointNameMap.TryGetValue(arc.StartPoint, out startName);
        string middleName = string.Empty;
        pointNameMap.TryGetValue(arc.IntermedPoint, out middleName);
        string endName = string.Empty;
        pointNameMap.TryGetValue(arc.EndPoint, out endName);

        writer.Write("new ");
        writer.Write(this.ArcClassName);
        writer.Write("(");
        writer.Write(startName);
        writer.Write(", ");
        writer.Write(middleName);
        writer.Write(", ");
        writer.Write(endName);
        writer.Write(")");
    }

    /// <summary>
    /// Writes center, start, end in that order, unlike the IArcSegment3D overload, which writes
    /// start, intermediate, end.
    /// </summary>
    public void PrintArc(TextWriter writer, Arc arc, Dictionary<IPoint3D, string> pointNameMap)
    {
        string centerName = string.Empty;
        var point = Utility.ToGeometryPoint3D(arc.Center);
        pointNameMap.TryGetValue(point, out centerName);
        string startName = string.Empty;
        point = Utility.ToGeometryPoint3D(arc.StartPoint);
        pointNameMap.TryGetValue(point, out startName);
        string endName = string.Empty;
        point = Utility.ToGeometryPoint3D(arc.EndPoint);
        pointNameMap.TryGetValue(point, out endName);

        writer.Write("new ");
        writer.Write(this.ArcClassName);
        writer.Write("(");
        writer.Write(centerName);
        writer.Write(", ");
        writer.Write(startName);
        writer.Write(", ");
        writer.Write(endName);
        writer.Write(")");
    }

    /// <summary>
    /// Same inline layout as PrintArc but under ParabolaClassName, with the arc's three points
    /// written as the parabola's arguments.
    /// </summary>
    public void PrintParabola(TextWriter writer, IArcSegment3D arc, int decimals = 0)
    {
        writer.Write("new ");
        writer.Write(this.ParabolaClassName);
        writer.Write("(");
        PrintPoint(writer, arc.StartPoint, decimals);
        writer.Write(", ");
        PrintPoint(writer, arc.IntermedPoint, decimals);
        writer.Write(", ");
        PrintPoint(writer, arc.EndPoint, decimals);
        writer.Write(")");
    }

    public void PrintParabola(TextWriter writer, IArcSegment3D arc, Dictionary<IPoint3D, string> pointNameMap)
    {
        string startName = string.Empty;
        pointNameMap.TryGetValue(arc.StartPoint, out startName);
        string middleName = string.Empty;
        pointNameMap.TryGetValue(arc.IntermedPoint, out middleName);
        string endName = string.Empty;
        pointNameMap.TryGetValue(arc.EndPoint, out endName);

        writer.Write("new ");
        writer.Write(this.ParabolaClassName);
        writer.Write("(");
        writer.Write(startName);
        writer.Write(", ");
        writer.Write(middleName);
        writer.Write(", ");
        writer.Write(endName);
        writer.Write(")");
    }

    /// <summary>
    /// Each coordinate goes through PrintValue, so decimals controls rounding for all three.
    /// </summary>
    public void PrintPoint(TextWriter writer, IPoint3D point, int decimals = 0)
    {
        writer.Write("new ");
        writer.Write(this.PointClassName);
        writer.Write("(");
        this.PrintValue(writer, point.X, decimals);
        writer.Write(", ");
        this.PrintValue(writer, point.Y, decimals);
        writer.Write(", ");
        this.PrintValue(writer, point.Z, decimals);
        writer.Write(")");
    }

    /// <summary>
    /// Vector components are written under PointClassName, so a direction of (0, 0, 1) comes out as
    /// "new Point3D(0, 0, 1)" with the defaults.
    /// </summary>
    public void PrintVector(TextWriter writer, Vector3D vector, int decimals = 0)
    {
        writer.Write("new ");
        writer.Write(this.PointClassName);
        writer.Write("(");
        this.PrintValue(writer, vector.DirectionX, decimals);
        writer.Write(", ");
        this.PrintValue(writer, vector.DirectionY, decimals);
        writer.Write(", ");
        this.PrintValue(writer, vector.DirectionZ, decimals);
        writer.Write(")");
    }

    /// <summary>
    /// Positive decimals round with Math.Round, so 1.23456 with 2 decimals writes 1.23; zero or
    /// negative decimals write the value unrounded, formatted by the writer's format provider.
    /// </summary>
    public void PrintValue(TextWriter writer, double value, int decimals = 0)
    {
        if (decimals > 0)
        {
            double rounded = Math.Round(value, decimals);
            writer.Write(rounded);
        }
        else
        {
            writer.Write(value);
        }
    }

    /// <summary>
    /// Writes one line per map entry, for example "Point3D point0 = new Point3D(1, 2, 0);" with the
    /// defaults; lines follow the dictionary's enumeration order.
    /// </summary>
    private void PrintPointDefenitions(
        TextWriter writer,
        IPolyLine3D polyline,
        Dictionary<IPoint3D, string> pointNameMap,
        int decimals)
    {
        foreach (var item in pointNameMap)
        {
            writer.Write(PointClassName);
            writer.Write(" ");
            writer.Write(item.Value);
            writer.Write(" = new ");
            writer.Write(PointClassName);
            writer.Write("(");
            PrintValue(writer, item.Key.X, decimals);
            writer.Write(", ");
            PrintValue(writer, item.Key.Y, decimals);
            writer.Write(", ");
            PrintValue(writer, item.Key.Z, decimals);
            writer.WriteLine(");");
        }
    }

    /// <summary>
    /// Names a point only the first time it is seen: with PointVarName "point" and number 4, a new
    /// point becomes "point4" and number becomes 5, while a point already in the map leaves both
    /// unchanged.
    /// </summary>
    private void AddPoint(Dictionary<IPoint3D, string> pointNameMap, IPoint3D point, ref int number)
    {
        if (!pointNameMap.ContainsKey(point))
        {
            string name = PointVarName + number;
            pointNameMap.Add(point, name);
            number++;
        }
    }

    #endregion
}
