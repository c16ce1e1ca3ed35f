namespace GALVENO.ApplicationSettings.Cost
{
	using System.Collections.Generic;
	using System;
	using GALVENO.Units;

	/// <summary>
	/// Cost settings: the rates by which the cost of a connection is estimated.
	/// </summary>
	public interface ICostSettings : GALVENO.ApplicationSettings.ISettings
	{
		bool CalculateCost { get; set; }

		string Currency { get; set; }

		List<CostItem> SteelPartsCost { get; set; }

		List<CostItem> FilletWeldsCost { get; set; }

		List<CostItem> ButtWeldsCost { get; set; }

		List<CostSet> BoltGradesCost { get; set; }

		bool AssumeDoubleBevelWeldsForThickPlates { get; set; }

		double HoleDrillCostEstimationPercentage { get; set; }

		double ButtWeldPlateThicknessLowerLimit { get; set; }
	}
}
