/*
 * Builds a node from a source-model node number, named by that number. Its stored coordinates are
 * converted from cartesian, cylindrical or polar form to x, y, z. Y and Z are negated when the
 * global axes point Z down. When a reference node is set, that node's position is added.
 */
using Zennefen.WS.Rstab9.Model;

using PrideZa.ZennefenLink.Api;
using PrideZa.ZennefenLink.UserData;

using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.Plugin;

using System;

namespace PrideZa.ZennefenLink.Importers
{
	internal class NodeImporter : BaseImporter<IIdeaNode>
	{
		public NodeImporter(ApiConnector connector, IProgressMessaging messaging) : base(connector, messaging)
		{
		}

		public override IIdeaNode Create(int id)
		{
			IdeaNode ideaNode = new IdeaNode(id);
			ideaNode.Name = id.ToString();
			ideaNode.Vector = GetNodePosition(Model.get_node(id));
			return ideaNode;
		}

		private IdeaVector3D GetNodePosition(node node)
		{
			IdeaVector3D position = GetCartesianPosition(node);
			double x = position.X;
			double y = position.Y;
			double z = position.Z;
			// The flip is applied to the node's own offset only. The reference position, fetched
			// as an already-built node, is added afterwards unchanged.
			if (base.ImportParams.GlobalAxesOrientation == GlobalAxesOrientation.ZDown)
			{
				y = 0.0 - y;
				z = 0.0 - z;
			}
			if (node.reference_node != 0)
			{
				IdeaVector3D referencePosition = base.Get<IIdeaNode>(node.reference_node).Vector;
				x += referencePosition.X;
				y += referencePosition.Y;
				z += referencePosition.Z;
			}
			return new IdeaVector3D(x, y, z);
		}

		private static IdeaVector3D GetCartesianPosition(node node)
		{
			double coordinate1 = node.coordinate_1;
			double coordinate2 = node.coordinate_2;
			double coordinate3 = node.coordinate_3;
			// Any coordinate system type not listed throws NotImplementedException.
			return node.coordinate_system_type switch
			{
				node_coordinate_system_type.COORDINATE_SYSTEM_CARTESIAN => new IdeaVector3D(coordinate1, coordinate2, coordinate3), 
				node_coordinate_system_type.COORDINATE_SYSTEM_X_CYLINDRICAL => GetCylindricX(coordinate1, coordinate2, coordinate3), 
				node_coordinate_system_type.COORDINATE_SYSTEM_Y_CYLINDRICAL => GetCylindricY(coordinate1, coordinate2, coordinate3), 
				node_coordinate_system_type.COORDINATE_SYSTEM_Z_CYLINDRICAL => GetCylindricZ(coordinate1, coordinate2, coordinate3), 
				node_coordinate_system_type.COORDINATE_SYSTEM_POLAR => GetSpherical(coordinate1, coordinate2, coordinate3), 
				_ => throw new NotImplementedException(), 
			};
		}

		/// <summary>
		/// Axial x is coord1, radius coord2, and angle coord3 in radians, measured from Y toward Z.
		/// Radius 2 at π/2 gives y≈0, z=2.
		/// </summary>
		private static IdeaVector3D GetCylindricX(double coord1, double coord2, double coord3)
		{
			double radius = coord2;
			double angle = coord3;
			double x = coord1;
			double y = Math.Cos(angle) * radius;
			double z = Math.Sin(angle) * radius;
			return new IdeaVector3D(x, y, z);
		}

		/// <summary>
		/// Radius is coord1, height y is coord2, and the angle coord3 is measured from Z toward X.
		/// </summary>
		private static IdeaVector3D GetCylindricY(double coord1, double coord2, double coord3)
		{
			double radius = coord1;
			double angle = coord3;
			double y = coord2;
			double x = Math.Sin(angle) * radius;
			double z = Math.Cos(angle) * radius;
			return new IdeaVector3D(x, y, z);
		}

		/// <summary>
		/// Radius is coord1, the angle coord2 is measured from X toward Y, and height z is coord3.
		/// </summary>
		private static IdeaVector3D GetCylindricZ(double coord1, double coord2, double coord3)
		{
			double radius = coord1;
			double angle = coord2;
			double z = coord3;
			double x = Math.Cos(angle) * radius;
			double y = Math.Sin(angle) * radius;
			return new IdeaVector3D(x, y, z);
		}

		/// <summary>
		/// Azimuth is measured from X in the XY plane, and the polar angle from +Z. r=1, azimuth 0,
		/// polar π/2 gives (1,0,0).
		/// </summary>
		private static IdeaVector3D GetSpherical(double coord1, double coord2, double coord3)
		{
			double radius = coord1;
			double azimuth = coord2;
			double polar = coord3;
			double x = Math.Sin(polar) * Math.Cos(azimuth) * radius;
			double y = Math.Sin(polar) * Math.Sin(azimuth) * radius;
			double z = Math.Cos(polar) * radius;
			return new IdeaVector3D(x, y, z);
		}
	}
}
