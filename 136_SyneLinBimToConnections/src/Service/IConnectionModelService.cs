using GALVENO.DataModel;
using GALVENO.StructModel.Structure;
using SyneLin.Connections.Model;

namespace SyneLin.BimToConnections.Service
{
	/// <summary>
	/// Makes the connection model (the members as segments at the joint) of a connection point of
	/// the structural model.
	/// </summary>
	public interface IConnectionModelService
	{
		IConnectionModel CreateConModelFromConPoint(IConnectionPoint conPoint, IContainerStorage containerStorage, bool noPlatesForBeams);
	}
}
