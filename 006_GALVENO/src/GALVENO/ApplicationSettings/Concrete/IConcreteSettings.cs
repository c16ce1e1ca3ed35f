namespace GALVENO.ApplicationSettings.Concrete
{
	using System;
	using GALVENO.Units;

	/// <summary>
	/// Concrete settings: partial safety factors and the coefficients of the concrete design.
	/// </summary>
	public interface IConcreteSettings : GALVENO.ApplicationSettings.ISettings
	{
		double GammaCPersistentTransient { get; set; }

		double GammaCAccidental { get; set; }

		double GammaSPersistentTransient { get; set; }

		double GammaSPPersistentTransient { get; set; }

		double GammaSAccidental { get; set; }

		double AlphaCc { get; set; }

		double AlphaCt { get; set; }

		double StrutAngle { get; set; }

		double K1 { get; set; }

		double K2 { get; set; }

		double K3 { get; set; }
	}
}
