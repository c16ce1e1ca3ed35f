using System.Collections.Generic;

namespace GALVENO.StructModel.Libraries.Material
{
	/// <summary>
	/// Relaxation of prestressing steel: the final loss and its course in time.
	/// </summary>
	public interface IRelaxationTable
	{
		/// <summary>
		/// Prestressing steel the table belongs to.
		/// </summary>
		IMatPrestressSteel Material { get; }

		/// <summary>
		/// Final loss of stress by relaxation of steel stressed to <paramref name="stress"/>.
		/// </summary>
		double FinalRelaxation(double stress);

		/// <summary>
		/// Part (0 to 1) of the final loss reached after the time <paramref name="deltat"/> [s].
		/// </summary>
		double RelativeDecreaseOfStress(double stress, double deltat);
	}

	/// <summary>
	/// Row of a relaxation table for one ratio of stress to strength.
	/// </summary>
	public interface IRatioRelaxationTable
	{
		double Ratio { get; set; }

		/// <summary>
		/// Final relaxation relative to the stress.
		/// </summary>
		double FinalRelaxation { get; set; }

		/// <summary>
		/// Course of the relaxation in time.
		/// </summary>
		IList<IRatioDeltatTable> DeltatTable { get; }
	}

	/// <summary>
	/// Part of the final relaxation reached after a time.
	/// </summary>
	public interface IRatioDeltatTable
	{
		double Deltat { get; set; }

		double RelativeRelaxation { get; set; }
	}
}
