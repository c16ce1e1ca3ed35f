using System;
using System.Collections.Generic;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.GFRP;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete.GFRP;

namespace GALVENO.Services.Concrete.SectionModel.GFRP
{
	/// <summary>
	/// Creates diagram of concrete in ULS (linear stress-strain line, uncracked)
	/// </summary>
	internal class MatDiagConULSLinearUnCracked : MatDiagCreatorBaseGFRP, IMatConcreteDiagramCreator
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="setup"></param>
		public MatDiagConULSLinearUnCracked(IConcSetupGFRP setup)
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
			diag.DecisiveDiagram = true;

			// Here fcd_t and the strains stay positive. Signs are applied explicitly to the points
			// and to the minimum limit.
			double decisiveStrain = 0.0;

			double releval_Gamma_C = Setup.GammaC, relevant_alpha_cc = Setup.Alphacc;

			double EcEff = 0.0;

			double fctk = concreteMaterial.Fctm_t(age);

			// Getting design fck value (not value fck,tj as for SLS) since ULS calculation uses design material properties
			double fcd_t = concreteMaterial.Fcd_t(relevant_alpha_cc, releval_Gamma_C, age);

			// The secant modulus fcd_t / eps_c3 (rectangle) or fcd_t / eps_c2 (parabola-rectangle)
			// defines the uncracked line. For example, 20 MPa / 0.002 gives 10 GPa. Other diagram
			// types throw.
			switch (concreteMaterial.DiagramType)
			{
				case ConcDiagramType.Rectangle:
					double eps_c3 = concreteMaterial.Epsc3;
					double eps_cu3 = concreteMaterial.Epscu3;

					// E/Ec3 determines uncracked state
					EcEff = fcd_t / eps_c3;
					decisiveStrain = eps_c3;
					break;
				case ConcDiagramType.ParabRectangle:
					double eps_c2 = concreteMaterial.Epsc2;
					double eps_cu2 = concreteMaterial.Epscu2;

					// E/Ec2 determines uncracked state
					EcEff = fcd_t / eps_c2;
					decisiveStrain = eps_c2;
					break;
				default:
					throw new NotImplementedException();
			}

			diag.DecisiveStrain = decisiveStrain;

			// This check must come before the limit divisions by EcEff below.
			if (Extension.IsZero(EcEff, 0.1))
			{
				return diag;
			}

			// A symmetric line through the origin. Only MaxStrain/MinStrain bound it, not the
			// points.
			List<StressStrainPoint> points = new List<StressStrainPoint>(3);
			//for uncracked diagram
			points.Add(new StressStrainPoint(-0.5, -0.5 * (EcEff), StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(0.5, 0.5 * (EcEff), StressStrainPointType.Continuous));

			diag.AddPoints(points.GetEnumerator());

			// The tension limit is Fctm_t / EcEff and the compression limit is -fcd_t / EcEff. For
			// example, 3 MPa / 10 GPa gives 0.0003.
			diag.MaxStrain = fctk / EcEff;
			diag.MaxStress = fctk;

			diag.MinStrain = -fcd_t / EcEff;
			diag.MinStress = -fcd_t;

			return diag;
		}

		#endregion
	}
}
