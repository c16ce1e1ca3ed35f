using GALVENO.StructModel.Structure;
using SyneLin.OpenModel.Connection;

namespace SyneLin.BimToConnections.Service
{
	/// <summary>
	/// Makes or updates the connection of a connection point in the project's connection project,
	/// with the import settings.
	/// </summary>
	public interface IConGenerator
	{
		UpdateConnectionProjResult UpdateIdeaConProject(SyneLin.IIdeaProject ideaProject, IConnectionPoint connectionPoint, IdeaConImportSettings importSettings);
	}
}
