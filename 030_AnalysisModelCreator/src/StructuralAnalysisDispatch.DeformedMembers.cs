/*
 * Prepares a member for deformed-geometry analysis. TransformPointsBySupports moves its analysis
 * nodes into a frame set by its two supports and returns that frame. RotateMembers turns those
 * nodes, their initial deformations and each 1D element's direction and eccentricity vectors about
 * a frame's X axis. GenerateDeformedMembers rebuilds a single member whose elements run between
 * the moved nodes. Node coordinates are changed in place on the model, and nodes reached from
 * several axis positions or dependency lists are moved only once. CreateConcreteSettings and
 * GetLastFemId gather concrete design factors and the highest FEM id in use.
 */
using AnalysisModel;
using AnalysisModelCreator.Ltb;
using GALVENO;
using GALVENO.ApplicationSettings.Concrete;
using GALVENO.BasicTypes;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AnalysisModelCreator
{
    public partial class StructuralAnalysisDispatch
    {
        #region Section mapping       

        /// <summary>
        /// Turns every node reached from mapAxisPoint, plus its dependent nodes, about the X axis
        /// of the given frame by the given rotation. It also turns their initial-deformation
        /// vectors and, for every 1D element in the model, its direction, principal direction and
        /// both eccentricity vectors.
        /// </summary>
        private static void RotateMembers(IAnalysisModel analysisModel, IDictionary<IPoint3D, AxisPosition> mapAxisPoint, 
            double rotation, IMatrix44 matrix,
            IDictionary<int,IList<int>> mapDependentNodes,
            IDictionary<IPoint3D, int> mapNodes, IDictionary<int, Tuple<Vector3D, double>> initialDeformation)
        {
            // A zero angle leaves the model and initialDeformation untouched.
            if (Extension.IsZero(rotation))
                return;
            
            // Several axis positions or dependency lists can share a node; without this set it
            // would be turned twice, doubling the angle.
            var rotatedNodes = new HashSet<int>();

            // The origin is zeroed so the transforms below act only through the axes, with no
            // shift of coordinates.
            var newMatrix = new Matrix44(matrix);
            newMatrix.Origin = new Point3D(0, 0, 0);
            // matrixExtraRot is the frame turned about its own X axis by the rotation, so mapping
            // local coordinates through it applies that extra turn.
            var matrixExtraRot = new Matrix44(newMatrix);
            matrixExtraRot.Rotate(rotation, newMatrix.AxisX);

            foreach (var axisPosition in mapAxisPoint.Values)
            {
             
                // Every axis position must have a node id in mapNodes, and every such id an entry
                // in initialDeformation.
                var id = mapNodes[axisPosition.Position];
                if(!rotatedNodes.Add(id))
                    continue;

                var node = analysisModel.MapedNodes[id];
                var coord = matrixExtraRot.TransformToGCS((IPoint3D)node);

                // The deformation vector is turned like the node, and the tuple's second item is
                // replaced by the rotation angle.
                var oldRot = initialDeformation[id];
                var vector = matrixExtraRot.TransformToGCS(oldRot.Item1);
                initialDeformation[id] = Tuple.Create(vector, rotation);

                // The mapped node object is updated in place, so anything holding it sees the new
                // position.
                node.X = coord.X;
                node.Y = coord.Y;
                node.Z = coord.Z;

                // Dependent nodes follow their master node with the same transform and the same
                // once-only rule.
                if (mapDependentNodes.ContainsKey(id))
                {
                    foreach (var depId in mapDependentNodes[id])
                    {
                        if (!rotatedNodes.Add(depId))
                            continue;

                        node = analysisModel.MapedNodes[depId];
                        coord = matrixExtraRot.TransformToGCS((IPoint3D)node);

                         oldRot = initialDeformation[depId];
                        vector = matrixExtraRot.TransformToGCS(oldRot.Item1);
                        initialDeformation[depId] = Tuple.Create(vector, rotation);

                        node.X = coord.X;
                        node.Y = coord.Y;
                        node.Z = coord.Z;

                    }
                }
            }

            //fix eccentricity, and local coordinate system of elements
            foreach (var femEl in analysisModel.FemElements1D)
            {
                // Element vectors are turned with GeomOperation.Rotate about the same axis and
                // angle; zero-length vectors, such as an absent eccentricity, are skipped.
                var vec = new Vector3D(femEl.DirectionX, femEl.DirectionY, femEl.DirectionZ);

                if (Extension.IsGreater(vec.Magnitude, 0d))
                {
                    var rotated = GeomOperation.Rotate(vec, newMatrix.AxisX, rotation);
                    femEl.DirectionX = rotated.DirectionX;
                    femEl.DirectionY = rotated.DirectionY;
                    femEl.DirectionZ = rotated.DirectionZ;
                }

                vec = new Vector3D(femEl.DirectionXPrinciple, femEl.DirectionYPrinciple, femEl.DirectionZPrinciple);

                if (Extension.IsGreater(vec.Magnitude, 0d))
                {
                    var rotated = GeomOperation.Rotate(vec, newMatrix.AxisX, rotation);
                    femEl.DirectionXPrinciple = rotated.DirectionX;
                    femEl.DirectionYPrinciple = rotated.DirectionY;
                    femEl.DirectionZPrinciple = rotated.DirectionZ;
                }

                
                // Eccentricities are offsets, so they get the same rotation as the element
                // directions.
                vec = new Vector3D(femEl.EccentricityBeginX, femEl.EccentricityBeginY, femEl.EccentricityBeginZ);

                if (Extension.IsGreater(vec.Magnitude, 0d))
                {
                    var rotated =  GeomOperation.Rotate(vec, newMatrix.AxisX, rotation);
                    femEl.EccentricityBeginX = rotated.DirectionX;
                    femEl.EccentricityBeginY = rotated.DirectionY;
                    femEl.EccentricityBeginZ = rotated.DirectionZ;
                }
                vec = new Vector3D(femEl.EccentricityEndX, femEl.EccentricityEndY, femEl.EccentricityEndZ);

                if (Extension.IsGreater(vec.Magnitude, 0d))
                {
                    var rotated = GeomOperation.Rotate(vec, newMatrix.AxisX, rotation);
                    femEl.EccentricityEndX = rotated.DirectionX;
                    femEl.EccentricityEndY = rotated.DirectionY;
                    femEl.EccentricityEndZ = rotated.DirectionZ;
                }
            }
        }

        /// <summary>
        /// Builds one member from the first member of the list, with an element between each pair
        /// of neighbouring axis positions, joined to the moved analysis nodes. Three positions give
        /// two elements; fewer than two give none. The list must not be empty.
        /// </summary>
        private static IMember1D GenerateDeformedMembers(AnalysisModelK2 analysisModel
            , IList<IMember1D> members, IDictionary<IPoint3D, AxisPosition> mapAxisPoint, IDictionary<IPoint3D, int> mapNodes)
        {   
            // The clone keeps the first member's other properties; its geometry and element list
            // are replaced.
            var mem = (members[0] as ICloneable).Clone() as IMember1D;
           
            var pline = new GALVENO.Geometry3D.PolyLine3D();
            mem.Geometry = pline;

            mem.Elements1D = new List<IElement1D>();
            // The begin hinge comes from the first member and the end hinge from the last, each
            // cloned, or null when that member has none.
            mem.HingeBegin = members[0].HingeBegin != null ? (members[0].HingeBegin as ICloneable).Clone() as IHingeElement1D : null;
            mem.HingeEnd = members[members.Count - 1].HingeEnd != null ? (members[members.Count-1].HingeEnd as ICloneable).Clone() as IHingeElement1D : null;

            // Positions are ordered so that neighbours in the list are neighbours along the
            // member.
            var mapAxisPos = mapAxisPoint.Values.OrderBy(x => x.Position).ToList();
            for (int i = 0; i < mapAxisPos.Count - 1; i++)
            {
                var left = mapAxisPos[i];
                var right = mapAxisPos[i + 1];
                
                // The element to the right of the left position spans the gap, and its clone
                // carries the old properties into the new element.
                var oldElement = left.ElementRight;
                var element = (oldElement as ICloneable).Clone() as IElement1D;
                mem.Elements1D.Add(element);

                var csLeftUndef = oldElement.CrossSectionBegin;
                var csOld = oldElement.CrossSectionEnd;

                // Shared or missing begin sections are copied as they are; differing ones are
                // interpolated at the two relative positions. For example, left at 0.25 and right
                // at 0.5 gives sections at those points of the old element.
                if (ReferenceEquals(csLeftUndef, csOld) || csLeftUndef == null)
                {
                    element.CrossSectionBegin = csLeftUndef;
                    element.CrossSectionEnd = csOld;
                }
                else
                {
                    //interpolation for linear or bi-linear/tapered single beams
                    element.CrossSectionBegin = CrossSectionInterpolation.InterpolateCrossSection(csLeftUndef, csOld, true, left.ElementRightRelPosition);
                    element.CrossSectionEnd = CrossSectionInterpolation.InterpolateCrossSection(csLeftUndef, csOld, true, right.ElementLeftRelPosition);
                }

                // Eccentricities are sampled from the old element at the same relative positions,
                // so a varying eccentricity is carried across the split.
                element.EccentricityBeginX = oldElement.GetEccentricityX(left.ElementRightRelPosition);
                element.EccentricityBeginY = oldElement.GetEccentricityY(left.ElementRightRelPosition);
                element.EccentricityBeginZ = oldElement.GetEccentricityZ(left.ElementRightRelPosition);

                element.EccentricityEndX = oldElement.GetEccentricityX(right.ElementLeftRelPosition);
                element.EccentricityEndY = oldElement.GetEccentricityY(right.ElementLeftRelPosition);
                element.EccentricityEndZ = oldElement.GetEccentricityZ(right.ElementLeftRelPosition);

                // The local coordinate system is copied out before the segment is replaced, so the
                // new segment keeps the element's orientation.
                ICoordSystem coordSystem = null;
                element.LineSegment.LocalCoordinateSystem.CopyTo(ref coordSystem);

                // Endpoints are the analysis nodes already moved by the transforms above, not the
                // undeformed axis points.
                var idL = mapNodes[left.Position];
                var pointL = analysisModel.MapedNodes[idL];

                var idR = mapNodes[right.Position];
                var pointR = analysisModel.MapedNodes[idR];

                var newSegment = new LineSegment3D(pointL, pointR);
                ((Segment3DBase)newSegment).LocalCoordinateSystem = coordSystem;
                element.LineSegment = newSegment;

                pline.Add(newSegment);
            }
            return mem;
        }

        /// <summary>
        /// Moves the member's nodes into a frame based at the left support's node. Its X axis
        /// points to the right support's node and its Z axis is global Z. The frame is returned.
        /// </summary>
        private static IMatrix44 TransformPointsBySupports(AnalysisModelK2 analysisModel,
            IDictionary<IPoint3D, AxisPosition> mapAxisPoint, SupportPosition leftSupport,
            SupportPosition rightSupport, IDictionary<int, IList<int>> mapDependentNodes,
            IDictionary<IPoint3D, int> mapNodes)
        {
            // Support axes without an origin, used only to turn each support eccentricity into
            // global components.
            var matLCS = new Matrix44(leftSupport.Lcs.AxisX, leftSupport.Lcs.AxisY, leftSupport.Lcs.AxisZ);
            var matRight = new Matrix44(rightSupport.Lcs.AxisX, rightSupport.Lcs.AxisY, rightSupport.Lcs.AxisZ);



            // The support node is the support position shifted by its global eccentricity; that
            // point must be a key in mapNodes.
            var lft = GeomOperation.Add(leftSupport.Position, matLCS.TransformToGCS(leftSupport.Ecc));

            var lftSupportPoint = analysisModel.MapedNodes[mapNodes[lft]];
            var rightSupport2 = GeomOperation.Add(rightSupport.Position,matRight.TransformToGCS(rightSupport.Ecc));

            var rt = analysisModel.MapedNodes[mapNodes[rightSupport2]];

            // X runs from the left to the right support node; Y comes from global Z and X, and
            // global Z is kept as the frame's Z.
            var axX = GeomOperation.Subtract(rt, lftSupportPoint).Normalize;
            var tempVecZ = new Vector3D(0, 0, 1);
            var axY = tempVecZ * axX;
            var axZ = tempVecZ;

            var rotated = new HashSet<int>();
            // The frame is built before any node moves, while the left support node still has its
            // global coordinates.
            var mat = new Matrix44(new Point3D(lftSupportPoint), axX, axY, axZ);
            foreach (var axisPosition in mapAxisPoint.Values)
            {
               
                // Each node, and each dependent node, is transformed once, as in RotateMembers.
                int node = mapNodes[axisPosition.Position];
                if (!rotated.Add(node))
                    continue;

                var point = analysisModel.MapedNodes[node];
                // Coordinates are overwritten with their values in the support frame, so after
                // this call the nodes no longer hold global positions.
                var transformedPoint = mat.TransformToLCS(point);

                point.X = transformedPoint.X;
                point.Y = transformedPoint.Y;
                point.Z = transformedPoint.Z;

                if (mapDependentNodes.ContainsKey(node))
                {
                    foreach (var depId in mapDependentNodes[node])
                    {
                        if (!rotated.Add(depId))
                            continue;
                        
                        point = analysisModel.MapedNodes[depId];
                        transformedPoint = mat.TransformToLCS(point);
                        point.X = transformedPoint.X;
                        point.Y = transformedPoint.Y;
                        point.Z = transformedPoint.Z;
                    }

                }
            }

            return mat;
        }

        /// <summary>
        /// Fills concrete design factors from the first calculation setup in the model's container
        /// storage, read as the EC2 setup type.
        /// </summary>
        private static IConcreteSettings CreateConcreteSettings(IStructuralModel structuralModel)
        {
            var settings = structuralModel.ContainerStorage.GetContainer<GALVENO.Services.Setup.ICalculationSetup>().
                FirstOrDefault() as GALVENO.Services.Setup.Concrete.Ec2.IConcSetupECEN;

            var concSettings = new ConcreteSettings();
            settings.GetNA_GammaC(out bool manual, out double gammaCperTr, out double gammaCAccidental);
            concSettings.GammaCPersistentTransient = gammaCperTr;
            concSettings.GammaCAccidental = gammaCAccidental;

            // The steel factors start as the concrete ones and keep those values if GetNA_GammaS
            // leaves its ref arguments unchanged.
            double gammaSperTr = gammaCperTr, gammaSAccidental = gammaCAccidental;
            settings.GetNA_GammaS(ref manual, ref gammaSperTr, ref gammaSAccidental);
            concSettings.GammaSPersistentTransient = gammaSperTr;
            concSettings.GammaSAccidental = gammaSAccidental;

            // The manual flag from the gamma C query is passed on by ref to the steel queries.
            concSettings.GammaSPPersistentTransient = settings.GetNA_GammaSP(ref manual);
            concSettings.AlphaCc = settings.GetNA_AlphaCC_92_1_1();
            concSettings.AlphaCt = settings.GetNA_AlphaCT(false);

            concSettings.K1 = settings.NA_7_2_5_K1();
            concSettings.K2 = settings.NA_7_2_5_K2();
            concSettings.K3 = settings.NA_7_2_5_K3();
            concSettings.StrutAngle = settings.Theta;

            return concSettings;
        }

        /// <summary>
        /// Returns the highest id among 1D elements, Rbes and Rbes3, with an empty collection
        /// counting as 0. For example, element ids {3, 7}, Rbes {10} and no Rbes3 give max(7,
        /// max(10, 0)) = 10.
        /// </summary>
        private static int GetLastFemId(AnalysisModelK2 analysisModel)
        {
            var maxElId = analysisModel.FemElements1D.Any() ? analysisModel.FemElements1D.Max(it => it.ID) : 0;
            var maxRbeId = analysisModel.Rbes.Any() ? analysisModel.Rbes.Max(it => it.ID) : 0;
            var maxRbe3Id = analysisModel.Rbes3.Any() ? analysisModel.Rbes3.Max(it => it.ID) : 0;

            return Math.Max(maxElId, Math.Max(maxRbeId, maxRbe3Id));
        }
         

        #endregion
    }
}
