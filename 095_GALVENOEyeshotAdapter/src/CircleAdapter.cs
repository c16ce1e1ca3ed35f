using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;

namespace GALVENO.EyeshotAdapter;

/// <summary>
/// Circle of the scene as the 3D engine's circle: the graphics layer's ICircle over an engine
/// entity.
/// </summary>
internal class CircleAdapter : devDept.Eyeshot.Entities.Circle, ICircle, IEntity
{
    public CircleAdapter(IPoint3D center, double radius, Vector3D axisX, Vector3D axisY)
        : base(Utility.ToEyeshotPoint3D(center), radius,
            new devDept.Geometry.Vector3D(axisX.DirectionX, axisX.DirectionY, axisX.DirectionZ),
            new devDept.Geometry.Vector3D(axisY.DirectionX, axisY.DirectionY, axisY.DirectionZ))
    {
    }

    public LinePattern LineStyle { get; set; }

    public bool IsOffsetLine { get; set; }

    IPoint3D ICircle.Center => Utility.ToGeometryPoint3D(base.Center);

    public System.Windows.Media.Color EntityColor { get; set; }

    public System.Windows.Media.Color Color3DMode { get; set; }

    public bool EntitySelected
    {
        get { return Selected; }
        set { Selected = value; }
    }

    public bool EntityHighlighted { get; set; }

    public bool CanFlick { get; set; }

    System.Windows.Media.Color IEntity.Color
    {
        get { return Utility.ToMediaColor(base.Color); }
        set { base.Color = Utility.ToDrawingColor(value); }
    }
}
