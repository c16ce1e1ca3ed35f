using System.Collections.Generic;

namespace GALVENO.StructModel.Libraries.Material
{
	/// <summary>
	/// Stress-strain diagram of a material: its points in the order they were added and the limits
	/// the diagram creators set.
	/// </summary>
	public class StressStrainDiagram : IStressStrainDiagram
	{
		private readonly List<IStressStrainPoint> points = new List<IStressStrainPoint>();

		public IMaterial Material { get; set; }

		/// <summary>
		/// Points of the diagram, in the order they were added.
		/// </summary>
		public IReadOnlyList<IStressStrainPoint> Points
		{
			get { return points; }
		}

		public void AddPoints(IEnumerator<IStressStrainPoint> points)
		{
			while (points.MoveNext())
			{
				this.points.Add(points.Current);
			}
		}

		public double DecisiveStrain { get; set; }

		public bool DecisiveDiagram { get; set; }

		public double MaxStrain { get; set; }

		public double MinStrain { get; set; }

		public double MaxStress { get; set; }

		public double MinStress { get; set; }
	}
}
