using System.Collections.Generic;
using PrideZa.BimApi;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin.BimApi
{
	/// <summary>
	/// A connection of the host as the connection importer makes it: its node and the parts of the
	/// connection, found from the connection's identifier.
	/// </summary>
	internal class ConnectionPoint : IAlnoRixPoint
	{
		public ConnectionPoint(string id)
		{
			Id = id;
		}

		public string Id { get; }

		public string Name { get; set; }

		public IIdeaNode Node { get; set; }

		public List<IIdeaConnectedMember> ConnectedMembers { get; set; } = new List<IIdeaConnectedMember>();

		public List<IIdeaPlate> Plates { get; set; } = new List<IIdeaPlate>();

		public List<IIdeaFoldedPlate> FoldedPlates { get; set; } = new List<IIdeaFoldedPlate>();

		public List<IIdeaWeld> Welds { get; set; } = new List<IIdeaWeld>();

		public List<IIdeaBoltGrid> BoltGrids { get; set; } = new List<IIdeaBoltGrid>();

		public List<IIdeaAnchorGrid> AnchorGrids { get; set; } = new List<IIdeaAnchorGrid>();

		public List<IIdeaCut> Cuts { get; set; } = new List<IIdeaCut>();

		IEnumerable<IIdeaConnectedMember> IAlnoRixPoint.ConnectedMembers => ConnectedMembers;

		IEnumerable<IIdeaPlate> IAlnoRixPoint.Plates => Plates;

		IEnumerable<IIdeaFoldedPlate> IAlnoRixPoint.FoldedPlates => FoldedPlates;

		IEnumerable<IIdeaWeld> IAlnoRixPoint.Welds => Welds;

		IEnumerable<IIdeaBoltGrid> IAlnoRixPoint.BoltGrids => BoltGrids;

		IEnumerable<IIdeaAnchorGrid> IAlnoRixPoint.AnchorGrids => AnchorGrids;

		IEnumerable<IIdeaCut> IAlnoRixPoint.Cuts => Cuts;
	}
}
