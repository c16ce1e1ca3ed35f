namespace GALVENO.ApplicationSettings.FireDesign
{
	using System;
	using GALVENO.StructModel.Structure.FireExposure;
	using GALVENO.Units;

	/// <summary>
	/// Fire design settings of concrete members.
	/// </summary>
	public interface IConcreteFireDesignSettings : GALVENO.ApplicationSettings.ISettings
	{
		FireResistanceClassType FireResistanceClass { get; set; }

		FireCurveType FireCurve { get; set; }

		double AlphaC { get; set; }

		double EpsM { get; set; }

		double EpsF { get; set; }

		ConcreteDegradation MaterialDegradationConcrete { get; set; }

		ReinforcementDegradation MaterialDegradationReinforcement { get; set; }
	}
}
