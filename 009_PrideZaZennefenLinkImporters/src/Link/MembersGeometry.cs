using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.ZennefenLink.Api;
using Zennefen.WS.Rstab9.Model;

namespace PrideZa.ZennefenLink.Geometry
{
	/// <summary>
	/// The nodes of the host's model that lie on its members: a member runs straight from its start
	/// node to its end node, and nodes on the way divide it.
	/// </summary>
	public class MembersGeometry
	{
		private const double Tolerance = 1e-6;
		private readonly ApiConnector connector;

		public MembersGeometry(ApiConnector connector)
		{
			this.connector = connector;
		}

		/// <summary>
		/// The numbers of the member's nodes from its start to its end: its end nodes and the nodes
		/// of the model on the straight line between them, ordered by their distance from the start.
		/// </summary>
		public IEnumerable<int> GetNodesOnMember(int memberNo)
		{
			member member = connector.Client.get_member(memberNo);
			IdeaVector3D start = Position(member.node_start);
			IdeaVector3D end = Position(member.node_end);
			double dx = end.X - start.X, dy = end.Y - start.Y, dz = end.Z - start.Z;
			double length = Math.Sqrt(dx * dx + dy * dy + dz * dz);
			var between = new List<(int no, double at)>();
			if (length > Tolerance)
			{
				foreach (object_location location in connector.Client.get_all_object_numbers_by_type(object_types.E_TYPE_NODE))
				{
					if (location.no == member.node_start || location.no == member.node_end)
					{
						continue;
					}

					IdeaVector3D p = Position(location.no);
					double at = ((p.X - start.X) * dx + (p.Y - start.Y) * dy + (p.Z - start.Z) * dz) / length;
					double ox = p.X - start.X - dx * at / length, oy = p.Y - start.Y - dy * at / length, oz = p.Z - start.Z - dz * at / length;
					if (at > Tolerance && at < length - Tolerance && Math.Sqrt(ox * ox + oy * oy + oz * oz) < Tolerance)
					{
						between.Add((location.no, at));
					}
				}
			}

			yield return member.node_start;
			foreach (var node in between.OrderBy(n => n.at))
			{
				yield return node.no;
			}

			yield return member.node_end;
		}

		private static IdeaVector3D Position(int nodeNo)
		{
			return BimLinkScope.Current.BimApiImporter.Get<IIdeaNode>(nodeNo).Vector;
		}
	}
}
