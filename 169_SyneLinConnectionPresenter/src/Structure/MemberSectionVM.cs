using System;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;

namespace SyneLin.ConnectionPresenter.Structure;

/// <summary>
/// Represents the MemberSectionVM class.
/// </summary>
public class MemberSectionVM : IModelItem
{
    /// <summary> The local coordinate system of the member section. </summary>
    private IMatrix44 myLCS;
    /// <summary> The shape of the member section. </summary>
    private IRegion2D myShape;
    /// <summary> The ID of the member section. </summary>
    private int mySectionId;

    /// <summary>
    /// Initializes a new instance of the MemberSectionVM class.
    /// </summary>
    /// <param name="shape">The shape of the member section.</param>
    /// <param name="lcs">The local coordinate system of the member section.</param>
    /// <param name="sectionId">The ID of the member section.</param>
    /// <param name="simplifiedSection">True to show the section as its bounding rectangle.</param>
    public MemberSectionVM(IRegion2D shape, IMatrix44 lcs, int sectionId, bool simplifiedSection = true)
    {
        myLCS = lcs;
        myShape = shape;
        mySectionId = sectionId;

        // With no shape, SectionShape stays null and callers must allow for that.
        if(myShape != null)
        {
            // The simplified form draws only the bounding rectangle of the outline, which is the
            // default.
            SectionShape = simplifiedSection ? CreateRectangleSectionGeometry() : CreateSectionGeometry();
        }       
    }

    /// <summary>
    /// Gets or sets the geometry of the section in the global coordinate system.
    /// </summary>
    public IRegion3D SectionShape { get; set; }

    /// <summary>
    /// Gets the Local Coordinate System (LCS) of the member section.
    /// </summary>
    public IMatrix44 LCS { get { return myLCS; } }
    
    public Guid ContainerID => throw new NotImplementedException();

    /// <summary>
    /// Id is read-only in practice: it returns the section ID given to the constructor, and setting
    /// it throws.
    /// </summary>
    public int Id { get => mySectionId; set => throw new NotImplementedException(); }

    public string Name { get => ""; set => throw new NotImplementedException(); }

    public int CompareTo(object obj)
    {
        throw new NotImplementedException();
    }

    public void Modify()
    {
        throw new NotImplementedException();
    }

    public void NotifyAllChanges()
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Builds a rectangle in the plane x = 0 from the outline bounds. Local Y spans Left to Right
    /// and local Z spans Bottom to Top.
    /// </summary>
    private IRegion3D CreateRectangleSectionGeometry()
    {
        Region3D band = new Region3D();
        Point3D leftBottom = new Point3D(0, myShape.Outline.Bounds.Left, myShape.Outline.Bounds.Bottom);
        Point3D rightBottom = new Point3D(0, myShape.Outline.Bounds.Right, myShape.Outline.Bounds.Bottom);
        Point3D rightTop = new Point3D(0, myShape.Outline.Bounds.Right, myShape.Outline.Bounds.Top);
        Point3D leftTop = new Point3D(0, myShape.Outline.Bounds.Left, myShape.Outline.Bounds.Top);
        PolyLine3D outline = new PolyLine3D();
        outline.Add(new LineSegment3D(leftBottom, rightBottom));
        outline.Add(new LineSegment3D(rightBottom, rightTop));
        outline.Add(new LineSegment3D(rightTop, leftTop));
        outline.Add(new LineSegment3D(leftTop, leftBottom));
        band.Outline = outline;
        // scale up a little bit
        var scaleup = new Matrix44();
        // The scale is uniform and centred on the coordinate origin. A rectangle 200 wide centred
        // on the origin becomes 280 wide. An off-centre rectangle also moves away from the origin.
        scaleup.Scale(new Vector3D(1.4, 1.4, 1.4));
        GeomOperation.TransformToGCS(scaleup, band);
        return band;
    }

    private IRegion3D CreateSectionGeometry()
    {
        // The full outline is placed in the YZ plane, which is the plane x = 0 where the
        // simplified rectangle also lies.
        return GeomOperation.ConvertTo3D(myShape, Plane.YZ);
    }
}
