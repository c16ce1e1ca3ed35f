/*
 * Builds the drawable form of a clipping box: twelve orange edge lines and, in edit mode, six
 * small arrow solids placed at the centres of the box faces. PrepareDrawEntity reads the box
 * bounds and local frame from DataElement and turns the eight corners into global points. It joins
 * them into edges, and for each manipulator it copies and turns the box frame and moves it to a
 * face centre. GetArrow supplies each arrow shape. The setup object decides whether the edges are
 * hidden and whether the manipulators are added. Every line and solid is made unclippable, so the
 * box stays visible while clipping is applied.
 */
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using CI.Presenter;
using SyneLin.ConnectionPresenter.Connection;
using System;
using System.Collections.Generic;
using System.Windows.Media;
using GALVENO.EyeshotAdapter;
using GALVENO.PresentationStrategy;

namespace SyneLin.ConnectionPresenter.Presenters;

/// <summary>
/// Represents a presenter for clipping box.
/// </summary>
public class ClippingBoxPresenter : IPresenter
{
    /// <summary> The viewport for the presenter. </summary>
    private IViewport myViewport;
    /// <summary>
    /// Read on each PrepareDrawEntity call: Report makes the edges transparent, and
    /// ClippingBoxEditMode adds the six arrows.
    /// </summary>
    private readonly IConnectionPresenterSetup connectionPresentSetup;

    /// <summary>
    /// Initializes a new instance of the ClippingBoxPresenter class.
    /// </summary>
    /// <param name="dataElement">The clipping box to present.</param>
    /// <param name="viewport">The viewport for the presenter.</param>
    /// <param name="connectionPresentSetup">The presentation setup.</param>
    public ClippingBoxPresenter(ClippingBoxVM dataElement, IViewport viewport, IConnectionPresenterSetup connectionPresentSetup)
    {
        // Stored as IModelItem, but PrepareDrawEntity casts it back to ClippingBoxVM. Anything
        // else set here later leaves data null, and the first bound access throws.
        this.DataElement = dataElement;
        this.myViewport = viewport;
        this.connectionPresentSetup = connectionPresentSetup;
    }

    /// <summary>
    /// Gets or sets the data element.
    /// </summary>
    public IModelItem DataElement { get; set; }

    #region IPresenter Members
    /// <summary>
    /// Prepares the associated draw entities.
    /// </summary>
    /// <returns>A list of associated draw entities.</returns>
    public IList<IDrawEntity> PrepareAssociatedDrawEntities()
    {
        // No associated entities are produced, and callers get null rather than an empty list.
        return null;
    }

