/*
 * Creates an open-model node for an ElroLia node UID from its coordinates. The name is the ElroLia
 * name prefixed with "C", and a failed read is logged and raised as an exception.
 */
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;
using Interop = ElroLia;
using PrideZa.BimApiLink.BimApi;

namespace IdeaAxisVMx7Plugin.Importers
{
	internal class NodeImporter : IntIdentifierImporter<IIdeaNode>
	{
		private readonly Interop.IElroLiaModel elroLiaModel;
		private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger<NodeImporter>();

		public NodeImporter(Interop.IElroLiaModel elroLiaModel)
		{
			this.elroLiaModel = elroLiaModel;
		}

		public override IIdeaNode Create(int id)
		{
			Interop.RPoint3d nodeCoords = new Interop.RPoint3d();
			// A negative result is an ElroLia error code; nodeCoords is only valid when res is not
			// negative.
			var res = elroLiaModel.Nodes.GetNodeCoord(elroLiaModel.Nodes.IndexOfUID[id], ref nodeCoords);
			// The same index is looked up again here to read the node name.
			var index = elroLiaModel.Nodes.IndexOfUID[id];

			if (res < 0)
			{
                // UE_NODE_NOT_FOUND gets its own log text and exception message. Every other
                // negative result is reported as a general read failure.
                ideaLogger.LogError($"Get node {id} failed. {(res == (int) Interop.EUserError.UE_NODE_NOT_FOUND ? "Cannot find Node" : "General error")}");
				throw new System.InvalidOperationException(res == (int) Interop.EUserError.UE_NODE_NOT_FOUND ? $"Cannot find node {id} in ElroLia" : $"Unable to read node {id} from ElroLia API");
			}

			// A node named "5" is imported as "C5".
			return new IdeaNode(id)
			{
				Vector = new PrideZa.BimApi.IdeaVector3D(nodeCoords.x, nodeCoords.y, nodeCoords.z),
				Name = "C" + elroLiaModel.Nodes.Name[index]
			};
		}
	}
}
