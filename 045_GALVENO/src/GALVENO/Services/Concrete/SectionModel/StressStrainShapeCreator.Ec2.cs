using System.Collections.Generic;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Services.Concrete.SectionModel
{
	/// <summary>
	/// The bar shapes of EN 1992-1-1, 3.2.7 (Figure 3.8) that the EC2 creators build: the same in
	/// tension and compression.
	/// </summary>
	public static partial class StressStrainShapeCreator
	{
		/// <summary>
		/// Bilinear bar diagram with an inclined top branch: slope E up to (epsY, fY), then a straight
		/// line to (epsU, fU), where the strain ends.
		/// </summary>
		public static void CreateReinforcementBarDiagramBilinerWithAnInclinedTopBranch(double epsY, double fY, double epsU, double fU, IStressStrainDiagram diagram)
		{
			var points = new List<IStressStrainPoint>(5);
			points.Add(new StressStrainPoint(-epsU, -fU, StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(-epsY, -fY, StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(epsY, fY, StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(epsU, fU, StressStrainPointType.Continuous));
			diagram.AddPoints(points.GetEnumerator());
			diagram.MinStrain = -epsU;
			diagram.MinStress = -fU;
			diagram.MaxStrain = epsU;
			diagram.MaxStress = fU;
		}

		/// <summary>
		/// Bilinear bar diagram with a horizontal top branch: slope E up to (epsY, fY), then fY out to
		/// the strain epsLimit.
		/// </summary>
		public static void CreateReinforcementBarDiagramBilinerWithOutAnInclinedTopBranch(double epsY, double fY, double epsLimit, IStressStrainDiagram diagram)
		{
			CreateReinforcementBarDiagramBilinerWithAnInclinedTopBranch(epsY, fY, epsLimit, fY, diagram);
		}
	}
}
