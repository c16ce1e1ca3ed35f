namespace GALVENO.ApplicationSettings.PreDesign
{
	using System;
	using GALVENO.Units;

	/// <summary>
	/// Pre-design settings: rounding, manufacturing preference, bolt distances and target utilizations.
	/// </summary>
	public interface IPDSettings : GALVENO.ApplicationSettings.ISettings
	{
		double ResistancePercentage { get; set; }

		PreferredRounding PreferredRounding { get; set; }

		ManufacturingPreference ManufacturingPreference { get; set; }

		double PrecisionRoundingPlate { get; set; }

		double PrecisionRoundingBoltGrid { get; set; }

		double PrecisionRoundingPltThickness { get; set; }

		double PrecisionRoundingWeld { get; set; }

		double BoltsEndDistanceMultiplier { get; set; }

		double BoltsEdgeDistanceMultiplier { get; set; }

		double BoltsSpacingMultiplier { get; set; }

		double BoltsWallMultiplier { get; set; }

		int MaxNumberOfFinPlateBoltRows { get; set; }

		Guid WebCleatLibraryId { get; set; }

		Guid FlangeCleatLibraryId { get; set; }

		double OverstrengthFactor { get; set; }

		double TargetUtilizationWeld { get; set; }

		double TargetUtilizationBolt { get; set; }

		WeldSizeType WeldSizeType { get; set; }

		InitialAutodesignType InitialAutodesignType { get; set; }
	}
}
