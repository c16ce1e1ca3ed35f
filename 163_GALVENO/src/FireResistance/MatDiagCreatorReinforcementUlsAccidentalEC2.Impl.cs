/*
 * Builds a reinforcement stress-strain diagram from the material's modulus E and its Fyk value,
 * with no partial safety factor applied. Both values go to the shared shape creator, which draws
 * only the upper branch of a linear, unlimited shape.
 */
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.Ec2;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace FireResistance
{
    internal class MatDiagCreatorReinfLinearUnlimitedEC2 : MatDiagCreatorBaseECEN, IMatDiagramCreator
    {
        public MatDiagCreatorReinfLinearUnlimitedEC2(IConcSetupECEN setup) : base(setup)
        {
        }

#region IReinforcementDiagramCreator Members

        public IStressStrainDiagram GetDiagram(IMaterial material, double? temperature = null)
        {
            // The material must implement IMatReinforcementECEN; otherwise reinf is null and
            // reading Fyk throws.
            var reinf = material as IMatReinforcementECEN;
            IStressStrainDiagram Diagram = MatDiagCreatorHelper.GetDiagram();
            Diagram.Material = material;

            var E = material.E;
            var fyk = reinf.Fyk;
            StressStrainShapeCreator.CreateReinforcementBarDiagramLinearUnlimited(E, fyk, Diagram, StressStrainDiagramBranches.Upper);

            return Diagram;
        }

#endregion
    }
}
