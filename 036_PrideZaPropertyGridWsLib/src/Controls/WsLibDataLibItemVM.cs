/*
 * Adapts the base library item view model so that every change to the actual data is forwarded to
 * a single callback. The library type id is handed to the base constructor as a binary-serialized
 * GuidParam.
 */
using System;
using System.Collections.Generic;
using SyneLin.Common;
using SyneLin.WsLib;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	public class WsLibDataLibItemVM : WsLibItemVM
	{
		private Action<LibItemData> myOnResult;
		public void SetCallbackChangedData(Action<LibItemData> callback)
		{
			// Replaces the callback that was given to the constructor, so only the most recent one
			// is called.
			myOnResult = callback;
		}
		public WsLibDataLibItemVM (IDalLibModel dalLib, Guid id, IDictionary<int, IUnitData> units, IPropertyGridCreator pgCreator, IPGNumberStepsService numberStepsService, Action<LibItemData> onResult = null) :
			base (dalLib, pgCreator, DataSerializer<GuidParam>.WriteBIN (new GuidParam { Value = id }), units, numberStepsService)
		{
			// Drawing is switched off for items created through this class.
			myIsDrawing = false;
			myOnResult = onResult;
		}

		public override void OnChangedActualData (LibItemData newData)
		{
			// Does nothing when no callback has been set.
			myOnResult?.Invoke (newData);
		}
	}
}
