namespace GALVENO.ApplicationSettings.LoadExtremes
{
	using GALVENO.Units;
	using System;

	/// <summary>
	/// Limits of the internal forces that pick the load extremes.
	/// </summary>
	public interface ILoadExtremesSetings : GALVENO.ApplicationSettings.ISettings
	{
		double N_limit { get; set; }

		double Vy_limit { get; set; }

		double Vz_limit { get; set; }

		double Mx_limit { get; set; }

		double My_limit { get; set; }

		double Mz_limit { get; set; }
	}
}
