/*
 * Serializable settings record for concrete fire design that keeps the resistance class, the fire
 * curve, three coefficients and the degradation models chosen for concrete and reinforcement, plus
 * a unit system and a display name.
 */
using System;
using GALVENO.StructModel.Structure.FireExposure;
using GALVENO.Units;

namespace GALVENO.ApplicationSettings.FireDesign
{
	[Serializable]
	public class ConcreteFireDesignSettings : IConcreteFireDesignSettings
	{
		/// <summary>
		/// This is a public static field that is not readonly, so assigning it changes what
		/// ToString returns for every instance.
		/// </summary>
		public static string RegistrationName = "ConcreteFireDesign";

		#region IConcreteFireDesignSettings

		public FireResistanceClassType FireResistanceClass { get; set; }

		public FireCurveType FireCurve { get; set; }

		public double AlphaC { get; set; }

		public double EpsM { get; set; }

		public double EpsF { get; set; }

		public ConcreteDegradation MaterialDegradationConcrete { get; set; }

		public ReinforcementDegradation MaterialDegradationReinforcement { get; set; }

		#endregion

		#region ISettings

		public EUnitSystem UnitSystem { get; set; }
		public string DisplayName { get; set; }

		public SettingsType GetSettingsType()
		{
			return SettingsType.ConcreteFireDesign;
		}

		public override string ToString()
		{
			return RegistrationName;
		}

		#endregion
	}
}
