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
	internal class MatDiagConSLSLinearCracked : MatDiagCreatorBaseGFRP, IMatConcreteDiagramCreator
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="setup"></param>
		public MatDiagConSLSLinearCracked(IConcSetupGFRP setup)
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

			// The decisive strain is the strain where the Eceff line reaches -fctk_t, with
			// compression negative. For example, 30 MPa over 10 GPa gives -0.003.
			double decisiveStrain = -fctk_t / (Eceff(creepCoefficient, concreteMaterial, age));
			diag.DecisiveStrain = decisiveStrain;

			// An Eceff near zero returns a diagram with no points, keeping only the material and
			// the decisive strain.
			if (Extension.IsZero(Eceff(creepCoefficient, concreteMaterial, age), 0.1))
			{
				return diag;
			}

			// A single line of slope Eceff runs from -0.5 to the origin, with no tension branch.
			// The stress at -0.5 is -0.5 * Eceff, so no strength cap is applied in compression.
			List<StressStrainPoint> points = new List<StressStrainPoint>(2);

			points.Add(new StressStrainPoint(-0.5, -0.5 * Eceff(creepCoefficient, concreteMaterial, age), StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Continuous));

			diag.AddPoints(points.GetEnumerator());
			return diag;
		}

		#endregion
	}
}
