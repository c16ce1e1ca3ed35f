/*
 * Contract for an anchorage calculation: it runs resistance checks through a calculator, lists
 * viewable property names and holds anchor result data.
 */
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using System.Collections.Generic;

namespace PrideZa.ConnectionBasicTypes
{
    public interface IAnchorageCalculation
	{
		void ExecuteResistanceChecks(IAnchorCalculator calculator);

		IList<string> GetViewProperties();

		#region Results

		IAnchorCheckResData CalculationContext { get; set; }

		#endregion
	}

}
