/*
 * Builds a 1D member from a source-model member, or returns null when it has no start section or
 * is a coupling or rigid type. The member is split into one element per consecutive pair of the
 * nodes that the shared geometry lists on it. Each element gets local axes, either from a
 * help-node plane or from default axes plus the member's rotation angle. The member's start and
 * end eccentricities are expressed in those axes. A single whole-length taper is added when the
 * end section differs from the start.
 */
using Zennefen.WS.Rstab9.Model;

using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Model;
using PrideZa.ZennefenLink.Api;
using PrideZa.ZennefenLink.BimApi;
using PrideZa.ZennefenLink.Geometry;
using PrideZa.ZennefenLink.Utils;
using PrideZa.ZennefenLink.UserData;

using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.Plugin;

using MathNet.Numerics;
using MathNet.Spatial.Euclidean;
using Vector3D = MathNet.Spatial.Euclidean.Vector3D;

using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.ZennefenLink.Importers
{
	internal class MemberImporter : BaseImporter<IIdeaMember1D>
	{
		/// <summary>
		/// Gives the ordered node numbers lying on each member; that order decides which node pairs
		/// become elements.
		/// </summary>
		private readonly MembersGeometry _membersGeometry;

		public MemberImporter(ApiConnector connector, MembersGeometry membersGeometry, IProgressMessaging messaging) : base(connector, messaging)
		{
			_membersGeometry = membersGeometry;
		}

		public override IIdeaMember1D Create(int id)
		{
			member member = Model.get_member(id);
			if (!CanImport(member))
			{
				return null;
			}
			// ToList runs the lazy element iterator here, so all elements are built inside Create.
			return new Member1D(id)
			{
				Type = GetMemberType(member),
				CrossSectionNo = member.section_start,
				Elements = CreateElements(member).ToList(),
				Taper = CreateTaper(member),
				Length = member.length
			};
		}

		private static IIdeaTaper CreateTaper(member member)
		{
			// An end section of 0, or one equal to the start, means a prismatic member, so no
			// taper is produced.
			if (member.section_end == 0 || member.section_start == member.section_end)
			{
				return null;
			}
			// One span from relative position 0 to 1 covers the whole member length.
			Span span = new Span(member.no)
			{
				StartCrossSectionNo = member.section_start,
				EndCrossSectionNo = member.section_end,
				StartPosition = 0.0,
				EndPosition = 1.0
			};

			Span span2 = span;
			return new IdeaTaper(member.no)
			{
				Spans = new Span[1] { span2 }
			};
		}

		private static bool CanImport(member member)
		{
			if (member.section_start == 0)
			{
				return false;
			}
			return CanImportType(member.type);
		}

		/// <summary>
		/// The four coupling types and the rigid type are rejected; every other value, including
		/// unlisted ones, is imported.
		/// </summary>
		private static bool CanImportType(member_type type)
		{
			return type switch
			{
				member_type.TYPE_COUPLING_HINGE_HINGE => false, 
				member_type.TYPE_COUPLING_HINGE_RIGID => false, 
				member_type.TYPE_COUPLING_RIGID_HINGE => false, 
				member_type.TYPE_COUPLING_RIGID_RIGID => false, 
				member_type.TYPE_RIGID => false, 
				_ => true, 
			};
		}

		/// <summary>
		/// A valid help-node plane already fixes the axes, so its rotation is 0. Otherwise the
		/// default axes are returned with the member's rotation angle.
		/// </summary>
		protected (CoordSystemByVector, double) GetLCSAndRotation(member member, int startNodeNo, int endNodeNo)
		{
			if (member.rotation_specification_type == member_rotation_specification_type.COORDINATE_SYSTEM_ROTATION_VIA_HELP_NODE)
			{
				CoordSystemByVector lCSByPlane = GetLCSByPlane(member, startNodeNo, endNodeNo);
				if (lCSByPlane != null)
				{
					return (lCSByPlane, 0.0);
				}
			}
			return (GetMemberLCS(startNodeNo, endNodeNo), member.rotation_angle);
		}

		private CoordSystemByVector GetLCSByPlane(member member, int startNodeNo, int endNodeNo)
		{
			member_rotation_plane_type rotation_plane_type = member.rotation_plane_type;
			int rotation_help_node = member.rotation_help_node;
			Vector3D helpVec = IdeaNodeExtension.GetVector(GetNode(rotation_help_node));
			UnitVector3D dirVector = GetDirVector(startNodeNo, endNodeNo);
			IIdeaNode node = GetNode(startNodeNo);
			Vector3D relVec = helpVec - IdeaNodeExtension.GetVector(node);
			// A help node whose offset from the start node is zero or parallel to the member
			// direction makes the plane undefined; null here makes the caller fall back to the
			// default axes plus rotation angle. Both the +1 and -1 cases are caught.
			if (relVec.Length.AlmostEqual(0.0, 1e-06) || Math.Abs(dirVector.DotProduct(relVec.Normalize())).AlmostEqual(1.0, 1e-06))
			{
				return null;
			}
			UnitVector3D axisY;
			UnitVector3D axisZ;
			// XY plane example: direction (1,0,0) and help offset (1,1,0) give Z along (0,0,1). Y
			// = -(X×Z) then lies along (0,1,0), the offset with its X part removed.
			if (rotation_plane_type == member_rotation_plane_type.ROTATION_PLANE_XY)
			{
				axisY = relVec.Normalize();
				axisZ = dirVector.CrossProduct(axisY);
				axisY = dirVector.CrossProduct(axisZ).Negate();
			}
			else
			{
				// The help offset fixes Z instead. For direction (1,0,0) and offset (0,0,1), Y =
				// -(X×Z) lies along (0,1,0) and Z = X×Y along (0,0,1).
				axisZ = relVec.Normalize();
				axisY = dirVector.CrossProduct(axisZ).Negate();
				axisZ = dirVector.CrossProduct(axisY);
			}
			return new CoordSystemByVector
			{
				VecX = dirVector.ToIOM(),
				VecY = axisY.ToIOM(),
				VecZ = axisZ.ToIOM()
			};
		}

		private CoordSystemByVector GetMemberLCS(int startNodeNo, int endNodeNo)
		{
			UnitVector3D dirVector = GetDirVector(startNodeNo, endNodeNo);
			UnitVector3D vector;
			// Global Z is the reference vector unless the member is vertical, where a cross
			// product with it would vanish. Upward members use -X and downward ones use +X.
			if (dirVector.Z.AlmostEqual(1.0, 1e-06))
			{
				vector = UnitVector3D.XAxis.Negate();
			}
			else if (dirVector.Z.AlmostEqual(-1.0, 1e-06))
			{
				vector = UnitVector3D.XAxis;
			}
			else
			{
				vector = UnitVector3D.ZAxis;
			}
			// Y = ref×X, Z = X×Y. Along +X: Y = (0,1,0), Z = (0,0,1). Straight up: Y = (0,1,0), Z
			// = (-1,0,0).
			UnitVector3D vector2 = vector.CrossProduct(dirVector);
			vector = dirVector.CrossProduct(vector2);
			return ConvertZennefenLCSToIdeaLCS(base.ImportParams.LocalAxesOrientation, dirVector, vector2, vector);
		}

		private UnitVector3D GetDirVector(int startNodeNo, int endNodeNo)
		{
			IIdeaNode node = GetNode(startNodeNo);
			IIdeaNode node2 = GetNode(endNodeNo);
			IdeaVector3D vector = node.Vector;
			IdeaVector3D vector2 = node2.Vector;
			// End position minus start position, normalised by UnitVector3D.Create.
			return UnitVector3D.Create(vector2.X - vector.X, vector2.Y - vector.Y, vector2.Z - vector.Z);
		}

		private IIdeaNode GetNode(int id)
		{
			return Get<IIdeaNode>(id);
		}

		private static Member1DType GetMemberType(member member)
		{
			// Buckling and compression members become columns, the two truss types become trusses,
			// and any other type becomes a beam.
			return member.type switch
			{
				member_type.TYPE_BUCKLING => Member1DType.Column, 
				member_type.TYPE_COMPRESSION => Member1DType.Column, 
				member_type.TYPE_TRUSS => Member1DType.Truss, 
				member_type.TYPE_TRUSS_ONLY_N => Member1DType.Truss, 
				_ => Member1DType.Beam, 
			};
		}

		/// <summary>
		/// Eccentricities are read once per member, before the node pairs are walked.
		/// </summary>
		private IEnumerable<IIdeaElement1D> CreateElements(member member)
		{
			(IdeaVector3D beginEccentricity, string beginEccentricityCoordSystem) = GetEccentricity(member.member_eccentricity_start);
			(IdeaVector3D endEccentricity, string endEccentricityCoordSystem) = GetEccentricity(member.member_eccentricity_end);
			// Nodes [1, 5, 2] give the pairs 1-5 and 5-2, hence two elements.
			foreach (var item in GetPrevPair(_membersGeometry.GetNodesOnMember(member.no)))
			{
				var (beginNodeId, endNodeId) = item;
				(CoordSystemByVector coordSystem, double rotationRx) tuple = GetLCSAndRotation(member, beginNodeId, endNodeId);
				CoordSystemByVector coordSystem = tuple.coordSystem;
				double rotationRx = tuple.rotationRx;
				Segment3D segment = new Segment3D(beginNodeId, endNodeId)
				{
					LocalCoordinateSystem = coordSystem
				};
				// For the pair 1-5 the element is named "element-1-5".
				yield return new IdeaElement1D($"element-{beginNodeId}-{endNodeId}")
				{
					Segment = segment,
					RotationRx = rotationRx,
					EccentricityBegin = TransformEccentricity(beginEccentricity, coordSystem, beginEccentricityCoordSystem),
					EccentricityEnd = TransformEccentricity(endEccentricity, coordSystem, endEccentricityCoordSystem)
				};
			}
		}

		/// <summary>
		/// Returns an offset together with the tag that TransformEccentricity switches on. A number
		/// of 0, a relative specification, or any system other than "Local" or "1" all yield a zero
		/// offset tagged "1".
		/// </summary>
		private (IdeaVector3D, string) GetEccentricity(int id)
		{
			if (id == 0)
			{
				return (new IdeaVector3D(0.0, 0.0, 0.0), "1");
			}
			member_eccentricity member_eccentricity = Model.get_member_eccentricity(id);
			if (member_eccentricity.specification_type == member_eccentricity_specification_type.TYPE_RELATIVE)
			{
				return (new IdeaVector3D(0.0, 0.0, 0.0), "1");
			}
			if (member_eccentricity.coordinate_system == "Local")
			{
				return (new IdeaVector3D(member_eccentricity.offset_x, member_eccentricity.offset_y, member_eccentricity.offset_z), member_eccentricity.coordinate_system);
			}
			if (member_eccentricity.coordinate_system == "1")
			{
				// Offsets tagged "1" are treated as global and pass through the global-axes
				// orientation mapping before being projected onto the element axes.
				return (ConvertGlobalVector(base.ImportParams.GlobalAxesOrientation, member_eccentricity.offset_x, member_eccentricity.offset_y, member_eccentricity.offset_z), member_eccentricity.coordinate_system);
			}
			return (new IdeaVector3D(0.0, 0.0, 0.0), "1");
		}

		private static CoordSystemByVector ConvertZennefenLCSToIdeaLCS(LocalAxesOrientation orientation, UnitVector3D axisX, UnitVector3D axisY, UnitVector3D axisZ)
		{
			// Reorders or negates the computed axes to suit the chosen local-axes orientation.
			// ZDown negates Y and Z together, which keeps the set right-handed. An unlisted
			// orientation throws.
			return orientation switch
			{
				LocalAxesOrientation.ZUp => new CoordSystemByVector
				{
					VecX = axisX.ToIOM(),
					VecY = axisY.ToIOM(),
					VecZ = axisZ.ToIOM()
				}, 
				LocalAxesOrientation.ZDown => new CoordSystemByVector
				{
					VecX = axisX.ToIOM(),
					VecY = axisY.Negate().ToIOM(),
					VecZ = axisZ.Negate().ToIOM()
				}, 
				LocalAxesOrientation.YUpXDirection => new CoordSystemByVector
				{
					VecX = axisX.ToIOM(),
					VecY = axisZ.Negate().ToIOM(),
					VecZ = axisY.ToIOM()
				}, 
				LocalAxesOrientation.YUpZDirection => new CoordSystemByVector
				{
					VecX = axisZ.ToIOM(),
					VecY = axisX.ToIOM(),
					VecZ = axisY.ToIOM()
				}, 
				_ => throw new NotImplementedException(), 
			};
		}

		private static IdeaVector3D ConvertGlobalVector(GlobalAxesOrientation orientation, double x, double y, double z)
		{
			return orientation switch
			{
				GlobalAxesOrientation.ZUp => new IdeaVector3D(x, y, z), 
				GlobalAxesOrientation.ZDown => new IdeaVector3D(x, 0.0 - y, 0.0 - z), 
				_ => throw new NotImplementedException(), 
			};
		}

		private static IdeaVector3D TransformEccentricity(IdeaVector3D vec, CoordSystemByVector cs, string eccentricityCoordSystem)
		{
			// Only "Local" and "1" are handled, and these are the only tags GetEccentricity
			// returns.
			return eccentricityCoordSystem switch
			{
				"Local" => vec, 
				"1" => TransformToLCS(vec, cs), 
				_ => throw new NotImplementedException(), 
			};
		}

		private static IdeaVector3D TransformToLCS(IdeaVector3D vec, CoordSystemByVector cs)
		{
			// Each component is the dot product with one local axis. On the vertical member above,
			// with Z = (-1,0,0), the global offset (0.1,0,0) becomes local z = -0.1.
			double x = vec.X * cs.VecX.X + vec.Y * cs.VecX.Y + vec.Z * cs.VecX.Z;
			double y = vec.X * cs.VecY.X + vec.Y * cs.VecY.Y + vec.Z * cs.VecY.Z;
			double z = vec.X * cs.VecZ.X + vec.Y * cs.VecZ.Y + vec.Z * cs.VecZ.Z;
			return new IdeaVector3D(x, y, z);
		}

		private static IEnumerable<(T, T)> GetPrevPair<T>(IEnumerable<T> source)
		{
			// The counter skips the first item, which has no predecessor. Fewer than two items
			// yield nothing, so the member gets no elements.
			int i = 0;
			T prev = default(T);
			foreach (T item in source)
			{
				if (i > 0)
				{
					yield return (prev, item);
				}
				prev = item;
				i++;
			}
		}
	}
}