    /// <summary>
    /// Prepares the draw entity for the clipping box.
    /// </summary>
    /// <returns>The prepared draw entity.</returns>
    public IDrawEntity PrepareDrawEntity()
    {
        // A single container entity collects both the edge lines and any manipulators, so the box
        // is handled as one drawing item.
        IDrawEntity drawBoxEntity = new DrawEntity();
        var data = DataElement as ClippingBoxVM;

        // sizes
        var size = Math.Max(Math.Max(Math.Abs(data.Left) + Math.Abs(data.Right), Math.Abs(data.Front) + Math.Abs(data.Back)), Math.Abs(data.Top) + Math.Abs(data.Bottom));

        // corner points
        List<IPoint3D> points = new List<IPoint3D>{data.LCS.TransformToGCS(new Point3D(data.Left, data.Bottom, data.Front)),
                                                   data.LCS.TransformToGCS(new Point3D(data.Right, data.Bottom, data.Front)),
                                                   data.LCS.TransformToGCS(new Point3D(data.Right, data.Bottom, data.Back)),
                                                   data.LCS.TransformToGCS(new Point3D(data.Left, data.Bottom, data.Back)),
                                                   data.LCS.TransformToGCS(new Point3D(data.Left, data.Top, data.Front)),
                                                   data.LCS.TransformToGCS(new Point3D(data.Right, data.Top, data.Front)),
                                                   data.LCS.TransformToGCS(new Point3D(data.Right, data.Top, data.Back)),
                                                   data.LCS.TransformToGCS(new Point3D(data.Left, data.Top, data.Back))};

        // create edges
        foreach (var edge in new LineSegment3D[]{new LineSegment3D(points[0], points[1]),
                                                new LineSegment3D(points[1], points[2]),
                                                new LineSegment3D(points[2], points[3]),
                                                new LineSegment3D(points[3], points[0]),

                                                new LineSegment3D(points[4], points[5]),
                                                new LineSegment3D(points[5], points[6]),
                                                new LineSegment3D(points[6], points[7]),
                                                new LineSegment3D(points[7], points[4]),

                                                new LineSegment3D(points[0], points[4]),
                                                new LineSegment3D(points[1], points[5]),
                                                new LineSegment3D(points[2], points[6]),
                                                new LineSegment3D(points[3], points[7]), 
                                                })
        {
            // Each edge is wrapped as unclippable in this viewport, so the box outline is not cut
            // away by the clipping it defines. Points 0 to 3 are the bottom ring, 4 to 7 the top
            // ring, and the last four edges join them vertically.
            var pipe = GraphlorlaNexFactory.CreateUnclippableLine(myViewport, GraphlorlaNexFactory.CreateLine(edge));
            // In report mode the edges stay in the entity list but are drawn transparent. The
            // arrows below keep their own orange colour whatever this flag is.
            pipe.Color = connectionPresentSetup.Report ? Colors.Transparent : Colors.Orange;
            pipe.EntityColor = connectionPresentSetup.Report ? Colors.Transparent : Colors.Orange;
            pipe.LineStyle = LinePattern.Solid;
            pipe.LineWeight = 1;
            // Picking an edge returns the clipping box model item itself, unlike the arrows, which
            // carry a manipulator object.
            pipe.EntityData = DataElement;
            drawBoxEntity.Entities.Add(pipe);
        }

        // Manipulators are only built when the setup is in clipping box edit mode. Otherwise the
        // entity holds just the twelve edges.
        if (connectionPresentSetup.ClippingBoxEditMode)
        {
            // manipulator arrows
            var x = GetArrow(0.1 * size, Colors.Orange, 12, 0.3, 70);
            // All six calls use the same arguments, so the arrows start as identical solids and
            // differ only by the frame applied to each below.
            var y = GetArrow(0.1 * size, Colors.Orange, 12, 0.3, 70);
            var z = GetArrow(0.1 * size, Colors.Orange, 12, 0.3, 70);
            var xx = GetArrow(0.1 * size, Colors.Orange, 12, 0.3, 70);
            var yy = GetArrow(0.1 * size, Colors.Orange, 12, 0.3, 70);
            var zz = GetArrow(0.1 * size, Colors.Orange, 12, 0.3, 70);

            // place manipulators to the lcs
            Matrix44 lcs1 = new Matrix44(data.LCS);
            // Six separate Matrix44 objects are built from the box LCS, one per manipulator,
            // because each one is turned and moved on its own and then stored in its manipulator.
            Matrix44 lcs2 = new Matrix44(data.LCS);
            Matrix44 lcs3 = new Matrix44(data.LCS);
            Matrix44 lcs4 = new Matrix44(data.LCS);
            Matrix44 lcs5 = new Matrix44(data.LCS);
            Matrix44 lcs6 = new Matrix44(data.LCS);

            // directions
            lcs2.Rotate(Math.PI * 0.5, lcs2.AxisY);
            // lcs1 keeps the box orientation. lcs2 and lcs3 turn a quarter turn each way about
            // their Y axis, lcs4 a half turn about Y, and lcs5 and lcs6 a quarter turn each way
            // about Z.
            lcs3.Rotate(-Math.PI * 0.5, lcs3.AxisY);
            lcs4.Rotate(Math.PI, lcs4.AxisY);
            lcs5.Rotate(Math.PI * 0.5, lcs5.AxisZ);
            lcs6.Rotate(-Math.PI * 0.5, lcs6.AxisZ);

            // move points
            lcs1.Origin = new Point3D((points[1].X + points[6].X) * 0.5, (points[1].Y + points[6].Y) * 0.5, (points[1].Z + points[6].Z) * 0.5);
            // Each origin is the midpoint of two opposite corners of one face, taken in global
            // coordinates because the points are already transformed. With an identity LCS, Left
            // -2, Right 3, Bottom 0, Top 4, Front -1 and Back 1, lcs1 gets the Right face centre
            // from points 1 (3,0,-1) and 6 (3,4,1), which is (3,2,0). lcs3 is the Front face, lcs4
            // Left, lcs6 Bottom, lcs5 Top and lcs2 Back.
            lcs3.Origin = new Point3D((points[0].X + points[5].X) * 0.5, (points[0].Y + points[5].Y) * 0.5, (points[0].Z + points[5].Z) * 0.5);
            lcs4.Origin = new Point3D((points[0].X + points[7].X) * 0.5, (points[0].Y + points[7].Y) * 0.5, (points[0].Z + points[7].Z) * 0.5);
            lcs6.Origin = new Point3D((points[0].X + points[2].X) * 0.5, (points[0].Y + points[2].Y) * 0.5, (points[0].Z + points[2].Z) * 0.5);
            lcs5.Origin = new Point3D((points[7].X + points[5].X) * 0.5, (points[7].Y + points[5].Y) * 0.5, (points[7].Z + points[5].Z) * 0.5);
            lcs2.Origin = new Point3D((points[3].X + points[6].X) * 0.5, (points[3].Y + points[6].Y) * 0.5, (points[3].Z + points[6].Z) * 0.5);

            // transform
            x.TransformBy(lcs1.Origin, lcs1.AxisX, lcs1.AxisY, lcs1.AxisZ);
            // The arrow is built in its own frame with its tip along local +X. Mapping that frame
            // onto the manipulator origin and axes moves it to its face.
            y.TransformBy(lcs2.Origin, lcs2.AxisX, lcs2.AxisY, lcs2.AxisZ);
            z.TransformBy(lcs3.Origin, lcs3.AxisX, lcs3.AxisY, lcs3.AxisZ);
            xx.TransformBy(lcs4.Origin, lcs4.AxisX, lcs4.AxisY, lcs4.AxisZ);
            yy.TransformBy(lcs5.Origin, lcs5.AxisX, lcs5.AxisY, lcs5.AxisZ);
            zz.TransformBy(lcs6.Origin, lcs6.AxisX, lcs6.AxisY, lcs6.AxisZ);

            // directions
            x.EntityData = new ClippingBoxManipulator()
            {
                Ident = ClippingBoxManipulator.Direction.Right,
                Owner = DataElement as ClippingBoxVM,
                LCS = lcs1,
            };
            // Each arrow's EntityData records which face it moves, the owning box and the frame
            // used to place it. A pick on an arrow therefore yields this object, not the box
            // itself.
            y.EntityData = new ClippingBoxManipulator()
            {
                Ident = ClippingBoxManipulator.Direction.Back,
                Owner = DataElement as ClippingBoxVM,
                LCS = lcs2,
            };
            z.EntityData = new ClippingBoxManipulator()
            {
                Ident = ClippingBoxManipulator.Direction.Front,
                Owner = DataElement as ClippingBoxVM,
                LCS = lcs3,
            };

            xx.EntityData = new ClippingBoxManipulator()
            {
                Ident = ClippingBoxManipulator.Direction.Left,
                Owner = DataElement as ClippingBoxVM,
                LCS = lcs4,
            };
            yy.EntityData = new ClippingBoxManipulator()
            {
                Ident = ClippingBoxManipulator.Direction.Top,
                Owner = DataElement as ClippingBoxVM,
                LCS = lcs5,
            };
            zz.EntityData = new ClippingBoxManipulator()
            {
                Ident = ClippingBoxManipulator.Direction.Bottom,
                Owner = DataElement as ClippingBoxVM,
                LCS = lcs6,
            };

            // add
            drawBoxEntity.Entities.Add(x);
            // The arrows join the same container as the edges and are added after all twelve
            // lines.
            drawBoxEntity.Entities.Add(y);
            drawBoxEntity.Entities.Add(z);
            drawBoxEntity.Entities.Add(xx);
            drawBoxEntity.Entities.Add(yy);
            drawBoxEntity.Entities.Add(zz);
        }

        // Holds twelve entities normally, or eighteen in edit mode.
        return drawBoxEntity;
    }
    #endregion

