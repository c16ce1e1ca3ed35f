/*
 * Action that removes connection points from their design groups. The structural model service
 * computes the new storage, and the action keeps the removed points alongside it.
 */
using System.Collections.Generic;
using GALVENO.StructModel.Structure;
using PrideZa.SMemberModel;
using PrideZa.Store.Services;

namespace PrideZa.Store.Actions
{
	public sealed class RemoveConnsFromGroupAction : SetStorageAction
	{
		public RemoveConnsFromGroupAction(IStructuralModelService service, IEnumerable<IConnectionPoint> connsToRemove, ContainerStorageImmutable currentStorage)
		{
			Storage = service.RemoveConnsFromDesignGroup(currentStorage, connsToRemove);
			ConnsToRemove = connsToRemove;
		}

		public IEnumerable<IConnectionPoint> ConnsToRemove { get; private set; }
	}
}
