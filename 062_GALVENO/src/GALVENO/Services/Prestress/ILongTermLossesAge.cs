namespace GALVENO.Services.Prestress
{
	using System.Collections.Generic;

	/// <summary>
	/// The long term losses of a tendon at one age of the time axis: elastic stress and the
	/// shrinkage, creep and relaxation losses that sum to the total stress.
	/// </summary>
	public interface ILongTermLossesAge
	{
		IDictionary<double, ICreepIncrement> CreepIncrements { get; }

		TimeAxisAge Age { get; set; }

		double Time { get; set; }

		double Relaxation { get; set; }

		double NonCorrectedRelaxation { get; set; }

		double Creep { get; set; }

		double Shrinkage { get; set; }

		double DeltaShrinkage { get; set; }

		double SigmaE { get; set; }

		double EpsE { get; set; }

		double SigmacQP { get; set; }

		double SigmaTot { get; }

		double SigmaIni { get; set; }
	}
}
