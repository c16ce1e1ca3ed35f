using SyneLin.WsLibCssService;

namespace SyneLin.ConnectionCalculator
{
	/// <summary>
	/// Values the connection checks share between the design codes.
	/// </summary>
	public static class CalculatorOperations
	{
		/// <summary>
		/// The washer size (of the anchor's washer or head, given as its size) that the projected
		/// tension cone of an anchor grows by: the size as given, for every code.
		/// </summary>
		public static double GetWasherSizeForConeAreaCalculation(CodeType codeType, double diameter)
		{
			return diameter;
		}
	}
}
