using PrideZa.ConnectionBasicTypes.Data;

namespace SyneLin.Connections.Data
{
    /// <summary>
    /// Purpose of calculation
    /// </summary>
    public enum ePurpose
    {
		/// <summary>
		/// Used for Ultimate limit state and conventional limit state evaluation
		/// </summary>
		Common,
		/// <summary>
		/// Used for CFEM - evaluation of extended components method for non-linear evaluation by increasing load
		/// </summary>
		MaxCapacityCalculation,
		/// <summary>
		/// Used for CFEM - evaluation of extended components method for non-linear evaluation by increasing load - negative results direction
		/// </summary>
		MaxCapacityCalculationNegative,
		/// <summary>
		/// Used for Ultimate limit state  after removing other checks where are horizontal ties
		/// </summary>
		HorizontalTyingCalculation,

	}
}
