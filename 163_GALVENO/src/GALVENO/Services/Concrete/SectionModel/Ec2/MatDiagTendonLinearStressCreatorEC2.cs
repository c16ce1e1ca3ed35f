/*
 * Builds a linear-elastic stress-strain diagram for prestressing steel from its modulus E and
 * characteristic strength Fpk. It also adds a non-conformity to the section when anchorage-zone
 * data is given. Unlike the reinforcement diagram, only the tension limits are set here; the
 * compression limits stay as the helper created them. The zero-modulus exit comes before the
 * anchorage check, so a modulus near zero skips that check.
 */
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Services.Concrete.AnchorageLengths;
using GALVENO.Services.NonConformity;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using System.Collections.Generic;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
  /// <summary>
  /// The MatDiagTendonLinearStressCreatorEC2 class
  /// </summary>
  public class MatDiagTendonLinearStressCreatorEC2 : Ec2.MatDiagCreatorBaseECEN,
                                                                                IMatTendonDiagramCreator
  {      
    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="setup">Setup of the calculation</param>
    public MatDiagTendonLinearStressCreatorEC2(IConcSetupECEN setup) : base(setup)
    {
    }

    #endregion

    #region public methods

    /// <summary>
    /// The GetDiagram method
    /// </summary>
    /// <param name="material"></param>
    /// <param name="data"></param>
    /// <param name="initial"></param>
    /// <param name="nonConformityInSection"></param>
    /// <param name="typeOfAnchorageZoneData"></param>
    public IStressStrainDiagram GetDiagram(IMaterial material, 
                                              IInputLoadAnchorageZone data,
                                              PlaneDeformation initial,
                                              INonConformityInSection nonConformityInSection,
                                              TypeOfAnchorageZoneData typeOfAnchorageZoneData)
    {
      // Get IMatReinforcement interface  
      IMatPrestressSteelECEN iMatReinforcement = material as IMatPrestressSteelECEN;

      // Diagram
      IStressStrainDiagram diagram = MatDiagCreatorHelper.GetDiagram(); // diagram
      diagram.Material = material;

      // Design values without NA
      var E = iMatReinforcement.E;
      var Fpk = iMatReinforcement.Fpk;

      // Returns a diagram that has only its material set, with no points or limits, and adds no
      // non-conformity.
      if (E.IsZero(1e-9))
        return diagram;

      // --------------------------------------
      // Check anchorage zone
      if (data != null)
      {
        // Both data and its Data must be non-null. The issue is then looked up by the GUID of the
        // TendonIsInAnchorageZone type in the setup's non-conformity register, and
        // nonConformityInSection is used only on this path.
        if (data.Data != null)
        {
          // Add non comformity
          INonConformity nonConformity = Setup.NonConformity.GetNonConformityIssue(
            typeof(TendonIsInAnchorageZone).GUID).GetNonConformity();
          nonConformityInSection.AddNonConformity(nonConformity);
        }
      }

      // [MPa] 
      diagram.MaxStrain = Fpk / E;   // [-]
      // Tension bound only: for example, Fpk 1860 and E 195000 give MaxStrain of about 0.00954,
      // and MinStrain and MinStress are not touched.
      diagram.MaxStress = Fpk;       // [MPa]

      List<StressStrainPoint> stressStrainPoints = new List<StressStrainPoint>(3);
      // The three points only fix the slope E through the origin; they do not set the bounds.
      stressStrainPoints.Add(new StressStrainPoint(-0.5, -0.5*E));
      stressStrainPoints.Add(new StressStrainPoint(0, 0));
      stressStrainPoints.Add(new StressStrainPoint(0.5, 0.5*E));
      diagram.AddPoints(stressStrainPoints.GetEnumerator());

      return diagram;
    }

    #endregion


  }
}
