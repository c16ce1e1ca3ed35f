/*
 * Classifies a connection point's typology: a connection model is built from the point and a
 * container storage, then handed to a new ConTypologyFactory. AssignTypology reads the storage
 * from the project's structural model and writes the codes onto the point; GetTypology takes the
 * storage directly and only returns the result.
 */
using SyneLin.BimToConnections.Service;
using SyneLin.Connections.Topology;
using PrideZa.ConDesignProposer.Common;
using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;

namespace PrideZa.Helpers
{
	public static class TypologyAssignmentHelper
	{
		public static void AssignTypology(IConnectionPoint connectionPoint, IConnectionModelService connectionModelService, SyneLin.IIdeaProject ideaProject)
		{
			var connectionModel = connectionModelService.CreateConModelFromConPoint(connectionPoint, ideaProject.ServiceInputParam.StructuralModel.ContainerStorage, false);
			var ctypology = new ConTypologyFactory().ClassifyTypology(connectionModel, (IEnumerable<int>)null);
			// Both codes come from one classification, so they always match each other.
			connectionPoint.Typology = ctypology.TypologyCode;
			connectionPoint.CssMembersTypes = ctypology.GetExtendedTypologyCode();
		}

		public static ConTypology GetTypology(this IConnectionPoint connectionPoint, IConnectionModelService connectionModelService, IContainerStorage containerStorage)
		{
			var connectionModel = connectionModelService.CreateConModelFromConPoint(connectionPoint, containerStorage, false);
			return new ConTypologyFactory().ClassifyTypology(connectionModel, (IEnumerable<int>)null);
		}
	}
}
