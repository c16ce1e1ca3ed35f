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
	/// Creates diagram of concrete in ULS (linear stress-strain line, cracked)
	/// </summary>
	internal class MatDiagConULSLinearCracked : MatDiagCreatorBaseGFRP, IMatConcreteDiagramCreator
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="setup"></param>
		public MatDiagConULSLinearCracked(IConcSetupGFRP setup)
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

			// The partial factor and alpha_cc come from the setup, not from the material.
			double releval_Gamma_C = Setup.GammaC, relevant_alpha_cc = Setup.Alphacc;

			// Getting design fck value (not value fck,tj as for SLS) since ULS calculation uses design material properties
			double fcd_t = -concreteMaterial.Fcd_t(relevant_alpha_cc, releval_Gamma_C, age);

			// The secant modulus is the design strength divided by the strain at the end of the
			// chosen diagram shape. Any other diagram type throws.
			double EcEff, EcEffDec;
			double decisiveStrain = 0.0;
			switch (concreteMaterial.DiagramType)
			{
				case ConcDiagramType.Rectangle:
					// The strain is negated so that compression stays negative, matching fcd_t.
					// For example, -20 MPa / -0.00175 gives about 11.4 GPa.
					double eps_c3 = -concreteMaterial.Epsc3;

					EcEffDec = fcd_t / eps_c3;

					decisiveStrain = eps_c3;
					EcEff = EcEffDec;
					break;
				case ConcDiagramType.ParabRectangle:
					double eps_c2 = -concreteMaterial.Epsc2;
					EcEffDec = fcd_t / eps_c2;

					decisiveStrain = eps_c2;
					EcEff = EcEffDec;
					break;
				default:
					throw new NotImplementedException();
			}

			diag.DecisiveStrain = decisiveStrain;

			// A near-zero secant modulus returns the diagram with no points.
			if (Extension.IsZero(EcEff, 0.1))
			{
				return diag;
			}

			// The points form a plateau at fcd_t from -0.5 to the decisive strain, then a line to
			// the origin. Tension carries no stress.
			List<StressStrainPoint> points = new List<StressStrainPoint>(3);

			// return ULS diagram 
			points.Add(new StressStrainPoint(-0.5, fcd_t, StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(decisiveStrain, fcd_t, StressStrainPointType.Continuous));
			points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Continuous));

			diag.AddPoints(points.GetEnumerator());
			return diag;
		}

		#endregion
	}
}
