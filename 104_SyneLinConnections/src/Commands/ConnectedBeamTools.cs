/*
 * Static helpers that build connected-beam members for a connection model and answer geometric
 * questions about their cross-sections. The symmetry tests classify a cross-section by its type
 * and fall back to checking for zero box, top and bottom heights. CreateConnectedBeam uses those
 * tests to decide which axes each component's 2D region is mirrored about. It then discretizes the
 * region and extrudes it into a solid along the beam's first segment. The two center-line
 * extrusion entry points differ only in how they pick a material before handing the configured
 * member to CreateBeamGeometry.
 */
using GALVENO.EyeshotAdapter;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands
{
    /// <summary>
    /// Provides supporting methods for manipulating beam.
    /// </summary>
    public static partial class ConnectedBeamTools
    {
        
        /// <summary>
        /// Static initializers run in textual order, so the origin and each axis must stay declared
        /// above the plane built from them; a plane moved above its axis would be built from the
        /// axis's default value.
        /// </summary>
        public static Point3D GlobalOrigin = new Point3D(0, 0, 0);

        public static Vector3D GlobalAxisX = new Vector3D(1, 0, 0);
        /// <summary>
        /// Each plane is built from the origin and the axis perpendicular to it: X for YZ, Z for XY
        /// and Y for XZ.
        /// </summary>
        public static Plane3D GlobalPlaneYZ = new Plane3D(GlobalOrigin, GlobalAxisX);

        public static Vector3D GlobalAxisZ = new Vector3D(0, 0, 1);
        public static Plane3D GlobalPlaneXY = new Plane3D(GlobalOrigin, GlobalAxisZ);

        public static Vector3D GlobalAxisY = new Vector3D(0, 1, 0);
        public static Plane3D GlobalPlaneXZ = new Plane3D(GlobalOrigin, GlobalAxisY);

        public static bool GetParallelPlates(this IConnectedBeam beam, Vector3D planeNormal,
            out List<IPlate> parallelPlates, double tolerance = 1e-9)
        {
            // The list is created before any check, so callers always receive a non-null list,
            // which is empty when no plate matches.
            parallelPlates = new List<IPlate>();
            
            foreach (var plate in beam.GetCssComponents().OfType<IPlate>())
            {
                // Virtual plates are skipped, so a beam whose only parallel plates are virtual
                // returns false.
                if (plate.PlateType == PlateType.Virtual)
                    continue;
                
                if (plate.IsParallelToPlaneNodr(planeNormal, tolerance))
                {
                    parallelPlates.Add(plate);
                }
            }

            bool result = parallelPlates.Count > 0;
            if (result)
            {
                // Sorting by id gives callers an order that does not depend on component
                // enumeration order; sorting is skipped when there is nothing to order.
                parallelPlates.Sort(PlateExtensions.ComparePlatesById);
            }

            return result;
        }

        /// <summary>
        /// Returns true if the given cross-section is double symmetrical (symmetrical to both the y and z axis in the local coordinate system).
        /// </summary>
        /// <param name="css"></param>
        /// <returns></returns>
        public static bool IsDoubleSymmetrical(ICrossSection css)
        {
            CrossSectionType t = css.GetCrossSectionType();
            // Any TaperedCompositionOne instance counts as double symmetrical whatever its type
            // code; the listed types are accepted directly.
            if (css is TaperedCompositionOne || t == CrossSectionType.WeldedBoxWeb ||
                t == CrossSectionType.RolledI ||
                t == CrossSectionType.RolledII ||
                t == CrossSectionType.ColdFormedBox ||
                t == CrossSectionType.RolledDoubleUc ||
                t == CrossSectionType.RolledDoubleUo ||
                t == CrossSectionType.RolledRHS ||
                t == CrossSectionType.ColdFormedI ||
                t == CrossSectionType.ColdFormedRHS ||
                t == CrossSectionType.WeldedI ||
                t == CrossSectionType.WeldedIN ||
                t == CrossSectionType.WeldedBoxFlange ||
                t == CrossSectionType.SolidRectangle)
            {
                return true;
            }

            // Otherwise, a section whose box height, top height and bottom height are all zero
            // within 1e-9 is also accepted; a nonzero value in any of the three returns false.
            if (Math.Abs(TaperedSectionTools.GetHeightOfBox(css)) < 1e-9)
            {
                if (Math.Abs(TaperedSectionTools.GetTopHeight(css)) < 1e-9)
                {
                    if (Math.Abs(TaperedSectionTools.GetBottomHeight(css)) < 1e-9)
                    {
                        return true;
                    }
                }
            }


            return false;
        }

        /// <summary>
        /// Returns true if the given cross-section is symmetrical relatively to the give local axis.
        /// </summary>
        /// <param name="css"></param>
        /// <param name="axis"></param>
        /// <returns></returns>
        public static bool IsSymmetricalAroundAxis(ICrossSection css, Axis axis)
        {
            CrossSectionType t = css.GetCrossSectionType();
            // Any axis other than Y falls through to the Z branch.
            if (axis == Axis.Y)
            {
                if (t == CrossSectionType.RolledU ||
                    t == CrossSectionType.RolledUU ||
                    t == CrossSectionType.EllipticalTube ||
                    t == CrossSectionType.SemiOvalTube ||
                    t == CrossSectionType.OvalTube)
                {
                    return true;
                }

                // For Y, a zero box height together with a zero bottom height counts as
                // symmetrical; the top height is not checked in this branch.
                if (Math.Abs(TaperedSectionTools.GetHeightOfBox(css)) < 1e-9)
                {
                    if (Math.Abs(TaperedSectionTools.GetBottomHeight(css)) < 1e-9)
                    {
                        return true;
                    }
                }
            }
            else // Axis.Z
            {
                if (t == CrossSectionType.RolledT ||
                    t == CrossSectionType.WeldedT ||
                    t == CrossSectionType.WeldedIAsymmetric ||
                    t == CrossSectionType.RolledDoubleLt ||
                    t == CrossSectionType.RolledTI ||
                    t == CrossSectionType.RolledIII ||
                    t == CrossSectionType.TriangularTube ||
                    t == CrossSectionType.TrapezoidalTube ||
                    t == CrossSectionType.WeldedTI ||
                    t == CrossSectionType.WeldedTT ||
                    t == CrossSectionType.Trough)
                {
                    return true;
                }

                // For Z, zero top and bottom heights suffice and the box height is not checked,
                // the reverse of the Y branch's choice.
                if (Math.Abs(TaperedSectionTools.GetTopHeight(css)) < 1e-9)
                {
                    if (Math.Abs(TaperedSectionTools.GetBottomHeight(css)) < 1e-9)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Sets the member's properties, computes its geometry, aligns each 3D segment with the
        /// beam's axes, turns every cross-section component into an extruded solid and finally
        /// stores a bounding box over all the solids.
        /// </summary>
        internal static IConnectedBeam CreateConnectedBeam(IScriptExecutionContext context, IConnectionModel model, IBeamProperties beamProperties, ICrossSection css, bool isUncoiled)
        {
            var beam = model.Factory.CreateMemberEmpty(context);
            beam.SetProperties(beamProperties);

            GetMaterial(context, beamProperties, css);

            double length = beamProperties.Length;
            Matrix44 rotation;
            bool isCircular;
            bool isCurved;
            CalculateConnectionGeometry(context, beamProperties, isUncoiled, beam, length, out rotation, out isCircular, out isCurved);

            // Each segment gets a new coordinate system built from the beam's three local axes, so
            // segment-local and beam-local frames match.
            foreach (Segment3D segment in beam.GetSegments().OfType<Segment3D>())
            {
                segment.LocalCoordinateSystem = new CoordSystemByVector(beam.LocalCoordinateSystem.AxisX,
                    beam.LocalCoordinateSystem.AxisY, beam.LocalCoordinateSystem.AxisZ);
            }

            foreach (ICssComponent css2DComponent in css.GetComponents())
            {
                IRegion2D region = css2DComponent.Geometry as IRegion2D;

                //transform shape
                if ((beamProperties.IsCssComponentPlate || beamProperties.IsCssComponentBox))
                {
                    // Double symmetrical sections keep their shape; otherwise each axis that fails
                    // its symmetry test adds a mirror to the same matrix.
                    if (!IsDoubleSymmetrical(css))
                    {
                        if ((beamProperties.IsCssComponentPlate || beamProperties.IsCssComponentBox))
                        {
                            System.Windows.Media.Matrix m = new System.Windows.Media.Matrix();
                            bool doMatrixTransform = false;
                            if (!IsSymmetricalAroundAxis(css, Axis.Y))
                            {
                                // No symmetry about Y mirrors with 'z' and no symmetry about Z
                                // mirrors with 'y', so a section failing both gets both mirrors;
                                // for example, a RolledU passes the Y test by type and gets only
                                // the 'y' mirror unless its top and bottom heights are zero.
                                m = m.Mirror('z');
                                doMatrixTransform = true;
                            }

                            if (!IsSymmetricalAroundAxis(css, Axis.Z))
                            {
                                m = m.Mirror('y');
                                doMatrixTransform = true;
                            }

                            // The outline and every opening get the same matrix so holes keep
                            // their place relative to the outline; if neither axis needed a
                            // mirror, the region is left untouched.
                            if (doMatrixTransform)
                            {
                                region.Outline = region.Outline.Transform(ref m);
                                for (int i = 0; i < region.Openings.Count; i++)
                                {
                                    region.Openings[i] = region.Openings[i].Transform(ref m);
                                }
                            }
                        }
                    }
                }

                // The outline is discretized into a polygon, repaired when the polygon reports
                // that it can be, and written back as a polyline; a region with area at or below
                // 1e-10 uses an angle of 15.
                var discretizator = new PolyLine2DDiscretizator
                {
                    DiscretizationAngle =
                        region.Area > 1e-10 ? region.Area / Math.PI * 180 : 15
                };
                IPolygon2D cssPolygon = new Polygon2D();
                discretizator.Discretize(region.Outline, ref cssPolygon, null);
                if (cssPolygon.CanRepair())
                    cssPolygon.Repair();

                region.Outline = new PolyLine2D(cssPolygon);

                if (region.Openings.Count > 0)
                {
                    List<IPolyLine2D> discretizatedHoles = new List<IPolyLine2D>(region.Openings.Count);
                    IPolygon2D discretPolyLine = new Polygon2D();
                    foreach (IPolyLine2D nextHole in region.Openings)
                    {
                        // The shared polygon is cleared before each hole so points from the
                        // previous hole are not carried into the next one.
                        discretPolyLine.CleanAll();
                        discretizator.Discretize(nextHole, ref discretPolyLine, null);
                        if (discretPolyLine.CanRepair())
                            discretPolyLine.Repair();

                        discretizatedHoles.Add(new PolyLine2D(discretPolyLine));
                    }

                    // The openings are replaced as a whole by the discretized list, in the same
                    // order as the originals.
                    region.Openings = discretizatedHoles;
                }

                // First throws if the beam has no segments; for a curved beam the segment is
                // swapped before extrusion.
                ILineSegment3D line = beam.GetSegments().First() as ILineSegment3D;
                if (beam.IsCurved())
                {
                    line = line.Swapped();
                }

                // The solid is built from the line, the processed region, the local X and Y axis
                // components stored in the beam properties, and their ExtrusionLength.
                ISolid regionSolid = DevelopmentTools.CreateSolidManualRegionHoled(line, region,
                    new GALVENO.Geometry3D.Vector3D(beamProperties.LocalAxisXX, beamProperties.LocalAxisXY, beamProperties.LocalAxisXZ),
                    new GALVENO.Geometry3D.Vector3D(beamProperties.LocalAxisYX, beamProperties.LocalAxisYY, beamProperties.LocalAxisYZ), beamProperties.ExtrusionLength, 0, 0, 0.01);

                // A null solid is skipped, so that component adds nothing to beam.Solids.
                if (regionSolid != null)
                {
                    // The solid's mesh data is loaded into a new SolidBlock, which takes the
                    // beam's properties before it joins the beam's solids.
                    IMesh mesh = regionSolid.GetMesh();
                    var solid = new SolidBlock();
                    solid.AddMeshData(mesh.GetMeshData());
                    solid.SetProperties(beam);

                    beam.Solids.Add(solid);
                }
            }

            // The box spans the beam from 0 to its length and includes every solid added above, so
            // it must be computed after the component loop.
            CircumscribedBox boundingBox = beam.CalculateCircumscribedBox(0, length, new MyEyeShotPointProvider(), beam.Solids);
            beam.SetCircumscribedBox(boundingBox);

            return beam;
        }

        public static bool IsCircularHollowSection(ICrossSection css)
        {
            // Null returns false instead of reaching GetCrossSectionType; only the two listed
            // circular types match.
            return css != null && (css.GetCrossSectionType() == CrossSectionType.RolledCHS || css.GetCrossSectionType() == CrossSectionType.CircularHollow);
        }

        internal static bool IsTubularSection(ICrossSection css)
        {
            // Matches the fourteen listed types and returns false for any other; both circular
            // types accepted by IsCircularHollowSection are among them.
            CrossSectionType t = css.GetCrossSectionType();
            if (t == CrossSectionType.RolledCHS || t == CrossSectionType.RolledRHS ||
                t == CrossSectionType.CircularTube || t == CrossSectionType.RectangularTube ||
                t == CrossSectionType.OvalTube || t == CrossSectionType.EllipticalTube ||
                t == CrossSectionType.SemiOvalTube || t == CrossSectionType.PolygonalTube ||
                t == CrossSectionType.TrapezoidalTube || t == CrossSectionType.TriangularTube ||
                t == CrossSectionType.CircularHollow || t == CrossSectionType.RectangularHollow ||
                t == CrossSectionType.SquareHollow || t == CrossSectionType.EllipticalHollow)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Creates a connected beam by extruding the cross-section along the center line
        /// </summary>
        /// <param name="context"></param>
        /// <param name="model"></param>
        /// <param name="centerLine"></param>
        /// <param name="beamProperties"></param>
        /// <param name="css"></param>
        /// <param name="isUncoiled"></param>
        /// <param name="isSupported"></param>
        /// <returns></returns>
        public static IConnectedBeam ExtrudeCssCenterLine(IScriptExecutionContext context, IConnectionModel model, 
            ICssCenterLine centerLine, IBeamProperties beamProperties, ICrossSection css, bool isUncoiled, bool isSupported)
        {
            var memberModel = model.Factory.CreateMemberEmpty(context);
            memberModel.SetProperties(beamProperties);

            IMaterial material;
            // The material is resolved from the properties and the cross-section, unlike
            // ExtrudeCssCenterLineForSolid, which always uses a new MaterialSteel.
            material = ConnectedBeamTools.GetMaterial(context, beamProperties, css);

            // All geometry work happens in CreateBeamGeometry, which fills the member that has
            // already been given its properties.
            CreateBeamGeometry(context, centerLine, beamProperties, css, isUncoiled, isSupported, memberModel, material);            

            return memberModel;
        }

        public static IConnectedBeam ExtrudeCssCenterLineForSolid(IScriptExecutionContext context, IConnectionModel model, ICssCenterLine centerLine, IBeamProperties beamProperties, ICrossSection css, bool isUncoiled, bool isSupported)
        {
            var memberModel = model.Factory.CreateMemberEmpty(context);
            memberModel.SetProperties(beamProperties);

            IMaterial material;
            // A new MaterialSteel is used whatever the properties say, so GetMaterial is not
            // called on this path.
            material = new MaterialSteel();

            CreateBeamGeometry(context, centerLine, beamProperties, css, isUncoiled, isSupported, memberModel, material);

            return memberModel;
        }
    }
}
