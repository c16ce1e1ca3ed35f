/*
 * Builds support positions and prestressing tendon data for a lateral-torsional buckling check of
 * a design member. It covers three load situations: lifting, transport and the final supported
 * state. A public dispatcher picks the right support builder from the runtime type of the
 * situation data. Each builder finds the element and element-relative position at a point along
 * the member, reads that element's eccentricity and local axes, and shifts the eccentricity to the
 * top or bottom of the cross-section's bounding box. Tendons allocated to the member get
 * short-term losses, and these helpers then locate where a tendon crosses a section plane.
 */
using GALVENO;
using GALVENO.Common.CheckMember;
using GALVENO.Common.Prestress;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Characteristics;
using GALVENO.Geometry3D;
using GALVENO.Services.Common;
using GALVENO.Services.Concrete;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.Prestress;
using GALVENO.Services.Setup;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Structure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace AnalysisModelCreator.Ltb
{
    /// <summary>
    /// Every support builder below puts its eccentricity in the form (0, y, z). The section's 2D X
    /// goes into local y and 2D Y goes into local z, added to the element's own centroid
    /// eccentricity.
    /// </summary>
    public static class LtbCalculationHelper
    {
        /// <summary>
        /// Returns intermediate supports position or empty list.
        /// </summary>
        internal static IList<SupportPosition> GetIntermediateSupportPosition(ILTBData ltbData, DesignMemberWrapper dmw)
        {
            // An empty list is returned for any other situation type and for final supports that
            // are neither bonded nor unbonded, so callers can iterate without a null check.
            List<SupportPosition> list = new List<SupportPosition>();
            var finalSupport = ltbData as ILTBDataFinalSupports;
            if (finalSupport != null)
            {
                /// intermediate supports can be only in final phase for BOND and PERMANENTLY_UNBONDED types
                if (finalSupport.SupportType == LTBSupportType.BONDED || finalSupport.SupportType == LTBSupportType.UNBONDED)
                {
                    double memberLength = dmw.Length;

                    // The count is held as a double so the division below stays in floating point.
                    // With a length of 12 and 2 supports, the spacing is 12 / 3 = 4, giving
                    // supports at 4 and 8 (relative 1/3 and 2/3). With 0 supports the loop never
                    // runs.
                    double numberOfIntermediateSupports = finalSupport.NumberOfIntermediateSupports;
                    double intermediateSupportDistance = memberLength / (numberOfIntermediateSupports + 1);
                    for (int i = 0; i < numberOfIntermediateSupports; i++)
                    {
                        double calculationPosition = intermediateSupportDistance * (i + 1);

                        // The position is measured along the whole design member, and the lookup
                        // maps it to one element plus the relative position inside that element.
                        // The cross-section, eccentricity and LCS below are all read at that
                        // element position.
                        IElement1D element = dmw.GetElementOnDesignMember(calculationPosition, false, true, out double elementPosition, out _, 1e-05);

                        //  centroid ecc calculated from localCss
                        Vector3D ecc = element.GetEccentricity(elementPosition);

                        var cs = GetCrossSectionOnPosition(element, elementPosition);
                        //  the distance from vertical position to the centroid of CSS on given position
                        var distance = new Vector(0, 0);
                        // FIRST puts the support at the top of the section's bounding box and LAST
                        // at the bottom. Any other value leaves the distance at zero, so the
                        // support stays at the centroid eccentricity.
                        switch (finalSupport.VerticalPositionType)
                        {
                            case VerticalPositionType.FIRST:
                                distance = GetTopCenterCss(cs);
                                break;
                            case VerticalPositionType.LAST:
                                distance = GetBottomCenterCss(cs);
                                break;
                            default:
                                break;
                        }

                        //  add eccentricity between CSS centroid and specified vertical position
                        ecc = ecc + new Vector3D(0, distance.X, distance.Y);

                        //  last LCS on the element
                        IMatrix44 lcs = element.GetLcsOnPosition(elementPosition);

                        // RelPosition is relative to the full member length. ElementRelPosition is
                        // relative to the single element returned by the lookup.
                        list.Add(new SupportPosition()
                        {
                            Position = dmw.GetPointOnPosition(calculationPosition),
                            RelPosition = calculationPosition / dmw.Length,
                            ElementRelPosition = elementPosition,
                            Element = element,
                            Ecc = ecc,
                            Lcs = new CoordSystemByVector(lcs.AxisX, lcs.AxisY, lcs.AxisZ),
                        });
                    }

                }
            }
            return list;
        }


        /// <summary>
        /// The first matching interface wins, so an object that implemented more than one of these
        /// would be treated as lifting before transport before final. Any other type gives null, so
        /// callers must handle a missing support.
        /// </summary>
        public static SupportPosition GetSupportPosition(bool left, ILTBData ltbData, DesignMemberWrapper dmw)
        {
            if (ltbData is ILTBDataLifting llb)
            {
                return GetSupportPositionLifting(left, llb, dmw);
            }

            if (ltbData is ILTBDataTransport transport)
            {
                return GetSupportPositionTransport(left, transport, dmw);
            }

            if (ltbData is ILTBDataFinalSupports final)
            {
                return GetSupportPositionFinal(left, final, dmw);
            }

            return null;
        }

        /// <summary>
        /// Lifting supports hang from the top of the section. The left eye sits
        /// DistanceFromBeginning from the start and the right eye sits DistanceFromEnd back from
        /// the end. The lateral eccentricity and the lifting-eye length on each side shift the
        /// support point sideways and upward.
        /// </summary>
        private static SupportPosition GetSupportPositionLifting(bool left, ILTBDataLifting ltbData, DesignMemberWrapper dmw)
        {
            SupportPosition supportPosition = new SupportPosition();

            if (left)    // left support
            {
                //  calculation position on design member
                var calculationPosition = ltbData.DistanceFromBeginning;

                IElement1D element = dmw.GetElementOnDesignMember(calculationPosition, false, true, out double elementPosition, out _, 1e-05);
                //  centroid ecc calculated from localCss
                Vector3D ecc = element.GetEccentricity(elementPosition);

                var distance = GetTopCenterCss(GetCrossSectionOnPosition(element, elementPosition));

                //  add eccentricity between CSS centroid and vertical position (IPS)
                ecc = ecc + new Vector3D(0, distance.X + ltbData.LeftLateralEccentricity, distance.Y + ltbData.LeftLengthOfLiftingEye);

                //  last LCS on the element
                IMatrix44 lcs = element.GetLcsOnPosition(elementPosition);

                supportPosition.Position = dmw.GetPointOnPosition(calculationPosition);
                supportPosition.RelPosition = calculationPosition / dmw.Length;
                supportPosition.ElementRelPosition = elementPosition;
                supportPosition.Element = element;
                supportPosition.Ecc = ecc;
                supportPosition.Lcs = new CoordSystemByVector(lcs.AxisX, lcs.AxisY, lcs.AxisZ);

                // For a single crane hook, the sling angle is computed from the hook height and
                // the horizontal global-X distance between the eye and the centroid of the
                // member's 1D members. Any other sling type is treated as vertical (π/2).
                if (ltbData.SlingType == SlingType.POINT_CRANE_HOOK)
                {
                    var comp = BeamDecomposition.GetCentroid(dmw.DesignMember.Members.OfType<IMember1D>().ToList(), 123);
                    var h = ltbData.HeightOfCraneHook;
                    var distX = comp.X - supportPosition.Position.X;

                    // When the eye lies directly under the centroid in X, the sling is vertical.
                    // This branch also keeps h / distX from dividing by zero.
                    if (distX.IsZero(1e-9))
                    {
                        supportPosition.Angle = Math.PI / 2;
                    }
                    else
                    {
                        // For example, with a hook height of 2 and the centroid 2 further along X
                        // than the eye, the angle is atan(2 / 2) = π/4. If the centroid lies at a
                        // smaller X than the eye, distX is negative and the angle becomes
                        // negative.
                        supportPosition.Angle = Math.Atan(h / distX);
                    }
                }
                else
                {
                    supportPosition.Angle = Math.PI / 2;
                }
            }
            else
            {
                // The right eye is measured back from the member end. For example, with a length
                // of 10 and DistanceFromEnd 1.5, the eye is at 8.5.
                var calculationPosition = dmw.Length - ltbData.DistanceFromEnd;

                IElement1D element = dmw.GetElementOnDesignMember(calculationPosition, false, true, out double elementPosition, out _, 1e-05);
                //  centroid ecc calculated from localCss
                Vector3D ecc = element.GetEccentricity(elementPosition);

                var distance = GetTopCenterCss(GetCrossSectionOnPosition(element, elementPosition));

                //  add eccentricity between CSS centroid and vertical position (IPS)
                ecc = ecc + new Vector3D(0, distance.X + ltbData.RightLateralEccentricity, distance.Y + ltbData.RightLengthOfLiftingEye);

                //  last LCS on the element
                IMatrix44 lcs = element.GetLcsOnPosition(elementPosition);

                supportPosition.Position = dmw.GetPointOnPosition(calculationPosition);
                supportPosition.RelPosition = calculationPosition / dmw.Length;
                supportPosition.ElementRelPosition = elementPosition;
                supportPosition.Element = element;
                supportPosition.Ecc = ecc;
                supportPosition.Lcs = new CoordSystemByVector(lcs.AxisX, lcs.AxisY, lcs.AxisZ);

                if (ltbData.SlingType == SlingType.POINT_CRANE_HOOK)
                {
                    var comp = BeamDecomposition.GetCentroid(dmw.DesignMember.Members.OfType<IMember1D>().ToList(), 123);
                    var h = ltbData.HeightOfCraneHook;
                    // The distance is taken the other way round, and the resulting angle is
                    // negated. A symmetric layout therefore gives equal and opposite angles on the
                    // left and right; for example, a left support at +π/4 is matched by a right
                    // support at −π/4.
                    var distX = supportPosition.Position.X - comp.X;

                    if (distX.IsZero(1e-9))
                    {
                        supportPosition.Angle = -Math.PI / 2;
                    }
                    else
                    {
                        supportPosition.Angle = -Math.Atan(h / distX);
                    }
                }
                else
                {
                    supportPosition.Angle = -Math.PI / 2;
                }
            }

            return supportPosition;
        }

        /// <summary>
        /// Transport supports sit under the section on the truck and trailer bearings. The left
        /// support uses PositionOfTruck and the right uses PositionOfTrailer. Both are measured
        /// from opposite ends by default, and FROM_END swaps which end each is measured from.
        /// </summary>
        private static SupportPosition GetSupportPositionTransport(bool left, ILTBDataTransport ltbData, DesignMemberWrapper dmw)
        {
            SupportPosition supportPosition = new SupportPosition();

            if (left)    // left support
            {
                //  calculation position on design member
                var calculationPosition = ltbData.PositionOfTruck;
                // By default the truck position is taken from the member start. With FROM_END and
                // a length of 20, a truck value of 3 becomes 17.
                if (ltbData.PositionOfTruckType == PositionOfTruckType.FROM_END)
                {
                    calculationPosition = dmw.Length - ltbData.PositionOfTruck;
                }

                IElement1D element = dmw.GetElementOnDesignMember(calculationPosition, false, true, out double elementPosition, out _, 1e-05);
                //  centroid ecc calculated from localCss
                Vector3D ecc = element.GetEccentricity(elementPosition);

                // The support point is the bottom of the bounding box, lowered further by the
                // bearing height. That is why the bearing height is subtracted in the local z
                // component.
                var distance = GetBottomCenterCss(GetCrossSectionOnPosition(element, elementPosition));

                //  add eccentricity between CSS centroid and vertical position (IPS)
                ecc = ecc + new Vector3D(0, distance.X, distance.Y - ltbData.TruckBearingHeight);

                //  last LCS on the element
                IMatrix44 lcs = element.GetLcsOnPosition(elementPosition);

                supportPosition.Position = dmw.GetPointOnPosition(calculationPosition);
                supportPosition.RelPosition = calculationPosition / dmw.Length;
                supportPosition.ElementRelPosition = elementPosition;
                supportPosition.Element = element;
                supportPosition.Ecc = ecc;
                supportPosition.Lcs = new CoordSystemByVector(lcs.AxisX, lcs.AxisY, lcs.AxisZ);
            }
            else
            {
                // The trailer position defaults to being measured from the member end. FROM_END,
                // which is read from the truck setting, flips it to be measured from the start.
                var calculationPosition = dmw.Length - ltbData.PositionOfTrailer;
                if (ltbData.PositionOfTruckType == PositionOfTruckType.FROM_END)
                {
                    calculationPosition = ltbData.PositionOfTrailer;
                }

                IElement1D element = dmw.GetElementOnDesignMember(calculationPosition, false, true, out double elementPosition, out _, 1e-05);
                //  centroid ecc calculated from localCss
                Vector3D ecc = element.GetEccentricity(elementPosition);

                var distance = GetBottomCenterCss(GetCrossSectionOnPosition(element, elementPosition));

                //  add eccentricity between CSS centroid and vertical position (IPS)
                ecc = ecc + new Vector3D(0, distance.X, distance.Y - ltbData.TrailerBearingHeight);

                //  last LCS on the element
                IMatrix44 lcs = element.GetLcsOnPosition(elementPosition);

                supportPosition.Position = dmw.GetPointOnPosition(calculationPosition);
                supportPosition.RelPosition = calculationPosition / dmw.Length;
                supportPosition.ElementRelPosition = elementPosition;
                supportPosition.Element = element;
                supportPosition.Ecc = ecc;
                supportPosition.Lcs = new CoordSystemByVector(lcs.AxisX, lcs.AxisY, lcs.AxisZ);
            }

            return supportPosition;
        }

        /// <summary>
        /// Final supports are placed at the bottom of the section, offset along the member by the
        /// left and right distances and sideways by the lateral eccentricities.
        /// </summary>
        private static SupportPosition GetSupportPositionFinal(bool left, ILTBDataFinalSupports ltbData, DesignMemberWrapper dmw)
        {
            SupportPosition supportPosition = new SupportPosition();

            var distanceL = ltbData.LeftDistanceFromBeginning;
            var eccL = ltbData.LeftLateralEccentricity;

            var distanceR = ltbData.RightDistanceFromEnd;
            var eccR = ltbData.RightLateralEccentricity;

            // Only FREE supports use the entered distances and eccentricities. Every other support
            // type is forced to the member ends with no lateral offset.
            if (ltbData.SupportType != LTBSupportType.FREE)
            {
                distanceL = 0;
                distanceR = 0;
                eccL = 0;
                eccR = 0;

            }

            // When RightSameAsLeft is set, the right support reuses the left values mirrored from
            // the end. For example, with a length of 10 and a left distance of 1, the right
            // support is placed at 9 with the left lateral eccentricity.
            if (left || ltbData.RightSameAsLeft)    // left support
            {
                //  position from left
                //  calculation position on design member
                var calculationPosition = left ? distanceL : dmw.Length - distanceL;
  
                IElement1D element = dmw.GetElementOnDesignMember(calculationPosition, false, true, out double elementPosition, out _, 1e-05);
                //  centroid ecc calculated from localCss
                Vector3D ecc = element.GetEccentricity(elementPosition);

                var distance = GetBottomCenterCss(GetCrossSectionOnPosition(element, elementPosition));

                //  add eccentricity between CSS centroid and vertical position (IPS)
                ecc = ecc + new Vector3D(0, distance.X + eccL , distance.Y);

                //  last LCS on the element
                IMatrix44 lcs = element.GetLcsOnPosition(elementPosition);

                supportPosition.Position = dmw.GetPointOnPosition(calculationPosition);
                supportPosition.RelPosition = calculationPosition / dmw.Length;
                supportPosition.ElementRelPosition = elementPosition;
                supportPosition.Element = element;
                supportPosition.Ecc = ecc;
                supportPosition.Lcs = new CoordSystemByVector(lcs.AxisX, lcs.AxisY, lcs.AxisZ);
            }
            else
            {
                // This branch is reached only for the right support when it has its own values,
                // measured back from the member end.
                var calculationPosition = dmw.Length - distanceR;
                //  position from right

                IElement1D element = dmw.GetElementOnDesignMember(calculationPosition, false, true, out double elementPosition, out _, 1e-05);
                //  centroid ecc calculated from localCss
                Vector3D ecc = element.GetEccentricity(elementPosition);

                var distance = GetBottomCenterCss(GetCrossSectionOnPosition(element, elementPosition));

                //  add eccentricity between CSS centroid and vertical position (IPS)
                ecc = ecc + new Vector3D(0, distance.X + eccR, distance.Y);

                //  last LCS on the element
                IMatrix44 lcs = element.GetLcsOnPosition(elementPosition);

                supportPosition.Position = dmw.GetPointOnPosition(calculationPosition);
                supportPosition.RelPosition = calculationPosition / dmw.Length;
                supportPosition.ElementRelPosition = elementPosition;
                supportPosition.Element = element;
                supportPosition.Ecc = ecc;
                supportPosition.Lcs = new CoordSystemByVector(lcs.AxisX, lcs.AxisY, lcs.AxisZ);
            }

            return supportPosition;
        }

        /// <summary>
        /// Returns the section at a relative position along the element. A prismatic element,
        /// meaning one with the same begin and end object or no end section, returns the begin
        /// section directly without interpolation.
        /// </summary>
        internal static ICrossSection GetCrossSectionOnPosition(IElement1D element1D, double relativePosition)
        {
            ICrossSection csBegin = element1D.CrossSectionBegin;
            ICrossSection csEnd = element1D.CrossSectionEnd;

            // The comparison is by reference, so two equal but separate section objects still go
            // through interpolation.
            if (csBegin == csEnd || csEnd == null)
            {
                return csBegin;
            }

            return CrossSectionInterpolation.InterpolateCrossSection(csBegin, csEnd, true, relativePosition);
        }

        /// <summary>
        /// Sums area × unit mass over the components whose phase is not after the given phase. The
        /// default of 100 passes every component whose phase is at most 100.
        /// </summary>
        internal static double GetCrossSectionWeight(ICrossSection crossSection, int phase = 100)
        {
            //  weight of cs in g/mm
            double weight = 0;
            Region2DCharacteristics region2DCharacteristic = new Region2DCharacteristics();
            foreach (var component in crossSection.Components.Items)
            {
                // Components with a later phase are skipped, so the weight reflects only the parts
                // present at that phase.
                if (component.Phase <= phase)
                {
                    var characteristic = component.CssCharact;
                    if (characteristic == null)
                    {
                        // When a component has no stored characteristics, its area is computed
                        // from the geometry using one shared calculator.
                        characteristic = (ICssCharacteristics)region2DCharacteristic.Calculate(component.Geometry);
                    }
                    var a = characteristic.A;
                    weight += a * component.Material.UnitMass;
                }
            }

            return weight;
        }

        /// <summary>
        /// Returns maximum centroid ecc
        /// </summary>
        private static Vector GetTopCenterCss(ICrossSection css, int phase = 100)
        {
            // The box is grown from each included component's outline bounds, so MaxY is the
            // highest point of the combined section in section coordinates.
            BoundingBox bb = new BoundingBox(0.0);

            foreach (var component in css.Components.Items)
            {
                if (component.Phase <= phase)
                {
                    var rectBounds = component.Geometry.Outline.Bounds;
                    bb.Inflate(rectBounds);
                }
            }

            // The X part is always zero, so callers that add distance.X gain only their own
            // lateral offsets.
            return new Vector(0, bb.MaxY);
        }

        /// <summary>
        /// Returns minimum centroid ecc
        /// </summary>
        private static Vector GetBottomCenterCss(ICrossSection css, int phase = 100)
        {
            // This is the same phase filtering and bounding-box growth as the top version, but it
            // returns the lowest point of the combined section.
            BoundingBox bb = new BoundingBox(0.0);

            foreach (var component in css.Components.Items)
            {
                if (component.Phase <= phase)
                {
                    var rectBounds = component.Geometry.Outline.Bounds;
                    bb.Inflate(rectBounds);
                }
            }

            return new Vector(0, bb.MinY);
        }

        /// <summary>
        /// Collects the post-tensioned (when post is set) and pretensioned (when pre is set)
        /// tendons allocated to the member. It then keeps only those listed by the prestressed
        /// attribute of the enclosing design member. Each tendon, or each member of a pretensioned
        /// group, is paired with its short-term loss result.
        /// </summary>
        internal static IList<Tuple<ITendon, ITendonResult>> GetTendons(IStructuralModel structModel, DesignMemberWrapper dmw, ICalculationSetup concreteSetup, IProjectDataConcrete projectDataConcrete, bool post, bool pre)
        {
            List<ITendon> allTendons = new List<ITendon>();
            if (post && structModel.ContainerStorage.IsContainer<IBondedTendon>())
            {
                // A tendon is taken when its solver allocation contains this member. The cast
                // assumes every bonded tendon also exposes solver data.
                IEnumerable<ITendon> tendons = structModel.ContainerStorage.GetContainer<IBondedTendon>().GetElements().Values.Where(t => (t as ITendonSolverData).Allocation.Contains(dmw.DesignMember));
                foreach (var item in tendons)
                {
                    // The contains check avoids duplicates when the same tendon object comes from
                    // both containers.
                    if (!allTendons.Contains(item))
                    {
                        allTendons.Add(item);
                    }
                }
            }

            if (pre && structModel.ContainerStorage.IsContainer<IPretensionedTendon>())
            {
                IEnumerable<ITendon> tendons = structModel.ContainerStorage.GetContainer<IPretensionedTendon>().GetElements().Values.Where(t => (t as ITendonSolverData).Allocation.Contains(dmw.DesignMember));
                foreach (var item in tendons)
                {
                    if (!allTendons.Contains(item))
                    {
                        allTendons.Add(item);
                    }
                }
            }

            IDesignMember prestressedDesignMembers = null;
            // The enclosing design member is the first one whose Members list contains this
            // member. If none is found, the attribute filter below is skipped and every collected
            // tendon is kept.
            if (structModel.ContainerStorage.IsContainer<IDesignMember>())
            {
                // prestressed attribute should be set to designMembers
                prestressedDesignMembers = structModel.ContainerStorage.GetContainer<IDesignMember>().GetElements().Values.FirstOrDefault(t => t.Members.Contains(dmw.DesignMember));
            }

            if (prestressedDesignMembers != null)
            {
                IPrestressedAttribute prestressedAttribute = prestressedDesignMembers.GetAttribute<IPrestressedAttribute>();
                if (prestressedAttribute != null)
                {
                    // Except builds a separate list, so removing from allTendons inside the loop
                    // does not change the collection being iterated.
                    var extra = allTendons.Except(prestressedAttribute.Tendons).ToList();
                    foreach (var tendon in extra)
                    {
                        allTendons.Remove(tendon);
                    }
                }
            }
               
            List<Tuple<ITendon, ITendonResult>> result = new List<Tuple<ITendon, ITendonResult>>();

            // get LossCalculationData
            LossesCalculatorProvider provider = new LossesCalculatorProvider();
            ILossesCalculationSetup lossesSetup = provider.CreateLossesCalculationSetup();

            // One losses setup is created once and shared by every tendon's loss calculation.
            foreach (var tendon in allTendons)
            {
                List<ITendon> peaceTendons = new List<ITendon>();
                // A pretensioned group is split into its individual tendons, so the result holds
                // one entry per piece rather than per group.
                if (tendon is IPretensionedTendonGroup)
                {
                    foreach (var t in (tendon as IPretensionedTendonGroup).Tendons)
                    {
                        peaceTendons.Add(t);
                    }
                }
                else
                {
                    peaceTendons.Add(tendon);
                }

                foreach (var peaceTendon in peaceTendons)
                {
                    ITendonResult tendonResult = null;
                    // The calculation data is null when no enclosing design member or prestressed
                    // attribute was found, and that null is passed to the losses calculation as
                    // is.
                    var calcData = GetPretensionedCalcData(concreteSetup, projectDataConcrete, prestressedDesignMembers, peaceTendon);

                    provider.CalculateShorttermLosses(peaceTendon as ITendonCalculationData, calcData, lossesSetup, out tendonResult);
                    result.Add(Tuple.Create(peaceTendon, tendonResult));
                }
            }

            return result;
        }

        /// <summary>
        /// For the elements on the left and right of an axis position, intersects the tendon's
        /// final geometry with the plane through the axis point normal to that side's local X. Each
        /// side stays null when its element is missing or no intersection is found.
        /// </summary>
        internal static Tuple<TendonPoint, TendonPoint> GetTendonPoint(AxisPosition axisPosition, ITendon tendon)
        {
            TendonPoint leftPoint = null;
            TendonPoint rightPoint = null;

            if(axisPosition.ElementLeft != null)
            {
                // The plane normal is the left LCS X axis expressed in global coordinates, so the
                // section cut follows the element direction on that side.
                Matrix44 lcs = new Matrix44(axisPosition.LeftLcs.VecX, axisPosition.LeftLcs.VecY, axisPosition.LeftLcs.VecZ);

                Vector3D leftVec = new Vector3D(1, 0, 0);
                leftVec = lcs.TransformToGCS(leftVec);

                PlaneIntersectionOperation.PlaneIntersection intersection = null;
                if (PlaneIntersectionOperation.GetNearestPlaneIntersection(tendon.Geometry.FinalGeometry, leftVec, axisPosition.Position, out intersection))
                {
                    IPoint3D pointOfIntersection = intersection.Intersection;

                    double pos = 0;
                    Vector3D tan = new Vector3D();
                    // The polylines are walked in order, summing their lengths, to turn the hit
                    // into an arc-length position along the whole tendon. For example, with
                    // polylines of length 3 and 5 and a hit at 0.4 on the second, the position is
                    // 3 + 0.4 × 5 = 5.
                    foreach (var polyline in tendon.Geometry.FinalGeometry)
                    {
                        double len = GeomOperation.GetLength(polyline);
                        if (polyline == intersection.Geometry)
                        {
                            // Only the hit polyline adds a partial length. The loop then stops, so
                            // later polylines never count.
                            pos += len * intersection.RelativePosition;
                            GeomOperation.GetTangent(polyline, intersection.RelativePosition, out tan);
                            //  ecc of tendonPosition on axis
                            Vector3D ecc = GeomOperation.Subtract(pointOfIntersection, axisPosition.Position);
                            // The tendon offset from the axis point is converted into the side's
                            // local coordinates, so it can be used as an eccentricity like those
                            // of the supports.
                            ecc = lcs.TransformToLCS(ecc);

                            leftPoint = new TendonPoint()
                            {
                                Position = axisPosition.Position,
                                RelPosition = axisPosition.RelPosition,
                                Element = axisPosition.ElementLeft,
                                ElementRelPosition = axisPosition.ElementLeftRelPosition,
                                Ecc = ecc,
                                Lcs = axisPosition.LeftLcs,
                                TenPoint = new TendonPoint3D { Point = pointOfIntersection, Position = pos, Vector = tan},
                                TenRelPosition = intersection.RelativePosition,
                            };
                            break;
                        }

                        pos += len;
                    }
                }
            }

            
            // This mirrors the left side using the right element, position and LCS. At an element
            // joint, the two sides can therefore give different local eccentricities for the same
            // tendon point.
            if (axisPosition.ElementRight != null)
            {
                Matrix44 lcs = new Matrix44(axisPosition.RightLcs.VecX, axisPosition.RightLcs.VecY, axisPosition.RightLcs.VecZ);

                Vector3D rightVec = new Vector3D(1, 0, 0);
                rightVec = lcs.TransformToGCS(rightVec);

                PlaneIntersectionOperation.PlaneIntersection intersection = null;
                if (PlaneIntersectionOperation.GetNearestPlaneIntersection(tendon.Geometry.FinalGeometry, rightVec, axisPosition.Position, out intersection))
                {
                    IPoint3D pointOfIntersection = intersection.Intersection;

                    double pos = 0;
                    Vector3D tan = new Vector3D();
                    foreach (var polyline in tendon.Geometry.FinalGeometry)
                    {
                        double len = GeomOperation.GetLength(polyline);

                        if (polyline == intersection.Geometry)
                        {
                            pos += len * intersection.RelativePosition;
                            GeomOperation.GetTangent(polyline, intersection.RelativePosition, out tan);
                            //  ecc of tendonPosition on axis
                            Vector3D ecc = GeomOperation.Subtract(pointOfIntersection, axisPosition.Position);
                            ecc = lcs.TransformToLCS(ecc);

                            rightPoint = new TendonPoint()
                            {
                                Position = axisPosition.Position,
                                RelPosition = axisPosition.RelPosition,
                                Element = axisPosition.ElementRight,
                                ElementRelPosition = axisPosition.ElementRightRelPosition,
                                Ecc = ecc,
                                Lcs = axisPosition.RightLcs,
                                TenPoint = new TendonPoint3D { Point = pointOfIntersection, Position = pos, Vector = tan },
                                TenRelPosition = intersection.RelativePosition,
                            };
                            break;
                        }

                        pos += len;
                    }
                }
            }

            // Either item of the tuple may be null, so callers must check each side.
            return Tuple.Create(leftPoint, rightPoint);
        }


        /// <summary>
        /// Cuts each tendon with the section plane of an element at a relative position. For each
        /// hit it returns the tendon, the intersection point and a strain taken from its loss
        /// results at that arc-length position. Tendons that do not cross the plane are left out.
        /// </summary>
        internal static IList<Tuple<ITendon, IPoint3D, double>> GetPretensionedTendonInSection(IElement1D element, double relPos, IList<Tuple<ITendon, ITendonResult>> tendons)
        {
            IMatrix44 lcs = element.GetLcsOnPosition(relPos);
            Vector3D localX = new Vector3D(1, 0, 0);
            IPoint3D pointInElem = new Point3D();
            // The plane passes through the point on the element's line segment at relPos, with its
            // normal along the element's local X in global coordinates.
            GeomOperation.GetPointOnSegment(element.LineSegment, relPos, ref pointInElem);
            localX = lcs.TransformToGCS(localX);

            List<Tuple<ITendon, IPoint3D, double>> tendonWithPoint = new List<Tuple<ITendon, IPoint3D, double>>();

            foreach (var item in tendons)
            {
                ITendon tendon = item.Item1;
                
                PlaneIntersectionOperation.PlaneIntersection intersection = null;
                if (PlaneIntersectionOperation.GetNearestPlaneIntersection(tendon.Geometry.FinalGeometry, localX, pointInElem, out intersection))
                {
                    IPoint3D pointOfIntersection = intersection.Intersection;

                    double pos = 0;
                    Vector3D tan = new Vector3D();
                    foreach (var polyline in tendon.Geometry.FinalGeometry)
                    {
                        double len = GeomOperation.GetLength(polyline);
                        if (polyline == intersection.Geometry)
                        {
                            pos += len * intersection.RelativePosition;
                            GeomOperation.GetTangent(polyline, intersection.RelativePosition, out tan);
                            //  ecc of tendonPosition on axis
                            Vector3D ecc = GeomOperation.Subtract(pointOfIntersection, pointInElem);
                            ecc = lcs.TransformToLCS(ecc);

                            // Losses are looked up by arc-length position along the tendon, summed
                            // over the polylines in the same way as in GetTendonPoint.
                            var allCalcDatas = item.Item2.GetLossesByTendonPosition(pos);
                            var strain = 0D;
                            // When there are no loss results at that position, the strain stays 0.
                            if (allCalcDatas != null && allCalcDatas.Length != 0)
                            {
                                // With several results at one position, each stress is converted
                                // to strain, negated and averaged. For example, stresses of 1000
                                // and 1200 with E = 200000 give (−0.005 − 0.006) / 2 = −0.0055.
                                if (allCalcDatas.Length > 1)
                                {
                                    // duplicate ducts
                                    strain = 0D;
                                    foreach (var calcData in allCalcDatas)
                                    {
                                        strain -= calcData.SigmaAfterRelaxation / tendon.Material.E;
                                    }
                                    strain = strain / allCalcDatas.Length;
                                }
                                else
                                {
                                    // A single result uses the transfer strain instead, negated so
                                    // the sign convention matches the averaged branch.
                                    strain = -allCalcDatas[0].EpsilonTransfer;
                                }
                                
                            }

                            tendonWithPoint.Add(Tuple.Create(tendon, pointOfIntersection, strain));
                            break;
                        }

                        pos += len;
                    }
                }
            }

            return tendonWithPoint;
        }

        /// <summary>
        /// Returns the centroid of the components whose phase is not after the given phase, as a
        /// local eccentricity.
        /// </summary>
        internal static Vector3D LocalCssEcc(ICrossSection css, int phase = 100)
        {
            List<IRegion2D> geomtries = new List<IRegion2D>();
            foreach (var component in css.Components.Items)
            {
                if (component.Phase <= phase)
                {
                    geomtries.Add(component.Geometry);
                }
            }

            Characteristics characteristic = new Region2DCharacteristics().Calculate(geomtries);

            // The centroid X and Y of the section go into local y and z, with local x always 0,
            // matching the (0, y, z) form used for support eccentricities.
            return new Vector3D(0, characteristic.Cgx, characteristic.Cgy);
        }

        /// <summary>
        /// Returns null when there is no design member or it carries no prestressed attribute.
        /// Otherwise the attribute builds the pretensioned data for the tendon from the two setups.
        /// </summary>
        internal static IPretensionedCalculationData GetPretensionedCalcData(ICalculationSetup concreteSetup, IProjectDataConcrete projectDataConcrete,IDesignMember designMember, ITendon tendon)
        {
            if (designMember == null)
            {
                return null;
            }

            IPrestressedAttribute pt = designMember.GetAttribute<IPrestressedAttribute>();
            if (pt == null)
            {
                return null;
            }

            return pt.GetPretensionedCalculationData(tendon, concreteSetup, projectDataConcrete);
        }
    }
}
