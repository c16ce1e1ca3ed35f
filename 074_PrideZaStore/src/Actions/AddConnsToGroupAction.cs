/*
 * Action that adds connection points to a design group. The constructor checks the points against
 * the connections state and, when they are allowed, asks the structural model service for the
 * resulting storage.
 */
using System.Collections.Generic;
using GALVENO.StructModel.Structure;
using PrideZa.SMemberModel;
using PrideZa.Store.Services;
using PrideZa.Store.States;

namespace PrideZa.Store.Actions
{
	public sealed class AddConnsToGroupAction : SetStorageAction
	{

		public AddConnsToGroupAction(IStructuralModelService service,IConGroupValidationService validationService,  IEnumerable<IConnectionPoint> connsToAdd, IConDesignGroup targetGroup, ContainerStorageImmutable currentStorage, ConnectionsState connectionsState)
		{
			var res = validationService.CanBeAssignedToGroup(connsToAdd, connectionsState);
			// Adding is allowed when validation returns exactly Ok, or when InconsistentTypology
			// is among the returned flags, even combined with other flags. Storage, ConnsToAdd and
			// TargetGroup are assigned only in that case.
			CanPointsBeAdded = res.State == ConGroupValidationStates.Ok || res.State.HasFlag(ConGroupValidationStates.InconsistentTypology); 

			if (CanPointsBeAdded)
			{
				Storage = service.AddConnsToDesignGroup(currentStorage, connsToAdd, targetGroup);
				ConnsToAdd = connsToAdd;
				TargetGroup = targetGroup;
			}
		}

		/// <summary>
		/// Only for Drag&Drop
		/// </summary>
		public IEnumerable<IConnectionPoint> ConnsToAdd { get; private set; }

		/// <summary>
		/// Only for Drag&Drop
		/// </summary>
		public IConDesignGroup TargetGroup { get; private set; }

		/// <summary>
		/// Only for Drag&Drop
		/// </summary>
		public bool IsHandled { get; set; }

		public bool CanPointsBeAdded { get; set; }
	}
}
