/*
 * Checks a selection of plates for a fastener grid, builds a local coordinate system for the grid
 * and asks the model factory to create it. Execute validates the parameter and plates, orders them
 * with SortByDistance and runs a check for the fastener type: a gap limit for contact, parallel
 * normals for bolts, and plate ordering against a host plate for anchors. It then takes the grid
 * origin and axes either from explicit coordinate values or from plate geometry and the host
 * element. When an edit mode is set, it gets or builds a concrete block with CreateConcreteBlock,
 * creates an anchor grid against it, copies settings with ConfigureAnchorGrid and may add a shear
 * iron member with welds through AddWeldsToMember.
 */
namespace SyneLin.Connections.Commands
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Media.Media3D;

    using GALVENO.Common.UnitConverters;
    using GALVENO.Geometry2D;
    using GALVENO.Geometry3D;
    using GALVENO.StructModel;
    using GALVENO.StructModel.Libraries.CrossSection;
    using GALVENO.StructModel.Libraries.Material;

    using SyneLin.Connections.Data;
    using SyneLin.Connections.Model;
    using SyneLin.Connections.Wrapper;

    using MediaVector3D = System.Windows.Media.Media3D.Vector3D;
    using Point3D = System.Windows.Media.Media3D.Point3D;
    using Vector3D = GALVENO.Geometry3D.Vector3D;

    [Guid("484CA5B7-3B1D-47E0-AF63-B4D37A508A9D")]
    public class ConnectorGridCommand : ConnectionCommandBase
    {
        /// <summary>
        /// Largest gap allowed between neighbouring plates of a contact grid, in model length
        /// units; it is compared with the plane distance after half of each plate's thickness is
        /// taken off.
        /// </summary>
        public const Double ContactPlateDistanceLimit = 2.0e-3;

        /// <summary>
        /// Execute rejects any plate whose owner is a connected beam with a section of this type.
        /// </summary>
        private const CrossSectionType SecondaryMemberSectionType = (CrossSectionType)108;

        public ConnectorGridCommand()
        {
        }

        /// <summary>
        /// Delegates to the static Execute, so the returned object is always null.
        /// </summary>
        public override object ExecuteCommand(IScriptExecutionContext context, object param, IConnectionModel model)
        {
            return ConnectorGridCommand.Execute(context, param, model);
        }

        /// <summary>
        /// Throws on a wrong parameter type, null or too few plates, plates of rejected members or
        /// a failed type check; on success it creates the grid in the model and returns null, not
        /// the grid.
        /// </summary>
        public static IFastenerGrid Execute(IScriptExecutionContext context, object param, IConnectionModel model)
        {
            Point3D cog;
            Vector3D dirX, dirY, dirZ;
            if (!(param is IConnectorGridParam par))
            {
                throw new Exception("Bad param!");
            }

            // A null list or any null entry is rejected before Distinct, so later lambdas never
            // see a null plate.
            if (par.plates == null || par.plates.Any(p => p == null))
            {
                throw new Exception(R.T_SELECT_MORE());
            }

            // Duplicates are dropped, so a plate listed twice counts once toward the minimum: two
            // plates for bolts and one for every other type.
            IPlate[] plts = par.plates.Distinct().ToArray();
            if ((par.type != Fastener.Bolt && plts.Length < 1) || (par.type == Fastener.Bolt && plts.Length < 2))
            {
                throw new Exception(R.T_SELECT_MORE());
            }

            if (plts.Any(pl => pl.Owner is IConnectedBeam beam && beam.CrossSectionInfo.CrossSectionType == SecondaryMemberSectionType))
            {
                throw new Exception(R.T_CANT_GIVE_SECONDARY_MEMBERS());
            }

            // The first plate in selection order, not sorted order, is the reference plate; its
            // plane receives the origin projections, and its X and Y axes become the grid axes.
            IPlate plt = plts[0];

            // Each plate is paired with a distance in the order SortByDistance returns; the first
            // and last entries are the outer plates used for ordering and projections below.
            List<Tuple<Double, IPlate>> tplts = plts.SortByDistance();

            Tuple<Double, IPlate> fTplt = tplts[0];
            Tuple<Double, IPlate> lTplt = tplts.Last();

            if (par.type == Fastener.Contact)
            {
                // Each neighbouring pair in sorted order is checked, with the earlier plate
                // serving as host of the pair.
                for (Int32 i = 1; i < tplts.Count; i++)
                {
                    IPlate pltHost = tplts[i - 1].Item2;
                    IPlate pltCon = tplts[i].Item2;

                    // Both outlines are expressed in the host's plane coordinates so they can be
                    // overlapped in 2D.
                    IRegion2D regHost = GeomOperation.ConvertTo2D(pltHost.Geometry, pltHost.PlaneCoordSystem);
                    IRegion2D regCon = GeomOperation.ConvertTo2D(pltCon.Geometry, pltHost.PlaneCoordSystem);

                    IPolygon2D[] overlap = regHost.Overlap(regCon, 5, 100000000, false).Outlines.ToArray();

                    Point3D cogCon;
                    // With a real overlap, the first vertex of the first overlap outline, moved
                    // back to global space, is the point where the gap is measured; otherwise the
                    // host plane origin is used.
                    if (overlap.Length != 0 && overlap[0].Area > 0)
                    {
                        Point vertex = overlap[0][0];
                        cogCon = pltHost.PlaneCoordSystem.TransformToGlobal(new Point3D(vertex.X, vertex.Y, 0));
                    }
                    else
                    {
                        cogCon = pltHost.Plane.Origin;
                    }

                    // Example: plates 0.010 and 0.020 thick whose planes are 0.0165 apart give
                    // 0.0165 - 0.015 = 0.0015, which is within the 0.002 limit; planes 0.018 apart
                    // give 0.003 and throw.
                    Double dist = pltCon.Plane.DistanceTo(ref cogCon) - ((0.5 * pltHost.Thickness) + (0.5 * pltCon.Thickness));
                    Boolean cpTest = dist > ConnectorGridCommand.ContactPlateDistanceLimit;
                    if (cpTest)
                    {
                        PLConverter converter = new PLConverter();

                        // The limit and the measured gap are turned into text for the error
                        // message; only the gap conversion is passed a unit argument.
                        object maxStr = converter.ConvertTo(ConnectorGridCommand.ContactPlateDistanceLimit, typeof(String), null, null);
                        object dstStr = converter.ConvertTo(dist, typeof(String), R.T_UNIT(), null);

                        throw new Exception(R.T_PLATES_DIST_LESS_MAX() + String.Format(" ({0}, {1})", maxStr, dstStr));
                    }
                }
            }
            else if (par.type == Fastener.Bolt)
            {
                if (tplts.Count < 2)
                {
                    throw new Exception(R.T_NO_SEC_HOST_PLATE());
                }

                // Normals are compared against the reference plate, and the absolute dot product
                // accepts both same and opposite directions. For unit axes a tilt of 8° (cos
                // 0.990) passes the 0.01 tolerance, while 10° (cos 0.985) throws.
                Vector3D normHost = plt.PlaneCoordSystem.AxisZ;
                for (Int32 i = 1; i < plts.Length; i++)
                {
                    if (!FuzzyComparer.AreEqual(Math.Abs(normHost * plts[i].PlaneCoordSystem.AxisZ), 1, 1.0e-2))
                    {
                        throw new Exception(R.T_PLATES_NORMALS_NOT_EQUAL());
                    }
                }
            }
            else if (par.type == Fastener.Anchor)
            {
                // The host is the given host plate, else the secondary host. With neither and a
                // concrete block given, it is looked up through an existing anchor grid on that
                // block, and the side comes from the block.
                IPlate hostPlt = par.hostPlate ?? par.secHostPlate;
                PlateSideCode sideCode = par.plateSide;
                if (hostPlt == null && par.concreteBlock is ConcreteBlock bl)
                {
                    hostPlt = ConnectorGridCommand.GetConcreteBlockPlate(par.concreteBlock, plts, model);
                    sideCode = bl.Side;
                }

                if (hostPlt != null)
                {
                    Point3D curPt = fTplt.Item2.Plane.Origin;

                    // Signed distance of the first outer plate from the host plane. If it is zero,
                    // that plate lies in the host plane, so the last plate is measured instead and
                    // its sign is flipped to keep the same meaning.
                    Double tl = hostPlt.Plane.DistanceTo(ref curPt);
                    if (FuzzyComparer.IsZero(tl, 1.0e-9))
                    {
                        curPt = lTplt.Item2.Plane.Origin;
                        tl = -hostPlt.Plane.DistanceTo(ref curPt);
                    }

                    // On the lower side a negative distance reverses the order; on the other side
                    // a zero or positive one does. Only fTplt is refreshed after the reversal, and
                    // the reversed order also feeds the grid parameters.
                    if (sideCode == PlateSideCode.LowerSide ? tl < 0 : tl >= 0)
                    {
                        tplts.Reverse();
                        fTplt = tplts[0];
                    }
                }
            }

            Matrix44 cs;
            if (par.definedBy == DefinedBy.CoordSys)
            {
                // coordValues must hold at least twelve numbers: the origin followed by the X, Y
                // and Z directions.
                Double[] vls = par.coordValues.ToArray();

                cog = new Point3D(vls[0], vls[1], vls[2]);
                dirX = new Vector3D(vls[3], vls[4], vls[5]);
                dirY = new Vector3D(vls[6], vls[7], vls[8]);
                dirZ = new Vector3D(vls[9], vls[10], vls[11]);

                // Only the origin is projected onto the reference plate; the three directions are
                // used as given.
                cog = GeomOperation.ProjectPoint(plt.Plane, cog, plt.Plane.Normal);
                cs = new Matrix44(cog, dirX, dirY, dirZ);
            }
            else
            {
                // The first plate's origin is projected onto the last plate's plane along the
                // first plate's normal. The vector back to that origin points across the plate
                // stack.
                Point3D cogMid = GeomOperation.ProjectPoint(lTplt.Item2.Plane, fTplt.Item2.Plane.Origin, fTplt.Item2.Plane.Normal);

                MediaVector3D normX = fTplt.Item2.Plane.Origin - cogMid;
                // With one plate, or with end plates in the same plane, the vector has no length,
                // so the first plate's normal is used instead.
                if (FuzzyComparer.IsZero(normX.Length, 1.0e-9))
                {
                    normX = fTplt.Item2.Plane.Normal;
                }
                else
                {
                    normX.Normalize();
                }

                // The stack direction is passed as the third axis, with the reference plate's X
                // and Y axes.
                cs = new Matrix44(plt.PlaneCoordSystem.AxisX, plt.PlaneCoordSystem.AxisY, GeomOperation.ToVector3D(normX));

                // In host-point mode the origin is the reference plate's origin when there is no
                // host element; otherwise it is the host connection point projected onto the
                // reference plate.
                if (par.fasteningParam.UseHostPoint)
                {
                    if (par.HostElement == null)
                    {
                        cog = GeomOperation.ToMediaPoint(plt.PlaneCoordSystem.Origin);
                    }
                    else
                    {
                        Point3D hgCog = GeomOperation.ToMediaPoint(par.HostElement.ConnectionPoint);

                        if (par.HostElement.IsSegment2D())
                        {
                            StraightLine line = par.HostElement.Axis;
                            IBeamProperties bOrSegProps = par.HostElement.CrossSection as IBeamProperties;
                            // For a segment the point moves half the section height against the
                            // axis direction; a height of 0.3 moves it 0.15 back.
                            hgCog = hgCog + (-0.5 * bOrSegProps.Height() * line.Direction);
                        }

                        cog = GeomOperation.ProjectPoint(plt.Plane, hgCog, plt.Plane.Normal);
                    }
                }
                else if (par.HostElement == null)
                {
                    cog = GeomOperation.ToMediaPoint(plt.PlaneCoordSystem.Origin);
                }
                else
                {
                    Point3D hostPt;
                    // A segment that is not a 2D member uses the script context origin; otherwise
                    // the host axis point is taken to global space and projected onto the axis.
                    if (!par.HostElement.IsMember2D() && par.HostElement.IsSegment2D())
                    {
                        hostPt = GeomOperation.ToMediaPoint(context.CoordSystem.Origin);
                    }
                    else
                    {
                        StraightLine origAxis = par.HostElement.Axis;
                        hostPt = GeomOperation.ProjectPointOnLine(par.HostElement.GetGlobalPoint(origAxis.Point), ref origAxis);
                    }

                    cog = GeomOperation.ProjectPoint(plt.Plane, hostPt, plt.Plane.Normal);
                }

                // Last, the origin is projected along the stack direction onto the first outer
                // plate's plane, so it lies on that plate after any anchor reordering.
                cog = GeomOperation.ProjectPoint(fTplt.Item2.Plane, cog, normX);
                cs.SetOrigin(cog);
            }

            // Contact grids get a member from ContactParam.CreateMember on their fastening
            // parameters before the grid parameters are built from them.
            if (par.type == Fastener.Contact)
            {
                (par.fasteningParam as FasteningParamWrp).Member = ContactParam.CreateMember();
            }

            // Grid plates follow the sorted, possibly reversed, order, not the selection order.
            ConnectorGridParam gridParam = ConnectorGridParam.Create(tplts.Select(tp => tp.Item2), par.fasteningParam);
            Matrix44 m_cs = ConnectorGridParam.GetMatrix(par.fasteningParam, par.type, gridParam.Plates.ToArray(), plt, cs) as Matrix44;
            // Any edit mode other than None takes the anchor path and creates an anchor grid,
            // whatever par.type says.
            if (par.editMode != ItemType.None)
            {
                IPlate hostPlt = par.hostPlate ?? par.secHostPlate;
                // Every side other than LowerSide is treated as UpperSide.
                PlateSideCode sideCode = par.plateSide == PlateSideCode.LowerSide ? PlateSideCode.LowerSide : PlateSideCode.UpperSide;

                // New mode builds a block from the host plate, which yields null when there is no
                // host and then throws below; other modes reuse the given block.
                IConcreteBlock concBlk = par.editMode == ItemType.New ?
                    ConnectorGridCommand.CreateConcreteBlock(context, par.concreteBlockParam, hostPlt, sideCode, model) :
                    par.concreteBlock;

                if (concBlk == null)
                {
                    throw new Exception(R.T9012());
                }

                // The grid's Z axis points opposite the block's Z axis.
                m_cs.AxisZ = concBlk.CoordinateSystem.AxisZ * -1d;

                if (tplts.Count > 1)
                {
                    // With several plates, the origin is moved onto whichever outer plate
                    // GetIntersectionPoint picks against the block's Z axis.
                    m_cs.Origin = ConnectorGridCommand.GetIntersectionPoint(tplts, concBlk.CoordinateSystem.AxisZ, m_cs.Origin);
                }

                IAnchorGrid anchorGrid = model.Factory.CreateFastenerGrid(context, gridParam, m_cs, Fastener.Anchor, default(Rect)) as IAnchorGrid;

                anchorGrid.ConcreteBlock = concBlk;

                // Without an explicit host, the plate is found through an anchor grid already
                // attached to the same block.
                IPlate hostPlate = hostPlt ?? ConnectorGridCommand.GetConcreteBlockPlate(concBlk, gridParam.Plates, model);

                anchorGrid.HostPlate = hostPlate;

                // ConfigureAnchorGrid runs first because it sets the transfer method tested next.
                ConnectorGridCommand.ConfigureAnchorGrid(anchorGrid, par.concreteBlockParam, par.editMode, context, model);

                // The shear iron member is added only when the method is ShearIron and a material
                // name is given; in edit mode the method comes from an existing grid while the
                // material still comes from par.
                if (anchorGrid.ShearForceTransferMethod == ShearForceTransferMethods.ShearIron)
                {
                    if (!String.IsNullOrEmpty(par.concreteBlockParam.ShearIronMaterial))
                    {
                        ConnectorGridCommand.AddWeldsToMember(context, model, hostPlate, concBlk, par.Weld1, par.Weld2, par.concreteBlockParam);
                    }
                }
            }
            else
            {
                // Without an edit mode, a plain grid of the requested type is created and nothing
                // further is attached.
                model.Factory.CreateFastenerGrid(context, gridParam, m_cs, par.type, default(Rect));
            }

            return null;
        }

        /// <summary>
        /// Builds a plane through pt with the given normal and compares the two outer plate origins
        /// against it. The one with the larger DistanceTo value wins; for example, 0.05 beats 0.02.
        /// The plane's origin is then projected along the normal onto that plate's plane.
        /// </summary>
        static IPoint3D GetIntersectionPoint(List<Tuple<Double, IPlate>> plates, Vector3D norm, IPoint3D pt)
        {
            Tuple<Double, IPlate> fMin = plates[0];
            Tuple<Double, IPlate> lMin = plates.Last();

            Plane3D pl = new Plane3D(GeomOperation.ToMediaPoint(pt), GeomOperation.ToMediaVector(norm));

            Point3D c1 = fMin.Item2.Plane.Origin;
            Double fDist = pl.DistanceTo(ref c1);
            c1 = lMin.Item2.Plane.Origin;
            if (pl.DistanceTo(ref c1) > fDist)
            {
                fMin = lMin;
            }

            return GeomOperation.ToIPoint3D(GeomOperation.ProjectPoint(fMin.Item2.Plane, pl.Origin, pl.Normal));
        }

        /// <summary>
        /// Finds the first anchor grid in the model that uses this block. If that grid has a host
        /// plate, returns the first given plate whose plane passes within 0.005 of the host plate's
        /// origin, else null.
        /// </summary>
        static IPlate GetConcreteBlockPlate(IConcreteBlock block, IEnumerable<IPlate> plates, IConnectionModel model)
        {
            IAnchorGrid anchorGrid1 = model.Fasteners.Items.OfType<IAnchorGrid>().FirstOrDefault(grid => grid.ConcreteBlock == block);

            if (anchorGrid1 != null && anchorGrid1.HostPlate != null)
            {
                Point3D cogPl = anchorGrid1.HostPlate.Plane.Origin;
                return plates.FirstOrDefault(p => FuzzyComparer.IsZero(p.Plane.DistanceTo(ref cogPl), 0.005));
            }

            return null;
        }

        /// <summary>
        /// Returns null when no host plate is given, before anything is created. The block's
        /// outline is the host plate's bounding rectangle, padded by the offsets and pushed off the
        /// plate face on the chosen side.
        /// </summary>
        static internal IConcreteBlock CreateConcreteBlock(IScriptExecutionContext context, IConcreteBlockParam par, IPlate hostPlate, PlateSideCode side, IConnectionModel model)
        {
            if (hostPlate == null)
            {
                return null;
            }

            // creating block
            IConcreteBlock block = model.Factory.CreateConcreteBlock(context);
            (block as ConcreteBlock).Side = side;
            block.Length = par.Length;
            Offset offset = new Offset(par.Offset);
            block.Offset = offset;

            // Material is set only when a name is given; a found material that is not concrete
            // leaves it null.
            if (!String.IsNullOrEmpty(par.ConcMatUserName))
            {
                IMatConcrete concMat = context.FindMaterial(par.ConcMatUserName) as IMatConcrete;
                block.Material = concMat;
            }

            Rect rt = GeomOperation.ConvertTo2D(hostPlate.Geometry.Outline, hostPlate.PlaneCoordSystem).BoundingBox;
            IConnectedBeam hostBm = hostPlate.Owner as IConnectedBeam;
            // For a host beam that is not a 2D member and whose section gives segment parameters,
            // the rectangle's width becomes the section height.
            if (hostBm != null && !hostBm.IsMember2D())
            {
                if (hostBm.CrossSection is ICreateSegmentParam segProps)
                {
                    if (hostBm.IsSegment2D())
                    {
                        // Centres the narrower width in the outline; a box 300 wide with height
                        // 200 moves its start 50 further along x.
                        Double rdcX = (rt.Width - segProps.Height) * 0.5;
                        Point p = rt.Location;
                        rt.Location = new Point(p.X + rdcX, p.Y);
                    }

                    rt.Width = segProps.Height;
                }
            }

            // Left and bottom offsets move the start outward, right and top extend the far corner;
            // a 0.4 by 0.3 box with 0.05 on each side becomes 0.5 by 0.4.
            rt = new Rect(rt.Location - new Vector(offset.Left, offset.Bottom), rt.BottomRight + new Vector(offset.Right, offset.Top));

            // Five points close the rectangle by repeating the first corner.
            Polygon2D profPts = new Polygon2D(5);
            profPts.Add(rt.BottomRight);
            profPts.Add(rt.BottomLeft);
            profPts.Add(rt.TopLeft);
            profPts.Add(rt.TopRight);
            profPts.Add(rt.BottomRight);
            IPolyLine3D poly = GeometryTools.ToPolyLine3D(profPts, hostPlate.PlaneCoordSystem);

            // The profile moves along the normal, positive for the upper side and negative
            // otherwise, by half the plate thickness plus the base plate thickness when a contact
            // type is set. Thickness 0.02 and base 0.01 give ±0.02.
            Int32 mtpl = side == PlateSideCode.UpperSide ? 1 : -1;
            MediaVector3D normHost = hostPlate.Plane.Normal * mtpl * ((0.5 * hostPlate.Thickness) + (par.BasePlateContactType == BasePlateContactType.None ? 0 : par.BasePlateThickness));
            poly.Transform(normHost);

            IConcreteBlock blk = block;
            Region3D reg = new Region3D();
            reg.Add(poly);
            blk.SetShape(reg);

            // The placement copies the host plane system; the upper side then turns a half turn
            // about X, which flips Y and Z.
            block.Placement = new Matrix44(hostPlate.PlaneCoordSystem);

            if (side == PlateSideCode.UpperSide)
            {
                block.CoordinateSystem.Rotate(Math.PI, block.CoordinateSystem.AxisX);
            }

            // The origin gets the same shift as the profile so it stays on the block face.
            block.CoordinateSystem.Origin = GeomOperation.Move(block.CoordinateSystem.Origin, GeomOperation.ToVector3D(normHost));
            return block;
        }

        /// <summary>
        /// Adds a shear iron as a new member whose axis follows the block's Z, placed from the
        /// plate centre plane, then welds each plate of that member to the host plate.
        /// </summary>
        internal static void AddWeldsToMember(IScriptExecutionContext context, IConnectionModel model, IPlate plt, IConcreteBlock concreteBlock, IWeldDataParam w1, IWeldDataParam w2, IConcreteBlockParam param)
        {
            Double thick = param.ShearIronDepth;
            AddedMemberParam par = new AddedMemberParam();
            // Math.Max with zero keeps a negative depth from giving a negative length.
            par.Length = Math.Max(0, thick);
            par.Rotation = 0;
            AddedMemberParam shirnParam = par;

            // Local axes: X along the block's Z axis, Y and Z along the plate's normalized X and Y
            // axes.
            Matrix44 cs = new Matrix44(concreteBlock.CoordinateSystem.AxisZ, plt.PlaneCoordSystem.AxisX.Normalized(), plt.PlaneCoordSystem.AxisY.Normalized());

            shirnParam.MaterialName = param.ShearIronMaterial;
            shirnParam.Position = PositionCode.Custom;
            // Offset from the context origin to the plate origin, plus half the plate thickness
            // along the new X axis.
            MediaVector3D plnOrigDist = (GeomOperation.ToMediaPoint(plt.PlaneCoordSystem.Origin) - GeomOperation.ToMediaPoint(context.CoordSystem.Origin)) + (0.5 * plt.Thickness * GeomOperation.ToMediaVector(cs.AxisX));
            Point3D cnvOrgPos = GeomOperation.ToMediaPoint(param.ShearIronPosition);
            // Clearing the origin makes the transform only rotate the stored position from plate
            // axes into global axes, without moving it.
            Matrix44 m = new Matrix44(plt.PlaneCoordSystem);
            m.SetOrigin(default(Point3D));
            Point3D lclOrgPos = m.Transform(cnvOrgPos);
            shirnParam.X = plnOrigDist.X + lclOrgPos.X;
            shirnParam.Y = plnOrigDist.Y + lclOrgPos.Y;
            shirnParam.Z = plnOrigDist.Z + lclOrgPos.Z;
            shirnParam.Project = context.Project;
            shirnParam.PlacementDef = PlacementDefinitionType.Lcs;
            // The nine components of the three axes are copied in order X, Y, Z into the direction
            // fields.
            shirnParam.Direction = cs.AxisX.DirectionX;
            shirnParam.Dir1 = cs.AxisX.DirectionY;
            shirnParam.Dir2 = cs.AxisX.DirectionZ;
            shirnParam.Dir3 = cs.AxisY.DirectionX;
            shirnParam.DirP1 = cs.AxisY.DirectionY;
            shirnParam.DirP2 = cs.AxisY.DirectionZ;
            shirnParam.DirP3 = cs.AxisZ.DirectionX;
            shirnParam.DirP4 = cs.AxisZ.DirectionY;
            shirnParam.DirP5 = cs.AxisZ.DirectionZ;
            shirnParam.CrossSection = param.ShearIronCrossSection;

            IConnectedBeam editBm = AddedMemberCommand.Execute(context, shirnParam, model);
            IConnectedBeam shearIronGn = editBm as IConnectedBeam;
            // The ShearIron flag is added to whatever type the new member already has.
            editBm.Type = shearIronGn.Type | BeamType.ShearIron;

            // Plates with the SideShear flag get the first weld and all others the second; a null
            // weld or type None skips that plate.
            foreach (IPlate ipl in editBm.ConnectedMembers.Plates())
            {
                IWeldDataParam weld = null;
                if ((ipl.Type & PlateType.SideShear) > 0)
                {
                    weld = w1;
                }
                else
                {
                    weld = w2;
                }

                if (weld != null && weld.WeldType != WeldTypeCode.None)
                {
                    WeldTools.MakeWeld(context, model, ipl, plt, weld, null, false);
                }
            }
        }

        /// <summary>
        /// New mode fills base plate contact (only for a contact type other than None), the
        /// transfer method and shear iron data from the parameters. Other modes copy the method and
        /// any base plate contact from the first anchor grid in the model on the same block.
        /// </summary>
        internal static void ConfigureAnchorGrid(IAnchorGrid anchorGrid, IConcreteBlockParam param, ItemType mode, IScriptExecutionContext context, IConnectionModel model)
        {
            if (mode == ItemType.New)
            {
                if (param.BasePlateContactType != BasePlateContactType.None)
                {
                    BasePlateContact basePlate = new BasePlateContact();
                    basePlate.Type = param.BasePlateContactType;
                    basePlate.Thickness = param.BasePlateThickness;
                    anchorGrid.BasePlateContact = basePlate;
                }

                anchorGrid.ShearForceTransferMethod = param.ShearForceTransferMethod;
                if (param.ShearForceTransferMethod == ShearForceTransferMethods.ShearIron)
                {
                    if (!String.IsNullOrEmpty(param.ShearIronMaterial))
                    {
                        ShearIron shearIron = new ShearIron();
                        // An unknown material name falls back to the default lookup with an empty
                        // name.
                        shearIron.Material = context.FindMaterialOrDefault(param.ShearIronMaterial, String.Empty);
                        shearIron.Depth = param.ShearIronDepth;
                        shearIron.Position = param.ShearIronPosition;
                        shearIron.CrossSection = param.ShearIronCrossSection;
                        anchorGrid.ShearIronInfo = shearIron;
                    }
                }
            }
            else
            {
                IAnchorGrid grid = model.Fasteners.Items.OfType<IAnchorGrid>().FirstOrDefault(g => g.ConcreteBlock == anchorGrid.ConcreteBlock);
                if (grid != null)
                {
                    anchorGrid.ShearForceTransferMethod = grid.ShearForceTransferMethod;
                    if (grid.BasePlateContact != null)
                    {
                        anchorGrid.BasePlateContact = grid.BasePlateContact;
                    }
                }
            }
        }
    }
}
