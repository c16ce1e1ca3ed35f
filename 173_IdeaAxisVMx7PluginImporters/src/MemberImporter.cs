/*
 * Builds one-dimensional open-model members from ElroLia beams, ribs and trusses, each looked up
 * by UID. Create resolves the member and stores it and its end points in instance fields, then
 * GetElements turns each of the member's lines into one segment and one element. CreateElement,
 * CreateSegment and GetLocalCoordinateSystem read those fields, so they only give correct results
 * when called from Create after the fields are set. Nodes and cross sections are not built here;
 * they are fetched through Get by identifier. Local axes come from the member's end nodes and,
 * when present, a rotation reference on the member's first line.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Model;
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;
using Interop = ElroLia;

using MathNet.Numerics;
using PrideZa.BimApiLink.BimApi;
using MathNet.Spatial.Euclidean;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using IdeaAxisVMx7Plugin.Identifiers;

namespace IdeaAxisVMx7Plugin.Importers
{
    internal class MemberImporter : IntIdentifierImporter<IIdeaMember1D>
	{
		private readonly Interop.IElroLiaModel elroLiaModel;
		private readonly Interop.IElroLiaMembers elroLiaMembers;
		private readonly Interop.IElroLiaCrossSections elroLiaCrossSections;
        private readonly Interop.IElroLiaLines elroLiaLines;

		/// <summary>
		/// Filled by Create for the member being imported and read later by CreateElement as the
		/// eccentricities of every element of that member.
		/// </summary>
		private Interop.RPoint3d currentMemberStartPoint, currentMemberEndPoint;
		private Interop.IElroLiaMember currentMember;

        /// <summary>
        /// Absolute per-coordinate tolerance used by PointsAreEqual.
        /// </summary>
        private const double tolerance = 0.0001;
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger<MemberImporter>();

        public MemberImporter(Interop.IElroLiaModel elroLiaModel)
		{
			this.elroLiaModel = elroLiaModel;
			elroLiaMembers = elroLiaModel.Members;
			elroLiaCrossSections = elroLiaModel.CrossSections;
			elroLiaLines = elroLiaModel.Lines;
		}

		public override IIdeaMember1D Create(int id)
		{
			var axisId = elroLiaMembers.IndexOfUID[id];
			// A negative index means the UID is not in the model; the member is skipped by
			// returning null instead of throwing.
			if (axisId < 0)
			{
				ideaLogger.LogInformation($"Member with ID: {id} was not found in Axis model and it was skipped during import/sync.");
				return null;
			}
			ideaLogger.LogDebug($"Creating member with id '{id}'");
			// Stored in a field because GetElements and GetLocalCoordinateSystem read the member
			// from here rather than from a parameter.
			currentMember = elroLiaMembers[axisId];
			int materialCode, cssCode, releaseCode;
			// Beam and rib data fill both end points through ref. Cable lines return null like
			// missing members. Any other type throws.
			switch (currentMember.MemberType)
			{
				case Interop.ELineType.LT_Beam:
					currentMember.GetBeamData(out materialCode, out cssCode, out releaseCode,
						ref currentMemberStartPoint, ref currentMemberEndPoint);
					break;
				case Interop.ELineType.LT_Rib:
					currentMember.GetRibData(out materialCode, out cssCode, out releaseCode,
						ref currentMemberStartPoint, ref currentMemberEndPoint);
					break;
				case Interop.ELineType.LT_Truss:
					// Truss data gives no end points, so the truss gets no eccentricities.
					currentMember.GetTrussData(out materialCode, out cssCode, out var releaseBehaviour, out var releasedEndForce);
					currentMemberStartPoint = default(Interop.RPoint3d);
					currentMemberEndPoint = default(Interop.RPoint3d);
					break;
				case Interop.ELineType.LT_CableLine:
					// skip cable because on IOM geometry is not supported
					return null;
				default:
					throw new Exception("Unsupported type of member");
			}

			/// Assign cross section to member
			var cssId = new CrossSectionIdentifier(elroLiaCrossSections.get_UID(cssCode), elroLiaModel.Materials.get_UID(materialCode));
			// Alpha is passed on as RotationRx of every element of this member.
			var cssRotation = elroLiaModel.CrossSections[cssCode].Alpha;


			// A member named "12" is imported as "M12".
			var name = "M" + currentMember.Name;
			ideaLogger.LogInformation($"Created member with id '{id}' and name '{name}'");
			return new IdeaMember1D(id)
			{
				Elements = GetElements(id, cssId, cssRotation),
				Type = Member1DType.Beam,
				Name = name
			};
		}

		/// <summary>
		/// One element per entry of GetLinesLocX, in that order. For member 7 the second line gives
		/// segment "mem7-seg1" and element "mem7-elem1". An empty array gives a member with no
		/// elements.
		/// </summary>
		private List<IIdeaElement1D> GetElements(int id, CrossSectionIdentifier cssId, double cssRotation)
		{
			System.Array linesIdx;
			currentMember.GetLinesLocX(out linesIdx);

			int i = 0;
			var elements = new List<IIdeaElement1D>();
			foreach (var lineIdx in linesIdx)
			{
				var segmentName = "mem" + id.ToString() + "-seg" + i.ToString();
                var elementName = "mem" + id.ToString() + "-elem" + i.ToString();

				var segment = CreateSegment(segmentName, (int)lineIdx);
				var element1D = CreateElement(cssId, cssRotation, elementName, segment);
                i++;
                elements.Add(element1D);
            }
            return elements;
		}

        private SyneLin.OpenModel.Geometry3D.Vector3D MNVector2IOMVector(UnitVector3D vector3D) => new SyneLin.OpenModel.Geometry3D.Vector3D
        {
            X = vector3D.X,
            Y = vector3D.Y,
            Z = vector3D.Z
        };

        private IIdeaElement1D CreateElement(CrossSectionIdentifier cssId, double cssRotation, string elementName,
			IIdeaSegment3D segment)
		{
			var cs = Get<IIdeaCrossSection>(cssId);
			// Both ends use the same cross section. The eccentricities are the member's stored end
			// points, so each element of a multi-line member gets the same pair, and a truss gets
			// zeros.
			var element = new IdeaElement1D(elementName)
			{
				StartCrossSection = cs,
				EndCrossSection = cs,
				EccentricityBegin = new IdeaVector3D(currentMemberStartPoint.x,
					currentMemberStartPoint.y, currentMemberStartPoint.z),
				EccentricityEnd = new IdeaVector3D(currentMemberEndPoint.x, currentMemberEndPoint.y,
					currentMemberEndPoint.z),

				Segment = segment,
				RotationRx = cssRotation
			};
			return element;
		}

		private IIdeaSegment3D CreateSegment(string segmentName, int idxOfLine)
		{
			// Start and end nodes come from this line, but the local axes come from the whole
			// member, so every segment of one member gets the same orientation.
			var line = elroLiaLines[idxOfLine];

			int startNode = line.StartNode;
			int endNode = line.EndNode;

			var localCoordinateSystem = GetLocalCoordinateSystem();

			var segment = new IdeaLineSegment3D(segmentName)
			{
				StartNode = this.Get<IIdeaNode>(elroLiaModel.Nodes.get_UID(startNode)),
				EndNode = this.Get<IIdeaNode>(elroLiaModel.Nodes.get_UID(endNode)),

				LocalCoordinateSystem = localCoordinateSystem
			};

			return segment;
		}

		/// <summary>
		/// Gets coordination System from Axis
		/// </summary>
		private CoordSystem GetLocalCoordinateSystem()
		{
			/// Get Start node of member
			var startNode = this.Get<IIdeaNode>(elroLiaModel.Nodes.get_UID(currentMember.StartNode));
			/// Get End node of member
			var endNode = this.Get<IIdeaNode>(elroLiaModel.Nodes.get_UID(currentMember.EndNode));

			UnitVector3D vecY;

			// The reference axis is global X for columns and global Z otherwise. The member must
			// not be parallel to it, or the cross products below have zero length.
			if (currentMember.IsColumn == Interop.ELongBoolean.ELB_True) 
				vecY = UnitVector3D.XAxis; //mem is vertical
			else                                        
				vecY = MathNet.Spatial.Euclidean.UnitVector3D.ZAxis; //mem is horizontal 
            
			var vecX = GetAxisX(startNode, endNode);

			// Example for a horizontal member along global X: vecX=(1,0,0) and vecY=(0,0,1), so
			// vecZ=Z×X=(0,1,0) and then vecY=X×Y=(0,0,1).
			var vecZ = vecY.CrossProduct(vecX);
			vecY = vecX.CrossProduct(vecZ);


            System.Array members; 
            currentMember.GetLines(out members);

            List<int> lineIdxs = members.Cast<int>().ToList();
    
            // Only the first line's reference is used for the whole member.
            var idxOfLine = lineIdxs[0];

            var referenceId = elroLiaModel.Lines[idxOfLine].Reference;

            // Zero or less means no reference; the default axes built below are then used.
            if (referenceId > 0)
            {
                var reference = default(Interop.RReference);
                // GetItem must return the requested id, otherwise the reference is ignored.
                if (elroLiaModel.References.GetItem(referenceId, ref reference) == referenceId)
                {
                    var m_RefType = reference.ReferenceType;

                    switch (m_RefType)
                    {
                        case Interop.EReferenceType.RT_VectorRotation:
                            {
                                double x1, y1, z1, x2, y2, z2;

                                x1 = reference.ReferenceData.Vector.P1.x;
                                y1 = reference.ReferenceData.Vector.P1.y;
                                z1 = reference.ReferenceData.Vector.P1.z;

                                x2 = reference.ReferenceData.Vector.P2.x;
                                y2 = reference.ReferenceData.Vector.P2.y;
                                z2 = reference.ReferenceData.Vector.P2.z;

                                // The P1→P2 direction is moved so that it starts at the member's
                                // start node, which gives a help point for GetLCSByPoint.
                                var ideaVector = new MathNet.Spatial.Euclidean.Vector3D(x2 - x1, y2 - y1, z2 - z1);
                                var vectorPoint = new MathNet.Spatial.Euclidean.Point3D(startNode.Vector.X, startNode.Vector.Y, startNode.Vector.Z);
                                vectorPoint += ideaVector;

                                // A help point on the start node has no direction, so the case
                                // falls through to the default axes.
                                if (!PointsAreEqual(startNode, vectorPoint))
                                {
                                    return GetLCSByPoint(startNode, endNode, vectorPoint);
                                }

                                break;
                            }

                        case Interop.EReferenceType.RT_PointRotation:
                            {
                                double x, y, z;

                                x = reference.ReferenceData.Point.P.x;
                                y = reference.ReferenceData.Point.P.y;
                                z = reference.ReferenceData.Point.P.z;

                                // Unlike the vector case, the point is taken as absolute
                                // coordinates.
                                var vectorPoint = new MathNet.Spatial.Euclidean.Point3D(x, y, z);

                                if (!PointsAreEqual(startNode, vectorPoint))
                                {
                                    return GetLCSByPoint(startNode, endNode, vectorPoint);
                                }

                                break;
                            }

                        case Interop.EReferenceType.RT_AngleRotation:
                            {
                                var angle = MathNet.Spatial.Units.Angle.FromRadians(reference.ReferenceData.Beta.Beta);

                                // Both axes are turned about the member axis by Beta radians, so
                                // they stay perpendicular to vecX and to each other.
                                vecY = vecY.Rotate(vecX, angle);

                                vecZ = vecZ.Rotate(vecX, angle);

                                var zLCS = new CoordSystemByVector
                                {
                                    VecX = MNVector2IOMVector(vecX),
                                    VecY = MNVector2IOMVector(vecZ),
                                    VecZ = MNVector2IOMVector(vecY)
                                };

                                return zLCS;
                            }

                        default:  // - Not Valid Type
                            break;
                    }
                }
            }

            // The variable vecY holds the upward axis and goes to VecZ, while vecZ goes to VecY.
            // In the example above, local y is (0,1,0) and local z is (0,0,1).
            var lCS = new CoordSystemByVector
			{
				VecX = MNVector2IOMVector(vecX),
				VecY = MNVector2IOMVector(vecZ),
				VecZ = MNVector2IOMVector(vecY)
			};

			return lCS;
		}

        private CoordSystem GetLCSByPoint(IIdeaNode startNode, IIdeaNode endNode, MathNet.Spatial.Euclidean.Point3D helpNode)
        {
            var vecX = GetAxisX(startNode, endNode);

            MathNet.Spatial.Euclidean.Vector3D vector3D = new MathNet.Spatial.Euclidean.Vector3D(startNode.Vector.X, startNode.Vector.Y, startNode.Vector.Z);

            // Local z starts as the direction from the start node to the help point. It is made
            // perpendicular to the member two lines below.
            var vecZ = (helpNode.ToVector3D() - vector3D).Normalize();
            // Example: member along X from the origin with help point (0,0,1). vecZ=(0,0,1),
            // X×Z=(0,-1,0), negated to (0,1,0), then vecZ=X×Y=(0,0,1). A help point on the member
            // axis gives a zero cross product.
            var vecY = vecX.CrossProduct(vecZ).Negate();

            vecZ = vecX.CrossProduct(vecY);

            var lCS = new CoordSystemByVector
            {
                VecX = MNVector2IOMVector(vecX),
                VecY = MNVector2IOMVector(vecY),
                VecZ = MNVector2IOMVector(vecZ)
            };

            return lCS;
        }

        /// <summary>
        /// Gets Unit Vector X
        /// </summary>
        /// <param name="startNode">Start Node.</param>
        /// <param name="endNode">End Node.</param>
        private static UnitVector3D GetAxisX(IIdeaNode startNode, IIdeaNode endNode)
        {
            var startParams = startNode.Vector;
            var endParams = endNode.Vector;

            // Normalised direction from start node to end node. It needs two distinct nodes.
            var vecX = UnitVector3D.Create(endParams.X - startParams.X, endParams.Y - startParams.Y, endParams.Z - startParams.Z);
            return vecX;
        }

        private bool PointsAreEqual(IIdeaNode firstPoint, MathNet.Spatial.Euclidean.Point3D secondPoint)
        {
            // Each coordinate is compared with an absolute error of 0.0001, so 1.00005 and 1.0
            // count as equal.
            if (firstPoint.Vector.X.AlmostEqual(secondPoint.X, tolerance) &&
            firstPoint.Vector.Y.AlmostEqual(secondPoint.Y, tolerance) &&
            firstPoint.Vector.Z.AlmostEqual(secondPoint.Z, tolerance))
            {
                return true;
            }

            return false;
        }

    }   
}
