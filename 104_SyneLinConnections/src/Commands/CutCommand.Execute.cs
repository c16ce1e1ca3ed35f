/*
 * Cuts a connection part with a plane after checking the command parameter: beams go to one of two
 * beam cuts, and plates are clipped by the plane directly. The plate cut can offset the plane by a
 * margin and, in phase 1, reverse it. It then replaces the plate's region with the first
 * intersection result. When the plane is another plate's surface and weld data is given, it also
 * creates or reuses a weld along the intersection. That weld is shifted against the reference
 * plate's rotated normal.
 */
namespace SyneLin.Connections.Commands

{
    using GALVENO.Geometry3D;
    using Data;
    using Model;
    using Param;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Media3D = System.Windows.Media.Media3D;

    /// <summary>
    /// Represents Cut command
    /// </summary>
    public partial class CutCommand : ConnectionCommandBase
    {
        /// <summary>
        /// Creates Cut
        /// </summary>
        /// <param name="context">Context.</param>
        /// <param name="param">Param.</param>
        /// <param name="model">Connection model.</param>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Maintainability",
            "CA1502:Avoid excessive complexity",
            Justification = "Need to be refactored")]
        public static void Execute(IScriptExecutionContext context, object param, IConnectionModel model)
        {
            // A null param fails this pattern match too, so it also throws.
            if (!(param is ICutCommandParam cutCommandParam))
            {
                throw new Exception(LocalizedMessages.ParamCommandNotFound);
            }

            // *** Analyzing ***
            if (cutCommandParam.CutPlane == null || cutCommandParam.CutMainPart == null)
            {
                throw new Exception(LocalizedMessages.CutCommandInvalidParam);
            }

            // A cut part that is neither a beam nor a plate falls through every branch, and
            // nothing is done.
            if (cutCommandParam.CutMainPart is IConnectedBeam cutBeam)
            {
                // Stiffener and perpendicular cuts use the overload that takes an orientation; any
                // other orientation uses the plane-based cut. With PostWelding set, two new
                // default weld params are passed; otherwise nulls are passed.
                if (cutCommandParam.IsStiffener || cutCommandParam.CutOrientation == CutOrientation.Perpendicular)
                {
                    Execute(context, model, cutCommandParam.CutPlane, cutBeam, cutCommandParam.Margin,
                         cutCommandParam.PostWelding ? new WeldDataParam() : null,
                         cutCommandParam.PostWelding ? new WeldDataParam() : null,
                         cutCommandParam.CutOrientation, null, 0);
                    return;
                }

                ExecuteWithPlane(context, model, cutCommandParam.CutPlane, cutBeam, cutCommandParam.Margin,
                        cutCommandParam.PostWelding ? new WeldDataParam() : null,
                        cutCommandParam.PostWelding ? new WeldDataParam() : null,
                        null);
                return;
            }

            if (cutCommandParam.CutMainPart is IPlate)
            {
                // Plates are cut with no cut part and phase 0, so the perpendicularity check and
                // the normal reversal below are skipped.
                CutPlateAndAddWeld(context, model, cutCommandParam.CutPlane, (IPlate)cutCommandParam.CutMainPart, null, cutCommandParam.Margin,
                    cutCommandParam.PostWelding ? new WeldDataParam() : null, 0);
            }
        }

        /// <summary>
        /// Clips the plate's region by the plane and, if the plane came from a plate surface, welds
        /// the plate to that surface plate along the intersection segment.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Maintainability", "CA1502:Avoid excessive complexity", Justification = "Need to be refactored")]
        internal static void CutPlateAndAddWeld(IScriptExecutionContext context, IConnectionModel model, Plane3D cutPlane, 
            IPlate connectedPart, ICompoundConnectionPart cutPart, double margin, IWeldDataParam weldData, int phase = 0)
        {
            IPlate referencePlate = null;
            // Only a PlateSurface plane yields a reference plate; without one, the translation
            // stays zero and no weld is made.
            if (cutPlane is PlateSurface plateSurface)
            {
                referencePlate = plateSurface.Plate;
            }

            // A margin below 1e-10 in magnitude reuses cutPlane itself; for example, margin 5
            // builds a new plane from cutPlane with offset 5.
            Plane3D plane = Math.Abs(margin) < 1e-10 ? cutPlane : new Plane3D(cutPlane, margin);

            if (phase == 1)
            {
                // The zero-offset copy keeps the normal reversal below from changing the caller's
                // cutPlane object.
                if (ReferenceEquals(plane, cutPlane))
                {
                    plane = new Plane3D(cutPlane, 0.0);
                }

                // Media3D.Vector3D is a struct, so the normal is copied, negated and written back
                // to reverse the plane.
                Media3D.Vector3D normal = plane.Normal;
                normal.Negate();
                plane.Normal = normal;
            }

            if (cutPart != null)
            {
                if ((cutPart is IConnectedBeam) && ((IConnectedBeam)cutPart).SupportedEdges != null)
                {
                    // check if plane and cut part are not perpendicular
                    if (((IConnectedBeam)cutPart).SupportedEdges.Any())
                    {
                        StraightLine cutLine = ((IConnectedBeam)cutPart).GetCenterLine();
                        // A dot product near zero means the beam's center line is perpendicular to
                        // the normal, so it lies parallel to the plane. This is checked only for
                        // beams that have supported edges.
                        if (Math.Abs(Media3D.Vector3D.DotProduct(cutLine.Direction, plane.Normal)) < 1e-10)
                        {
                            // cut plane is parallel to the cut part
                            throw new Exception(LocalizedMessages.NotPerpendicular);
                        }
                    }
                }
            }

            // find interesect curve and transform it to polyLine
            List<Tuple<Region3D, List<LineSegment3D>>> intersectionsCurves = null;

            double normalAngle = 0.0;
            Vector3D translation = new Vector3D();
            if (referencePlate != null)
            {
                Media3D.Point3D intersectPoint = plane.Origin;
                // The plane origin is passed by ref, and the returned angle rotates the reference
                // surface normal; the weld translation is that rotated normal negated.
                normalAngle = referencePlate.Surface.GetNormalAngle(ref intersectPoint);

                Media3D.Vector3D normalRef = referencePlate.Surface.Normal.Rotate(normalAngle);
                translation.X = -1.0 * normalRef.X;
                translation.Y = -1.0 * normalRef.Y;
                translation.Z = -1.0 * normalRef.Z;
            }

            int cutResult = 0;

            try
            {
                // Any failure inside the intersection is replaced by a localized exception, and
                // the original exception is not kept.
                cutResult = ContourAnalyst.FindIntersection(connectedPart.Region, plane, ref intersectionsCurves);
            }
            catch
            {
                throw new Exception(LocalizedMessages.CutCommandFindIntersectWasNotPerformed);
            }
            
            // A zero result leaves the plate region untouched and creates no weld.
            if (cutResult == 0)
            {
                // No Intersection
                return;
            }

            // Only the first intersection region is kept as the plate's new region; any others are
            // dropped.
            connectedPart.Region = intersectionsCurves[0].Item1;

            IConnectedBeam connectedBeam = connectedPart.ConnectedPart as IConnectedBeam;
            IConnectedBeam connectedPartBeam = referencePlate != null ? referencePlate.ConnectedPart as IConnectedBeam : null;

            if (referencePlate != null)
            {
                // No weld is made when weldData is null, when either owning beam has a Solid
                // section, when the type code is None, or when there is no segment.
                if (weldData is IWeldDataParam weldDataParam &&
                    ((connectedBeam == null || connectedBeam.BeamSectionType != BeamType.Solid) &&
                    (connectedPartBeam == null || connectedPartBeam.BeamSectionType != BeamType.Solid)))
                {
                    if (weldDataParam.TypeCode != WeldTypeCode.None)
                    {                        
                        if (intersectionsCurves[0].Item2 != null)
                        {
                            if (intersectionsCurves[0].Item2.Any())
                            {
                                // Only the first segment of the first intersection forms the weld
                                // contour.
                                IWeld weld = model.Welds.GetOrCreateWeld(context, referencePlate, connectedPart, weldDataParam);
                                WeldGeometry weldGeometry = new WeldGeometry();

                                PolyLine3D polyLine = new PolyLine3D();
                                ISegment3D segment3D = intersectionsCurves[0].Item2[0].AsISegment3D();
                                polyLine.AppendSegment(segment3D);
                                // razeni
                                PolyLine3D polyline = polyLine.Sorted();

                                // The sorted polyline is translated and stored as Contour, while
                                // OriginalContour gets polyLine, the one built before Sorted was
                                // called.
                                polyline.Translate(translation);
                                weldGeometry.Contour = polyline;
                                weldGeometry.OriginalContour = polyLine;
                                weld.WeldGeometry = weldGeometry;
                            }
                        }
                    }
                }
            }
        }
    }
}
