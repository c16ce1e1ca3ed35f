using GALVENO.Geometry3D;

namespace GALVENO.EyeshotAdapter;

/// <summary>
/// Conversions between the points of the 3D engine and those of the geometry model.
/// </summary>
public static class Utility
{
    public static IPoint3D ToGeometryPoint3D(devDept.Geometry.Point3D point)
    {
        return new Point3D(point.X, point.Y, point.Z);
    }

    public static devDept.Geometry.Point3D ToEyeshotPoint3D(IPoint3D point)
    {
        return new devDept.Geometry.Point3D(point.X, point.Y, point.Z);
    }

    public static System.Windows.Media.Color ToMediaColor(System.Drawing.Color color)
    {
        return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
    }

    public static System.Drawing.Color ToDrawingColor(System.Windows.Media.Color color)
    {
        return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
    }
}
