/*
 * Obtains a connection data store from either a connection string or a project.
 */
using SyneLin;

namespace PrideZa.ConnectionDataStore
{
	public interface IStoreFactory
	{
		IConnectionDataStore GetStore(string connectionString);
		IConnectionDataStore GetStore(IIdeaProject ideaProject);
	}
}
