/*
 * Action reporting a calculation status for one connection point. The constructor rejects a null
 * connection point through Ensure, while the status is stored unchecked.
 */
using GALVENO.StructModel.Structure;
using PrideZa.Diagnostics;
using PrideZa.Store.States;
using Redux;

namespace PrideZa.Store.Actions;

public class SetConnectionCalculationStateAction : IAction
{
	public IConnectionPoint ConnectionPoint { get; }

	public CalculationStatus CalculationStatus { get; }

	public SetConnectionCalculationStateAction(IConnectionPoint connectionPoint, CalculationStatus calculationStatus)
	{
		Ensure.ArgumentNotNull(connectionPoint, nameof(connectionPoint));

		ConnectionPoint = connectionPoint;
		CalculationStatus = calculationStatus;
	}

}
