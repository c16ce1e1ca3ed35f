using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;

namespace GALVENO.EyeshotAdapter;

/// <summary>
/// Line of the scene as the 3D engine's line: the graphics layer's ILine over an engine entity.
/// </summary>
internal class LineAdapter : devDept.Eyeshot.Entities.Line, ILine, IEntity
{
    public LineAdapter(double x1, double y1, double z1, double x2, double y2, double z2)
        : base(x1, y1, z1, x2, y2, z2)
    {
    }

    public LinePattern LineStyle { get; set; }

    public bool IsOffsetLine { get; set; }

    public System.Windows.Media.Color EntityColor { get; set; }

    public System.Windows.Media.Color Color3DMode { get; set; }

    public bool EntitySelected
    {
        get { return Selected; }
        set { Selected = value; }
    }

    public bool EntityHighlighted { get; set; }

    public bool CanFlick { get; set; }

    IPoint3D ILine.StartPoint
    {
        get { return Utility.ToGeometryPoint3D(base.StartPoint); }
        set { base.StartPoint = Utility.ToEyeshotPoint3D(value); }
    }

    IPoint3D ILine.EndPoint
    {
        get { return Utility.ToGeometryPoint3D(base.EndPoint); }
        set { base.EndPoint = Utility.ToEyeshotPoint3D(value); }
    }

    System.Windows.Media.Color IEntity.Color
    {
        get { return Utility.ToMediaColor(base.Color); }
        set { base.Color = Utility.ToDrawingColor(value); }
    }
}
