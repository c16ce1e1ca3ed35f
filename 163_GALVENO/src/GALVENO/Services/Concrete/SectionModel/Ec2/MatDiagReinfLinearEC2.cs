/*
 * Creates a purely linear-elastic reinforcement diagram: a straight line of slope E through the
 * origin, from strain -0.5 to 0.5, so the stress never reaches a limit.
 */
using System.Collections.Generic;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
	public class MatDiagReinfLinearEC2 : MatDiagCreatorBaseECEN, IMatDiagramCreator
	{
		public MatDiagReinfLinearEC2(Setup.Concrete.Ec2.IConcSetupECEN setup) : base(setup) { }

		#region IReinforcementDiagramCreator Members
		public IStressStrainDiagram GetDiagram(IMaterial material, double? temperature = null)
		{
            var reinf = material as IMatReinforcementECEN;
			IStressStrainDiagram Diagram = MatDiagCreatorHelper.GetDiagram();
			Diagram.Material = material;

			var E = reinf.E;
			// With E equal to zero no points are added, and the diagram holds only its material.
			if(E == 0.0)
				return Diagram;

            List<StressStrainPoint> points = new List<StressStrainPoint>(3);
            // For E = 200000 the ends are (-0.5, -100000) and (0.5, 100000).
            points.Add(new StressStrainPoint(-0.5, -0.5 * E, StressStrainPointType.Point));
            points.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.Point));
            points.Add(new StressStrainPoint(0.5, 0.5 * E, StressStrainPointType.Point));
            Diagram.AddPoints(points.GetEnumerator());
			return Diagram;
		}
		#endregion
	}
}
