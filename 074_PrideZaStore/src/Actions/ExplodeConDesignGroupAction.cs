/*
 * Action that dissolves a design group. The structural model service returns both the new storage
 * and the connection points it changed, and the action exposes these together with the group that
 * was exploded.
 */
using System.Collections.Generic;
using GALVENO.StructModel.Structure;
using PrideZa.SMemberModel;
using PrideZa.Store.Services;

namespace PrideZa.Store.Actions
{
	public sealed class ExplodeConDesignGroupAction : SetStorageAction
	{
		public ExplodeConDesignGroupAction(IStructuralModelService service, ContainerStorageImmutable currentStorage, IConDesignGroup conDesignGroup)
		{
			var (connPoints, storage) = service.ExplodeConDesignGroup(currentStorage, conDesignGroup);
			Storage = storage;
			ModifiedConPoints = connPoints;
			GroupToExplode = conDesignGroup;

		}

		public IEnumerable<IConnectionPoint> ModifiedConPoints { get; private set; }
		public IConDesignGroup GroupToExplode { get; private set; }
	}
}
