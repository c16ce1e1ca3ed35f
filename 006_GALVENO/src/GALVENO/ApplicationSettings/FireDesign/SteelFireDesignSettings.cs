/*
 * Serializable settings record for steel fire design. It keeps the fire resistance class, the fire
 * curve, three coefficients, a separate degradation model for plates, bolts and welds, and a
 * fire-protection block with its flag, encasement type and four values. Nothing here links the
 * protection values to IsFireProtection, so they are stored whether the flag is set or not.
 */
using System;
using GALVENO.StructModel.Structure.FireExposure;
using GALVENO.Units;

namespace GALVENO.ApplicationSettings.FireDesign
{
    [Serializable]
	public class SteelFireDesignSettings : ISteelFireDesignSettings
	{
		public static string RegistrationName = "SteelFireDesign";
		
		#region ISteelFireDesignSettings

		public FireResistanceClassType FireResistanceClass { get; set; }

		public FireCurveType FireCurve { get; set; }

		public double AlphaC { get; set; }

		public double EpsM { get; set; }

		public double EpsF { get; set; }
		
		public SteelMaterialDegradationType MaterialDegradationSteelPlates { get; set; }

		public SteelMaterialDegradationType MaterialDegradationBolts { get; set; }

		public SteelMaterialDegradationType MaterialDegradationWelds { get; set; }
		
		public string DisplayName { get; set; }

		public EUnitSystem UnitSystem { get; set; }

		public SettingsType GetSettingsType()
		{
			return SettingsType.SteelFireDesign;
		}

		public override string ToString()
		{
			return RegistrationName;
		}
		
		public bool IsFireProtection { get; set; }

		public FireProtectionEncasementType FireProtectionEncasement { get; set; }

		public double Cp { get; set; }

		public double Dp { get; set; }

		public double LambdaP  { get; set; }

		public double RhoP { get; set; }

		#endregion
	}
}