    #region Private members
    /// <summary>
    /// Gets an arrow.
    /// </summary>
    /// <param name="height">The height of the arrow.</param>
    /// <param name="color">The color of the arrow.</param>
    /// <param name="slices">The number of slices for the arrow.</param>
    /// <param name="coneLen">The length of the cone.</param>
    /// <param name="radiusDivider">The radius divider.</param>
    /// <returns>The created solid arrow.</returns>
    private ISolid GetArrow(double height, Color color, int slices, double coneLen = 0.3, double radiusDivider = 70)
    {
        // fixed points in CS
        Point3D p1 = new Point3D(0, -0.02, 0);
        // The tip is at 0.05 on local X and the base spans ±0.02 on Y, so the triangle points
        // along +X.
        Point3D p2 = new Point3D(0.05, 0, 0);
        Point3D p3 = new Point3D(0, 0.02, 0);

        // solid with NO clipping
        var r = GraphlorlaNexFactory.CreateSolid(new Region3D()
        {
            Outline = new PolyLine3D(new List<ISegment3D>()
                {
                    new LineSegment3D(p3,p2),
                    new LineSegment3D(p2,p1),
                    new LineSegment3D(p1,p3),
                }),
        }, new Vector3D(0, 0, 0.02), 0);
        // The triangle is extruded 0.02 along local Z into a flat wedge, then wrapped as
        // unclippable in this viewport so the arrows stay visible inside a clipped scene.
        var res = GraphlorlaNexFactory.CreateUnclippableSolid(myViewport, r);
        // change color
        res.Color = color;
        // The solid is returned at the origin of its own frame. PrepareDrawEntity positions it
        // afterwards with TransformBy.
        return res;
    }
    #endregion
}
