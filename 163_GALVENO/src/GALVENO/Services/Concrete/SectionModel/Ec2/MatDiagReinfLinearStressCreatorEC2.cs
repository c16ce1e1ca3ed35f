/*
 * Builds a linear-elastic stress-strain diagram for reinforcing steel from its modulus E and
 * characteristic strength Fyk, identical in tension and compression. The line is given by three
 * points, and its strain and stress limits are cut off at plus and minus Fyk.
 */
using GALVENO.Analysis;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using System.Collections.Generic;
using GALVENO.BasicTypes;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
  /// <summary>
  /// The MatDiagReinfLinearStressCreatorEC2 class
  /// </summary>
  public class MatDiagReinfLinearStressCreatorEC2 : Ec2.MatDiagCreatorBaseECEN, IMatDiagramCreator
  {      
    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="setup">Setup of the calculation</param>
    public MatDiagReinfLinearStressCreatorEC2(IConcSetupECEN setup) : base(setup)
    {
    }

    #endregion

    #region public methods

    /// <summary>
    /// The GetDiagram method
    /// </summary>
    /// <param name="material">Material</param>
    /// <param name="temperature">Temperature</param>
    /// <returns></returns>
    public IStressStrainDiagram GetDiagram(IMaterial material, double? temperature = null )
    {
      // Get IMatReinforcement interface  
      IMatReinforcementECEN iMatReinforcement = material as IMatReinforcementECEN;

      // Diagram
      IStressStrainDiagram diagram = MatDiagCreatorHelper.GetDiagram(); // diagram
      diagram.Material = material;

      // Design values without NA
      var E = iMatReinforcement.E;
      var Fyk = iMatReinforcement.Fyk;

      // A modulus within 1e-9 of zero returns the diagram with only its material set, with no
      // points and no limits, so the divisions by E below never run.
      if (E.IsZero(1e-9))
        return diagram;

      // [MPa]
      diagram.MaxStrain = Fyk / E;   // [-]
      diagram.MaxStress = Fyk;       // [MPa]

      // Example: Fyk 500 and E 200000 give MaxStrain 0.0025 and MinStrain -0.0025, so yield is
      // reached at the same strain either way.
      diagram.MinStrain = -Fyk / E;  // [-]
      diagram.MinStress = -Fyk;      // [MPa]

      // [MPa]
      List<StressStrainPoint> stressStrainPoints = new List<StressStrainPoint>(3);
      // These points lie far beyond the limits and only fix a straight line of slope E through the
      // origin; the bounds are stored separately above.
      stressStrainPoints.Add(new StressStrainPoint(-0.5, -0.5*E));
      stressStrainPoints.Add(new StressStrainPoint(0, 0));
      stressStrainPoints.Add(new StressStrainPoint(0.5, 0.5*E));

      diagram.AddPoints(stressStrainPoints.GetEnumerator());

      return diagram;
    }

    #endregion

  }
}
