/*
 * Builds a connection model by turning each member of a connection descriptor's topology into a
 * segment through CreateSegmentCommand. CreateConModelFromConPoint first derives a light
 * descriptor from the design members in container storage and the point's node, expands it to a
 * detailed descriptor, and then hands that to the static CreateConModelFromConDescriptor.
 */
using System.Linq;
using GALVENO.StructModel.Structure;
using GALVENO.DataModel;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.Connections.Commands;

namespace SyneLin.BimToConnections.Service
{
	/// <summary>
	/// Service for loading structure model and create connection model
	/// </summary>
    public class ConnectionModelService : IConnectionModelService
    {
		/// <summary>
		/// Create connection model from connection descriptor
		/// </summary>
		/// <param name="connectionDescriptor"></param>
		/// <param name="containerStorage"></param>
		/// <param name="noPlatesForBeams"></param>
		/// <returns></returns>
		public static IConnectionModel CreateConModelFromConDescriptor(ConnectionDescriptor connectionDescriptor, IContainerStorage containerStorage, bool noPlatesForBeams)
		{
			StructModelContext context = new StructModelContext(containerStorage, null);
			// The flag is set on the shared context before any segment command runs, so every
			// segment of this model is created under it.
			context.DoNotGeneratePlatesForBeams = noPlatesForBeams;

			ConnectionModel conModel = new ConnectionModel();
			// The order of this list decides which member receives which OperationId.
			var orderedMembers = connectionDescriptor.GetTopology().GetOrderedMembers(true).ToList();
			// Operation ids start at 1 and grow by one per member, so the third member gets 3.
			int ID = 1;
			foreach( var member in orderedMembers)
			{
				CreateSegmentCommandData cmdDData = ConProjFactory.CreateSegmentData(member);
				// Continuous members get a segment of length 0.8 inserted at 0.5 on the reference
				// line; other members get 0.4 inserted at 0.0.
				CreateSegmentCommandParam param = new CreateSegmentCommandParam()
				{
					PlacementDefinition = PlacementDefinitionType.DirVectorLCSZVector,
					DirVectX = cmdDData.DirVectX, DirVectY = cmdDData.DirVectY, DirVectZ = cmdDData.DirVectZ,
					LCSYVectX = cmdDData.LCSYVectX, LCSYVectY = cmdDData.LCSYVectY, LCSYVectZ = cmdDData.LCSYVectZ,
					LCSZVectX = cmdDData.LCSZVectX, LCSZVectY = cmdDData.LCSZVectY, LCSZVectZ = cmdDData.LCSZVectZ,
					RotationRx = cmdDData.RotationRx,
					Length = member.IsContinuous ? 0.8 : 0.4,
					OperationId = ID,
					OriginalModelId = cmdDData.OriginalModelId, AngleAlpha = cmdDData.AngleAlpha, AngleBeta = cmdDData.AngleBeta, 
					CrossSectionType = cmdDData.CrossSectionType, Name = cmdDData.Name,
					InsertPointOnRefLine = member.IsContinuous ? 0.5 : 0.0,
				};
				// Every command adds its segment to the same conModel, which is returned once all
				// members are processed.
				CreateSegmentCommand.Execute(context, param, conModel);
				ID++;
			}

			return conModel;
		}

		static readonly PrideZa.Diagnostics.IIdeaLogger ideaLogger = PrideZa.Diagnostics.IdeaDiagnostics.GetLogger("bimtoconnections.createconmodelfromconpoint");

		/// <summary>
		/// Create connection model from connection point
		/// It creates detailed ConDescriptor, so it is better to use CreateConModelFromConDescriptor
		/// </summary>
		/// <param name="conPoint"></param>
		/// <param name="containerStorage"></param>
		/// <param name="noPlatesForBeams"></param>
		/// <returns></returns>
		public IConnectionModel CreateConModelFromConPoint(IConnectionPoint conPoint, IContainerStorage containerStorage, bool noPlatesForBeams)
		{
			ideaLogger.LogDebug($"CreateConModelFromConPoint {conPoint.Id}");
			ConnectionModel conModel = new ConnectionModel();

			var modelMembers = containerStorage.GetContainer<GALVENO.Common.CheckMember.IDesignMember>().GetElements();
			// The light descriptor is built from every design member in storage, together with the
			// connection point and its node.
			var ced = ConDescriptorProviderSM.CreateLightConDescriptor(modelMembers, conPoint, conPoint.Node);
			var conDescriptors = new ConnectionDescriptor[] { ced, };
			ConDescriptorProviderSM ConDescriptorProvider = new ConDescriptorProviderSM(containerStorage, conDescriptors);
			// The provider holds a single-element array, so its first entry is the light
			// descriptor built above.
			var detailedConDescriptor = ConDescriptorProvider.CreateDetailedConDescriptor(conDescriptors[0]);
			return CreateConModelFromConDescriptor(detailedConDescriptor, containerStorage, noPlatesForBeams);
        }
    }
}
