/*
 * Connection factory exposed as ISubStructureFactory. It adds no behaviour of its own and relies
 * entirely on ConnectionFactory.
 */
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Structure
{
	public class SubStructureItemFactory : ConnectionFactory, ISubStructureFactory
	{
		public SubStructureItemFactory(IConnectionModel model, IModelItemsRepository repository)
			: base(model, repository)
		{
		}
	}
}
