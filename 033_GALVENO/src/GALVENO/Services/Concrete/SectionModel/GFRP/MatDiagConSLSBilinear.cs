using System.Collections.Generic;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.GFRP;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete.GFRP;

namespace GALVENO.Services.Concrete.SectionModel.GFRP
{
	/// <summary>
	/// Creates diagram of concrete in SLS with creep coefficient calculated according to 10.2.2 Creep coefficient (bilinear stress-strain line)
	/// </summary>
	internal class MatDiagConSLSBilinear : MatDiagCreatorBaseGFRP, IMatConcreteDiagramCreator
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="setup"></param>
		public MatDiagConSLSBilinear(IConcSetupGFRP setup)
			: base(setup)
		{
		}

		#region IMatConcreteDiagramCreator Members

		/// <summary>
		/// Gets diagram
		/// </summary>
		/// <param name="material"></param>
		/// <param name="depth"></param>
		/// <param name="age"></param>
		/// <param name="creepCoefficient"></param>
		/// <param name="memberData"></param>
		/// <param name="timeAxisIndex"></param>
		/// <param name="nonConformityInSection"></param>
		/// <param name="temperature"></param>
		/// <returns></returns>
		public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
		{
			IMatConcreteGFRP concreteMaterial = material as IMatConcreteGFRP;
			IStressStrainDiagram diag = MatDiagCreatorHelper.GetDiagram();
			diag.Material = material;

			double fctk_t;
			fctk_t = concreteMaterial.Fck_t(age);
			// Compression is negative, so the decisive strain is where a line of slope Eceff
			// reaches -fctk_t. For example, fctk_t 30 MPa and Eceff 10 GPa give -0.003.
			double decisiveStrain = -fctk_t / (Eceff(creepCoefficient, concreteMaterial, age));
			diag.DecisiveStrain = decisiveStrain;

			// An Eceff within 0.1 of zero counts as zero. The diagram is then returned with only
			// the material and the decisive strain set, and it has no points.
			if (Extension.IsZero(Eceff(creepCoefficient, concreteMaterial, age), 0.1))
			{
				return diag;
			}

			// The points run from far compression (-0.5) to the origin. They form a plateau at
			// -fctk_t, then the knee where the Eceff line reaches it, then zero. There is no
			// tension branch, so tension carries no stress.
			List<StressStrainPoint> points = new List<StressStrainPoint>(3);

			points.Add(new StressStrainPoint(-0.5, -fctk_t, StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(-fctk_t / (Eceff(creepCoefficient, concreteMaterial, age)), -fctk_t, StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Continuous));

			diag.AddPoints(points.GetEnumerator());
			return diag;
		}

		#endregion
	}
}
