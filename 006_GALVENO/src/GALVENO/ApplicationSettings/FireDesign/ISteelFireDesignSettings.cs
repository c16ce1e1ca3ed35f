namespace GALVENO.ApplicationSettings.FireDesign
{
	using System;
	using GALVENO.StructModel.Structure.FireExposure;
	using GALVENO.Units;

	/// <summary>
	/// Fire design settings of steel members and their protection.
	/// </summary>
	public interface ISteelFireDesignSettings : GALVENO.ApplicationSettings.ISettings
	{
		FireResistanceClassType FireResistanceClass { get; set; }

		FireCurveType FireCurve { get; set; }

		double AlphaC { get; set; }

		double EpsM { get; set; }

		double EpsF { get; set; }

		SteelMaterialDegradationType MaterialDegradationSteelPlates { get; set; }

		SteelMaterialDegradationType MaterialDegradationBolts { get; set; }

		SteelMaterialDegradationType MaterialDegradationWelds { get; set; }

		bool IsFireProtection { get; set; }

		FireProtectionEncasementType FireProtectionEncasement { get; set; }

		double Cp { get; set; }

		double Dp { get; set; }

		double LambdaP { get; set; }

		double RhoP { get; set; }
	}
}
