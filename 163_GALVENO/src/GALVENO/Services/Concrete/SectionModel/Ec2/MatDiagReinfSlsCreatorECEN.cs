/*
 * Builds the SLS reinforcement stress-strain diagram from the material's modulus E and
 * characteristic yield strength Fyk. The shape itself is left to
 * StressStrainShapeCreator.CreateReinforcementBarDiagramLinearUnlimited, with both diagram
 * branches requested.
 */
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
	class MatDiagReinfSlsCreatorECEN : MatDiagCreatorBaseECEN, IMatDiagramCreator
	{
        public MatDiagReinfSlsCreatorECEN(GALVENO.Services.Setup.Concrete.Ec2.IConcSetupECEN setup) : base(setup)
        { }
		public IStressStrainDiagram GetDiagram(IMaterial material, double? temperature = null)
		{
			IMatReinforcementECEN matReinf = material as IMatReinforcementECEN;
			IStressStrainDiagram diagram = MatDiagCreatorHelper.GetDiagram();
			diagram.Material = material;

			double modE = material.E;
			// Fyk is used directly, with no partial factor, in contrast to the ULS creator's
			// design value.
			double fyk = matReinf.Fyk;

			StressStrainShapeCreator.CreateReinforcementBarDiagramLinearUnlimited(modE, fyk, diagram,
				StressStrainDiagramBranches.Both);

			return diagram;
		}
	}
}
