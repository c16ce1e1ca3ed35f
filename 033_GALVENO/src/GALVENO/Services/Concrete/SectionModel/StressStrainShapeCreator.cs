using System.Collections.Generic;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Services.Concrete.SectionModel
{
	/// <summary>
	/// Branches of a reinforcement bar diagram that a shape creator builds.
	/// </summary>
	public enum StressStrainDiagramBranches
	{
		/// <summary>Tension and compression, point-symmetric about the origin.</summary>
		Both,
		/// <summary>Tension only; the bar takes no compression.</summary>
		Tension,
	}

	/// <summary>
	/// Fills stress-strain diagrams with the standard shapes of the codes. Strains and stresses
	/// are negative in compression; the concrete shapes take their strains and strength already
	/// negated by the caller. A strain of 0.5 stands for an unlimited branch.
	/// </summary>
	public static partial class StressStrainShapeCreator
	{
		private const double UnlimitedStrain = 0.5;

		/// <summary>
		/// Bilinear concrete diagram: a line from the origin to (epsC3, fc), then constant stress fc
		/// down to epsCu3. Tension carries no stress.
		/// </summary>
		public static void CreateConcreteDiagramBilinear(double epsC3, double epsCu3, double fc, IStressStrainDiagram diagram)
		{
			var points = new List<IStressStrainPoint>(3);
			points.Add(new StressStrainPoint(epsCu3, fc, StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(epsC3, fc, StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.Continuous));
			diagram.AddPoints(points.GetEnumerator());
			diagram.MinStrain = epsCu3;
			diagram.MinStress = fc;
		}

		/// <summary>
		/// Parabola-rectangle concrete diagram: sigma = fc * (1 - (1 - eps / epsC2)^n) from the origin
		/// to epsC2 (sampled in <paramref name="division"/> segments), then constant stress fc down
		/// to epsCu2. Tension carries no stress.
		/// </summary>
		public static void CreateConcreteULSDiagramParabolic(double n, double epsC2, double epsCu2, double fc, IStressStrainDiagram diagram, int division)
		{
			if (division < 1)
			{
				division = 1;
			}

			var points = new List<IStressStrainPoint>(division + 2);
			points.Add(new StressStrainPoint(epsCu2, fc, StressStrainPointType.Continuous));
			for (int i = division; i >= 0; i--)
			{
				double eps = epsC2 * i / division;
				double sigma = fc * (1.0 - System.Math.Pow(1.0 - eps / epsC2, n));
				points.Add(new StressStrainPoint(eps, sigma, StressStrainPointType.Continuous));
			}

			diagram.AddPoints(points.GetEnumerator());
			diagram.MinStrain = epsCu2;
			diagram.MinStress = fc;
		}

		/// <summary>
		/// Linear bar diagram with slope E up to the strength f at f / E, where it ends (the strain
		/// is limited there).
		/// </summary>
		public static void CreateReinforcementBarDiagramLinearLimited(double E, double f, IStressStrainDiagram diagram, StressStrainDiagramBranches branches)
		{
			double epsF = f / E;
			var points = new List<IStressStrainPoint>(3);
			if (branches == StressStrainDiagramBranches.Both)
			{
				points.Add(new StressStrainPoint(-epsF, -f, StressStrainPointType.Continuous));
				diagram.MinStrain = -epsF;
				diagram.MinStress = -f;
			}
			else
			{
				points.Add(new StressStrainPoint(-UnlimitedStrain, 0.0, StressStrainPointType.Continuous));
			}

			points.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(epsF, f, StressStrainPointType.Continuous));
			diagram.AddPoints(points.GetEnumerator());
			diagram.MaxStrain = epsF;
			diagram.MaxStress = f;
		}

		/// <summary>
		/// Linear bar diagram with slope E up to the strength f at f / E, then constant stress f
		/// (the strain is unlimited, the stress limited to f).
		/// </summary>
		public static void CreateReinforcementBarDiagramLinearUnlimited(double E, double f, IStressStrainDiagram diagram, StressStrainDiagramBranches branches)
		{
			double epsF = f / E;
			var points = new List<IStressStrainPoint>(5);
			if (branches == StressStrainDiagramBranches.Both)
			{
				points.Add(new StressStrainPoint(-UnlimitedStrain, -f, StressStrainPointType.Continuous));
				points.Add(new StressStrainPoint(-epsF, -f, StressStrainPointType.Continuous));
				diagram.MinStrain = -UnlimitedStrain;
				diagram.MinStress = -f;
			}
			else
			{
				points.Add(new StressStrainPoint(-UnlimitedStrain, 0.0, StressStrainPointType.Continuous));
			}

			points.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(epsF, f, StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(UnlimitedStrain, f, StressStrainPointType.Continuous));
			diagram.AddPoints(points.GetEnumerator());
			diagram.MaxStrain = UnlimitedStrain;
			diagram.MaxStress = f;
		}
	}
}
