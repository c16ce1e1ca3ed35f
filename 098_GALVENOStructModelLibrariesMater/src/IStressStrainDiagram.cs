using System.Collections.Generic;

namespace GALVENO.StructModel.Libraries.Material
{
	/// <summary>
	/// A point of a stress-strain diagram.
	/// </summary>
	public interface IStressStrainPoint
	{
		StressStrainPointType PointType { get; set; }

		double Strain { get; set; }

		double Stress { get; set; }
	}

	/// <summary>
	/// Stress-strain diagram of a material for one calculation.
	/// </summary>
	public interface IStressStrainDiagram
	{
		/// <summary>
		/// Material the diagram is made for.
		/// </summary>
		IMaterial Material { get; set; }

		/// <summary>
		/// Adds the points in the order given (ascending strain).
		/// </summary>
		void AddPoints(IEnumerator<IStressStrainPoint> points);

		/// <summary>
		/// Strain that decides the check of the material.
		/// </summary>
		double DecisiveStrain { get; set; }

		/// <summary>
		/// True for the diagram that decides the check of the section.
		/// </summary>
		bool DecisiveDiagram { get; set; }

		double MaxStrain { get; set; }

		double MinStrain { get; set; }

		double MaxStress { get; set; }

		double MinStress { get; set; }
	}
}
