#region [ Using ]
using System.Collections.Generic;
using GALVENO.Common;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Math;
using GALVENO.Services.Setup.Concrete.Ec2;
using Extension = GALVENO.Extension;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Libraries.Material.EN;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.RamaNonConformity;


#endregion
namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
  using GALVENO.Services.Concrete.AnchorageLengths;
  using GALVENO.Services.NonConformity;
  /// <summary>
  /// Linear tendon material stress-strain diagram creator (EC2).
  /// </summary>
  public class MatDiagTendonLinearEC2 : MatDiagCreatorBaseECEN, IMatTendonDiagramCreator
  {
    /// <summary>
    /// Create method of MatDiagTendonLinearEC2
    /// </summary>
    /// <param name="setup">Concrete setup</param>
    public MatDiagTendonLinearEC2(IConcSetupECEN setup)
      : base(setup)
    {
    }

    /// <summary>
    /// Method to create a material diagram from the input material
    /// </summary>
    /// <param name="material">The given material</param>
    /// <param name="data">Anchorage zone input data</param>
    /// <param name="initial">Initial plane deformation of section</param>
    /// <param name="nonConformityInSection">Collection receiving the non conformities of the section</param>
    /// <param name="typeOfAnchorageZoneData">Limits of tendon stress</param>
    /// <returns>The stress-strain diagram</returns>
    public IStressStrainDiagram GetDiagram(IMaterial material, IInputLoadAnchorageZone data, PlaneDeformation initial, INonConformityInSection nonConformityInSection, TypeOfAnchorageZoneData typeOfAnchorageZoneData)
    {
      // The cast is null for a non-prestressing material, and steel.E then throws.
      var steel = material as IMatPrestressSteelECEN;    // Stress-strain diagram

      IStressStrainDiagram diagram = global::GALVENO.Services.Concrete.SectionModel.MatDiagCreatorHelper.GetDiagram();
      diagram.Material = material;

      //Modulus of elasticity [MPa]
      double E = steel.E;

      //Modulus of elasticity [MPa]
      double E2 = material.E;

      // A zero modulus returns the diagram with no points.
      if (E == 0.0)
        return diagram;

      var points = new List<StressStrainPoint>(3);

      // With no anchorage zone data the tendon is fully linear in both directions.
      if (data != null && data.Data != null)
      {
        switch (typeOfAnchorageZoneData)
        {
          case TypeOfAnchorageZoneData.Elastic:
            double sSLS = data.Data.GetStressLimitationSLS(data.Position, TypeOfAnchorageZoneData.Elastic);
            double sULS = data.Data.GetStressLimitationULS(data.Position);
            // The strain at which the ULS limit is reached uses material.E. For example, sULS =
            // 1000 MPa and E = 195000 MPa give about 0.00513.
            double eULS = sULS / E2;

            // Inside the zone the diagram starts at the origin and has no tension branch. The
            // stress rises linearly to sULS and then stays at sULS up to a strain of 0.5.
            points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Auto));
            points.Add(new StressStrainPoint(eULS, sULS, StressStrainPointType.Auto));
            points.Add(new StressStrainPoint(0.5, sULS, StressStrainPointType.Auto));
            break;
          case TypeOfAnchorageZoneData.Strain:
            // The SLS limit is read but does not shape the diagram; only the ULS limit is used.
            double sSLSS = data.Data.GetStressLimitationSLS(data.Position, TypeOfAnchorageZoneData.Strain);
            double tULS = data.Data.GetStressLimitationULS(data.Position);
            double eTULS = tULS / E2;

            points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Auto));
            points.Add(new StressStrainPoint(eTULS, tULS, StressStrainPointType.Auto));
            points.Add(new StressStrainPoint(0.5, tULS, StressStrainPointType.Auto));
            break;
          case TypeOfAnchorageZoneData.None:
          default:
            // The None case and unknown values give the same unbounded linear diagram as the case
            // with no data, yet they still record the non-conformity below.
            points.Add(new StressStrainPoint(-0.5, -0.5 * E, StressStrainPointType.Auto));
            points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Auto));
            points.Add(new StressStrainPoint(0.5, 0.5 * E, StressStrainPointType.Auto));
            break;
        }

        // Whenever anchorage data is present, the warning is recorded for every zone type, None
        // included. nonConformityInSection must not be null here.
        var nonConformity=this.Setup.NonConformity.GetNonConformityIssue(typeof(TendonIsInAnchorageZone).GUID).GetNonConformity();
        nonConformityInSection.AddNonConformity(nonConformity);
      }
      else
      {
        // Without anchorage data the diagram is a straight line through the origin, with the
        // stress equal to E times the strain out to ±0.5.
        points.Add(new StressStrainPoint(-0.5, -0.5 * E, StressStrainPointType.Auto));
        points.Add(new StressStrainPoint(0, 0, StressStrainPointType.Auto));
        points.Add(new StressStrainPoint(0.5, 0.5 * E, StressStrainPointType.Auto));
      }

      diagram.AddPoints(points.GetEnumerator());

      return diagram;
    }

  }
}
