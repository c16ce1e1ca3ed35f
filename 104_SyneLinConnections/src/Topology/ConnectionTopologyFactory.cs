/*
 * Builds a connection topology from a main beam and the other beams meeting at a connection,
 * grouping them into planes through the main beam's axis. GetTopology makes a plane for each
 * non-collinear beam that fits no existing plane and parks collinear beams on a stack until a
 * plane exists to receive them. The AddBeamPositionToPlane overload that takes a single plane puts
 * each beam into one of two half-planes by its in-plane angle. All planes are then sorted, rotated
 * into an orientation derived from the main beam's direction, encoded into a 64-bit TopologyCode
 * and numbered.
 */
namespace SyneLin.Connections.Topology
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using GALVENO.Geometry3D;
	using PrideZa.ConnectionBasicTypes;
	using PrideZa.Diagnostics;
	using Point3D = System.Windows.Media.Media3D.Point3D;
	using Vector3D = System.Windows.Media.Media3D.Vector3D;

	/// <summary>
	/// The connection topology provider.
	/// </summary>
	public class ConnectionTopologyFactory
	{
		/// <summary>
		/// Sets only the highest bit of a ulong, so SetPlanesNumberingOffset can flag a continuous
		/// main member on top of the packed plane counts.
		/// </summary>
		private const ulong MainMemberOffset = 9223372036854775808UL;

		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger(nameof(ConnectionTopologyFactory), LoggerCreationOptions.Default);

		/// <summary>
		/// Returns a <see cref="ConnectionTopology"/> object.
		/// </summary>
		/// <param name="topologyData">The topology data.</param>
		/// <returns>A <see cref="ConnectionTopology"/> object.</returns>
		public IConnectionTopology GetTopology(ITopologyData topologyData)
		{
			Logger.LogDebug("GetTopology enter");

			// mainBeamPos is a beam in x-axis used for creating a local base coordinate system
			// for members in one plane
			var mainBeamPos = topologyData.GetMainBeamPosition();

			var topology = new ConnectionTopology();
			var beamPositionStack = new Stack<IConnectedBeamPosition>();

			// With no main beam there is no axis to build planes around, so an empty topology is
			// returned.
			if (mainBeamPos == null)
			{
				// which is the uninited topology
				return topology;
			}

			// init first member and insert to topology.
			TopologicalMember member = new TopologicalMember();
			member.ConnectionId = 1;
			member.Angle = 0.0;
			// A beam counts as continuous when its position on the reference line is neither 0 nor
			// 1 (within 1e-10), i.e. the connection is not at one of its ends.
			member.IsContinuous = !ConnectionTopologyTools.IsZero(mainBeamPos.PositionOnRefLine, 0.0, 0.0000000001) && !ConnectionTopologyTools.IsZero(mainBeamPos.PositionOnRefLine, 1.0, 0.0000000001);
			member.RelatedBeam = mainBeamPos;
			member.Ray = mainBeamPos.GetToConnectionDir();

			topology.MainMember = member;

			foreach (IConnectedBeamPosition connBeamPos in topologyData.GetPositionsOfBeams())
			{
				// The main beam also appears in the list of positions; it is matched by Id and
				// skipped so it is not added twice.
				if (mainBeamPos.Id == connBeamPos.Id)
				{
					Logger.LogTrace(string.Format("mainBeamPos == connBeamPos {0} {1} {2} {3}", connBeamPos?.ConnectedBeamName, connBeamPos?.IdBeam, connBeamPos?.Id, connBeamPos.Id));
					continue;
				}

				Logger.LogTrace(string.Format("mainBeamPos != connBeamPos {0} {1} {2} {3}", connBeamPos?.ConnectedBeamName, connBeamPos?.IdBeam, connBeamPos?.Id, connBeamPos.Id));

				// The first plane is built directly; later beams try the existing planes first and
				// only open a new plane if none fits. A null plane means the beam was collinear
				// with the main beam and went onto the stack.
				if (topology.MembersInPlanes.Count == 0)
				{
					MembersInPlane plane = NewMembersInPlane(mainBeamPos, beamPositionStack, connBeamPos);

					if (plane != null)
					{
						topology.MembersInPlanes.Add(plane);
					}
				}
				else
				{
					if (!AddBeamPositionToPlane(topology, connBeamPos))
					{
						MembersInPlane plane = NewMembersInPlane(mainBeamPos, beamPositionStack, connBeamPos);

						if (plane != null)
						{
							topology.MembersInPlanes.Add(plane);
						}
					}
				}
			}

			Logger.LogTrace("/created coord. systems in members");

			// The count is read once because each Pop in the loop shrinks the stack.
			int n = beamPositionStack.Count;
			if (n > 0)
			{
				if (topology.MembersInPlanes.Count > 0)
				{
					Logger.LogTrace(string.Format("Stuff = {0}", topology.MembersInPlanes.Count));
					for (int i = 0; i < n; i++)
					{
						var connBeamPos = beamPositionStack.Pop();
						if (!AddBeamPositionToPlane(topology, connBeamPos))
						{
							// With at least one plane present, a collinear beam that fits none of
							// them gets a plane spanned by the main beam's direction and local Y
							// axis.
							MembersInPlane plane = NewMembersInPlane(mainBeamPos, connBeamPos);
							topology.MembersInPlanes.Add(plane);
						}
					}
				}
				else
				{
					// Every other beam was collinear, so the first popped beam creates a plane and
					// all remaining stacked beams are added to that same plane without testing.
					Logger.LogTrace("Stuff2.");
					IConnectedBeamPosition connbp = beamPositionStack.Pop();
					var plane = NewMembersInPlane(mainBeamPos, connbp);
					topology.MembersInPlanes.Add(plane);

					n = beamPositionStack.Count;
					for (int i = 0; i < n; i++)
					{
						connbp = beamPositionStack.Pop();
						AddBeamPositionToPlane(connbp, plane);
					}
				}
			}

			double angleZero = 0;
			double angleUp = 0;
			StraightLine mainLine = topology.MainMember.Ray;
			// The polar angles of the main ray give the rotation applied to every plane: angleUp
			// about Y first, then angleZero about Z; near-zero angles are skipped.
			mainLine.Direction.GetPolarCSAngles(out angleZero, out angleUp);

			Matrix44 matrixVert = new Matrix44();
			if (!ConnectionTopologyTools.IsZero(angleUp, 0.000000001))
			{
				matrixVert.Rotate(angleUp, new GALVENO.Geometry3D.Vector3D(0, 1, 0));
			}

			if (!ConnectionTopologyTools.IsZero(angleZero, 0.000000001))
			{
				matrixVert.Rotate(angleZero, new GALVENO.Geometry3D.Vector3D(0, 0, 1));
			}

			Logger.LogTrace("/rotating target CS orientation");

			// here the coordinate system of planes is rotated by target coordinate system
			foreach (IMembersInPlane plane in topology.MembersInPlanes)
			{
				// The casts require the collections to be List instances; sorting by angle here
				// fixes the member order that the numbering at the end relies on.
				if (plane.MembersInHalfPlane1.Count > 1)
				{
					((List<ITopologicalMember>)plane.MembersInHalfPlane1).Sort(ConnectionTopologyTools.CompareTopologicalMemberByAngle);
				}

				if (plane.MembersInHalfPlane2.Count > 1)
				{
					((List<ITopologicalMember>)plane.MembersInHalfPlane2).Sort(ConnectionTopologyTools.CompareTopologicalMemberByAngle);
				}

				((MembersInPlane)plane).RotatePlane(matrixVert);
			}

			// Planes are sorted before the code and ids are assigned, so both depend on this
			// order.
			if (topology.MembersInPlanes.Count > 1)
			{
				Logger.LogTrace("/will sort");
				((List<IMembersInPlane>)topology.MembersInPlanes).Sort(ConnectionTopologyTools.CompareMembersInPlane);

				if (Logger.IsTraceEnabled())
				{
					int i = 0;
					foreach (IMembersInPlane plane in topology.MembersInPlanes)
					{
						i++;
						Logger.LogTrace(string.Format("i = {0}, plane.Id = {1} and count1 = {2} and count2 = {3}", i, Math.Round(plane.Angle, 6), plane?.MembersInHalfPlane1?.Count, plane?.MembersInHalfPlane2?.Count));

						if (plane?.MembersInHalfPlane1 != null)
						{
							Logger.LogTrace(
								"/TopologicalMembers = " +
								string.Join(";", plane.MembersInHalfPlane1.Select(c => c.TopoMemberName).ToList()));
						}

						if (plane?.MembersInHalfPlane2 != null)
						{
							Logger.LogTrace(
								"/TopologicalMembers = " +
								string.Join(";", plane.MembersInHalfPlane2.Select(c => c.TopoMemberName).ToList()));
						}
					}
				}
			}

			// The code depends on the sorted plane order and the member counts, so it must be
			// computed after all planes are filled and sorted.
			topology.TopologyCode = SetPlanesNumberingOffset(topology);

			Logger.LogTrace(string.Format("/numberingOffset = {0}", topology.TopologyCode));

			int id = 1;
			// Ids run 1, 2, 3… in the order GetOrderedMembers(false) yields the members,
			// overwriting any earlier TopologicalId.
			foreach (ITopologicalMember mbinp in topology.GetOrderedMembers(false))
			{
				mbinp.TopologicalId = id;

				Logger.LogTrace(string.Format("/--- numb = {0} and l = {1}", id, mbinp.TopoMemberName));

				id++;
			}

			return topology;
		}

		/// <summary>
		/// Converts object's data structure of member ids and rolls to a proper unique number.
		/// </summary>
		/// <param name="topology">The connection topology.</param>
		/// <returns>A 64bit unsigned integer.</returns>
		private static ulong SetPlanesNumberingOffset(ConnectionTopology topology)
		{
			// Packs each plane into a 6-bit slot at bit i*6: (half-plane-1 count << 3) +
			// half-plane-2 count. Example: planes with counts (2,1) and (1,0) give 17 + (8 << 6) =
			// 17 + 512 = 529; a continuous main member then adds the top bit.
			ulong offset = 0;
			int nofMembersInPlane = topology.MembersInPlanes.Count;

			for (int i = 0; i < nofMembersInPlane; i++)
			{
				IMembersInPlane p = topology.MembersInPlanes[i];

				ulong tempValue = (ulong)p.MembersInHalfPlane1.Count;
				tempValue <<= 3;
				tempValue += (ulong)p.MembersInHalfPlane2.Count;

				if (i > 0)
				{
					tempValue <<= i * 6;
				}

				offset += tempValue;
			}

			if (topology.MainMember != null && topology.MainMember.IsContinuous)
			{
				// adds an offset for a member 0 for unique 'foot point id'
				offset += MainMemberOffset;
			}

			return offset;
		}

		/// <summary>
		/// Adds the beam to the first plane that contains it and returns true, or returns false if
		/// none does. A plane contains the beam when its normal is perpendicular to the beam's
		/// local X axis (dot product within 1e-4). In addition, a point on the beam's line must lie
		/// within 0.01 of the plane. That point is where the line meets the plane through the
		/// stored plane point that is perpendicular to the beam's direction.
		/// </summary>
		private static bool AddBeamPositionToPlane(
			ConnectionTopology connectionTopology,
			IConnectedBeamPosition beamToAdd)
		{
			// direction of beamToAdd in global CS
			StraightLine straightLineGlobB = beamToAdd.GetToConnectionDir();

			// just for all planes...
			int count = connectionTopology.MembersInPlanes.Count;
			for (int i = 0; i < count; i++)
			{
				// gets next plane
				IMembersInPlane plane = connectionTopology.MembersInPlanes[i];
				Plane3D planeyz = plane.Plane;

				if (ConnectionTopologyTools.IsZero(Vector3D.DotProduct(planeyz.Normal, beamToAdd.LCS.AxisX.ToMediaVector()), 0.0001))
				{
					// beam and plane are oriented in parallel
					StraightLine straightLinePlane = beamToAdd.GetToConnectionDir();
					Point3D intersection = GeomOperation.Intersection(new Plane3D(planeyz.PointOnPlane, straightLinePlane.Direction), ref straightLinePlane);

					if (ConnectionTopologyTools.IsZero(Math.Abs(GeomOperation.GetSignedDistance(planeyz, ref intersection)), 0.01))
					{
						AddBeamPositionToPlane(beamToAdd, plane);
						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Builds a plane from the main beam's direction and its local Y axis, with their cross
		/// product as normal and zero roll. It is used for beams collinear with the main beam,
		/// which define no plane of their own.
		/// </summary>
		private static MembersInPlane NewMembersInPlane(
			IConnectedBeamPosition mainBeamPos,
			IConnectedBeamPosition beamToAdd)
		{
			StraightLine straightLineGlobA = mainBeamPos.GetToConnectionDir();
			Vector3D axisY = mainBeamPos.LCS.AxisY.ToMediaVector();
			Vector3D normal = Vector3D.CrossProduct(straightLineGlobA.Direction, axisY);
			normal.Normalize();

			MembersInPlane plane = new MembersInPlane(new Matrix44(
				mainBeamPos.ConnectionPoint,
				straightLineGlobA.Direction.ToVector3D(),
				axisY.ToVector3D(),
				normal.ToVector3D()));
			plane.SetHorizontalRoll(0);

			Logger.LogTrace("/normal = " + ConnectionTopologyTools.VectorToString(normal, 6));
			Logger.LogTrace("/plane of " + mainBeamPos?.ConnectedBeamName + " created");

			AddBeamPositionToPlane(beamToAdd, plane);

			return plane;
		}

		private static MembersInPlane NewMembersInPlane(
			IConnectedBeamPosition mainBeamPos,
			Stack<IConnectedBeamPosition> beamPositionStack,
			IConnectedBeamPosition beamToAdd)
		{
			// gets direction of beam endings, both in global CS
			StraightLine straightLineGlobA = mainBeamPos.GetToConnectionDir();
			StraightLine straightLineGlobB = beamToAdd.GetToConnectionDir();

			// is there angle between both beams, or are they on the same line
			Vector3D anglesOfLines = Vector3D.CrossProduct(straightLineGlobA.Direction, straightLineGlobB.Direction);

			// A beam whose direction is parallel to the main beam's (cross product length under
			// 1e-6) is pushed for later handling, and null tells the caller that no plane was
			// made.
			if (ConnectionTopologyTools.IsZero(anglesOfLines.Length, 0.000001))
			{
				// if not, the beam is processed later
				beamPositionStack.Push(beamToAdd);
				return null;
			}

			// The beam direction is taken into the main beam's local system and its X component is
			// dropped, leaving the part in the local Y/Z plane. Once normalized and brought back
			// to global, this becomes the plane's in-plane Y axis.
			Vector3D intersection = mainBeamPos.LCS.TransformToLCS(straightLineGlobB.Direction.ToVector3D()).ToMediaVector();
			// (w15topo) the component along the main beam (local X) is dropped, not Y: with Y dropped a beam
			// along the main beam's local Y gave a zero vector (a NaN plane) and every plane was the X/Z one.
			intersection.X = 0;
			intersection.Normalize();
			intersection.X = Math.Abs(intersection.X);

			Vector3D normalGlob1 = mainBeamPos.LCS.TransformToGCS(intersection.ToVector3D()).ToMediaVector();
			Vector3D normalGlob2 = mainBeamPos.LCS.AxisZ.ToMediaVector();
			// Acos returns fi in [0, π], the angle between that axis and the main beam's local Z.
			// The branches below snap fi near 0 or π/2 and fold it to within ±π/2, negating the
			// axis when folding. Example: fi = 2.5 becomes 2.5 − π ≈ −0.64 with the axis reversed;
			// fi ≈ π becomes 0, also reversed.
			double fi = Math.Acos(Vector3D.DotProduct(normalGlob1, normalGlob2));

			if (ConnectionTopologyTools.IsZero(fi, 0.001))
			{
				fi = 0;
			}
			else if (ConnectionTopologyTools.IsZero(fi, (Math.PI / 2), 0.001))
			{
				fi = Math.PI / 2.0;
			}
			else if (ConnectionTopologyTools.IsZero(fi, -(Math.PI / 2), 0.001))
			{
				fi = Math.PI / 2.0;
				normalGlob1.Negate();
			}
			else if (ConnectionTopologyTools.IsZero(Math.Abs(fi), Math.PI, 0.001))
			{
				fi = 0;
				normalGlob1.Negate();
			}
			else if (ConnectionTopologyTools.IsGreater(fi, (Math.PI / 2), 0.001))
			{
				fi -= Math.PI;
				normalGlob1.Negate();
			}
			else if (ConnectionTopologyTools.IsLess(fi, (-Math.PI / 2), 0.001))
			{
				fi += Math.PI;
				normalGlob1.Negate();
			}

			Vector3D intersection2 = Vector3D.CrossProduct(straightLineGlobA.Direction, normalGlob1);
			intersection2.Normalize();

			// The plane frame's origin is the main beam's connection point, with X along the main
			// beam, Y along the chosen axis and Z along their normalized cross product.
			Matrix44 matrixHor = new Matrix44(
				mainBeamPos.ConnectionPoint,
				straightLineGlobA.Direction.ToVector3D(),
				normalGlob1.ToVector3D(),
				intersection2.ToVector3D());

			MembersInPlane plane = new MembersInPlane(matrixHor);

			plane.SetHorizontalRoll(fi);
			// The plane used by the containment test passes through the new beam's connection
			// point, with the frame's Z axis as normal.
			plane.Plane = new Plane3D(beamToAdd.ConnectionPoint.ToMediaPoint(), matrixHor.AxisZ.ToMediaVector());

			AddBeamPositionToPlane(beamToAdd, plane);

			return plane;
		}

		private static void AddBeamPositionToPlane(IConnectedBeamPosition connBeamPos, IMembersInPlane plane)
		{
			// direction along the given beam axis
			StraightLine straightLine = connBeamPos.GetToConnectionDir();
			var dirBeam = straightLine.Direction;
			// The direction is reversed and projected into the plane's frame; only X and Y are
			// used, and components under 0.001 are snapped to 0 before Atan2.
			dirBeam.Negate();

			// direction of the beam in the coordinate system of the plane
			Vector3D dirProj = plane.LCS.TransformToLCS(dirBeam.ToVector3D()).ToMediaVector();

			double sin = dirProj.Y;
			if (ConnectionTopologyTools.IsZero(sin, 0.001))
			{
				sin = 0;
			}

			double cos = dirProj.X;
			if (ConnectionTopologyTools.IsZero(cos, 0.001))
			{
				cos = 0;
			}

			double daelta = Math.Atan2(sin, cos);

			TopologicalMember planeMember;
			// Angles strictly between −π/2 and π/2 go to half-plane 1 unchanged. Others are
			// mirrored about the plane's Y axis into half-plane 2: 2.0 becomes π − 2 ≈ 1.14, −2.0
			// becomes −π + 2 ≈ −1.14, and π (straight back) becomes 0.
			if (ConnectionTopologyTools.IsSmaller(daelta, Math.PI / 2, 0.0000000001) && ConnectionTopologyTools.IsBigger(daelta, -Math.PI / 2, 0.0000000001))
			{
				planeMember = new TopologicalMember();
				planeMember.Angle = daelta;
				planeMember.IsContinuous = !ConnectionTopologyTools.IsZero(connBeamPos.PositionOnRefLine, 0.0, 0.0000000001) && !ConnectionTopologyTools.IsZero(connBeamPos.PositionOnRefLine, 1.0, 0.0000000001);
				planeMember.RelatedBeam = connBeamPos;
				planeMember.Ray = connBeamPos.GetToConnectionDir();

				Logger.LogTrace(string.Format("connBeamPos = {0}, {1}, daelta = {2}, plane.MembersInHalfPlane1", connBeamPos.ConnectedBeamName, connBeamPos.IdBeam, daelta));
				plane.MembersInHalfPlane1.Add(planeMember);
				return;
			}

			if (daelta > Math.PI / 2)
			{
				daelta = Math.PI - daelta;
			}
			else
			{
				daelta = -Math.PI - daelta;
			}

			planeMember = new TopologicalMember();
			planeMember.Angle = daelta;
			planeMember.IsContinuous = !ConnectionTopologyTools.IsZero(connBeamPos.PositionOnRefLine, 0.0, 0.0000000001) && !ConnectionTopologyTools.IsZero(connBeamPos.PositionOnRefLine, 1.0, 0.0000000001);
			planeMember.RelatedBeam = connBeamPos;
			planeMember.Ray = connBeamPos.GetToConnectionDir();

			Logger.LogTrace(string.Format("connBeamPos = {0}, {1}, daelta = {2}, plane.MembersInHalfPlane2", connBeamPos.ConnectedBeamName, connBeamPos.IdBeam, daelta));
			plane.MembersInHalfPlane2.Add(planeMember);
		}
	}
}
