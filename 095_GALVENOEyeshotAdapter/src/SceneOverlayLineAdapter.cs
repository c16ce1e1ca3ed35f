/*
 * Line adapter for overlay drawing that remembers the line it belongs to and is created
 * non-selectable and hidden; its explicit IEntity members forward GroupIndex and Scale to the
 * LineAdapter base.
 */
using GALVENO.GraphlorlaNex.GraphicEntities;

namespace GALVENO.EyeshotAdapter;

/// <summary>
/// Non-selectable line adapter used for overlay rendering.
/// </summary>
internal sealed class SceneOverlayLineAdapter : LineAdapter, ISceneOverlayLine, ILine, IEntity
{
    public SceneOverlayLineAdapter(
        double x1,
        double y1,
        double z1,
        double x2,
        double y2,
        double z2,
        ILine ownerLine) : base(
        x1,
        y1,
        z1,
        x2,
        y2,
        z2)
    {
        this.OwnerLine = ownerLine;
        this.Selectable = false;
        // Starts hidden; Visible must be set before it shows.
        base.Visible = false;
    }

    public ILine OwnerLine { get; }

    int IEntity.GroupIndex
    {
        get { return base.GroupIndex; }
        set { base.GroupIndex = value; }
    }

    void IEntity.Scale(double sx, double sy, double sz)
    {
        base.Scale(sx, sy, sz);
    }
}
