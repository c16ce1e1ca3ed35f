using System.Collections.Generic;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.GFRP;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete.GFRP;

namespace GALVENO.Services.Concrete.SectionModel.GFRP
{
	/// <summary>
	/// Creates diagram of concrete in SLS with creep coefficient calculated according to 10.2.2 Creep coefficient (linear stress-strain line)
	/// </summary>
	internal class MatDiagConSLSLinearUnCracked : MatDiagCreatorBaseGFRP, IMatConcreteDiagramCreator
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="setup"></param>
		public MatDiagConSLSLinearUnCracked(IConcSetupGFRP setup)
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
			// This diagram is flagged as decisive. Unlike the cracked variants, it sets no
			// decisive strain.
			diag.DecisiveDiagram = true;
			double Eceff_t = Eceff(creepCoefficient, concreteMaterial, age);
			// The tension limit uses the mean tensile strength Fctm_t, while the compression limit
			// uses Fck_t.
			double fctk = concreteMaterial.Fctm_t(age);
			double fck = concreteMaterial.Fck_t(age);

			// The Eceff_t divisions below need a non-zero modulus. A near-zero value returns the
			// diagram with no points and no limits.
			if (Extension.IsZero(Eceff_t, 0.1))
			{
				return diag;
			}

			// The line continues symmetrically into tension, so three points are added to a list
			// sized for two.
			List<StressStrainPoint> points = new List<StressStrainPoint>(2);
			points.Add(new StressStrainPoint(-0.5, -0.5 * Eceff_t, StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(0.5, 0.5 * Eceff_t, StressStrainPointType.Continuous));

			diag.AddPoints(points.GetEnumerator());
			// The limits are the strains where the line reaches the strengths. For example, fctm 3
			// MPa and Eceff 30 GPa give a maximum strain of 0.0001.
			diag.MaxStrain = fctk / Eceff_t;
			diag.MaxStress = fctk;

			diag.MinStrain = -fck / Eceff_t;
			diag.MinStress = -fck;

			return diag;
		}

		#endregion
	}
}
