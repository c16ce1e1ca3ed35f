using System.Collections.Generic;
using PrideZa.Store.States;

namespace PrideZa.Store.Actions;
using Redux;

public class PositionChangedAction : IAction
{
	/// <summary>
	/// Used in reducer to refresh selected items/conDesignGroup/material
	/// </summary>
	public PositionChangedAction(SelectedItemType type, List<int> positions)
	{
		Type = type;
		Positions = positions;
	}

	public SelectedItemType Type { get; }

	public List<int> Positions { get; }
}
