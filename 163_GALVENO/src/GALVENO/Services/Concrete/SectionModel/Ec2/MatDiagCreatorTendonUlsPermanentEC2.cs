/*
 * Creates the design stress-strain diagram for prestressing steel in permanent ULS combinations as
 * three points. Strengths are divided by the permanent gammaSp, and epsud comes from epsuk and the
 * initial plane deformation. The top-branch stress fptk is taken at epsud between the yield point
 * and (epsuk, fpk). Anchorage-zone input, when present, replaces the material shape with its ULS
 * stress limit at the given position, and a zero limit is recorded as a nonconformity in the
 * section. Without that input, the diagram type selects bilinear or flat-topped points.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using GALVENO.Common;
using GALVENO.ErrorControl;
using GALVENO.Mathematics;
using GALVENO.Services.Concrete.AnchorageLengths;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Libraries.Material.ECP;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
	public class MatDiagCreatorTendonUlsPermanentEC2 : MatDiagCreatorBaseECEN, IMatTendonDiagramCreator
    {
        public MatDiagCreatorTendonUlsPermanentEC2(Setup.Concrete.Ec2.IConcSetupECEN setup) : base(setup) { }

        #region IReinforcementDiagramCreator Members
        public IStressStrainDiagram GetDiagram(IMaterial material, IInputLoadAnchorageZone data, PlaneDeformation initial, NonConformity.INonConformityInSection nonConformityInSection, TypeOfAnchorageZoneData typeOfAnchorageZoneData)
        {
            var prestrStl = material as IMatPrestressSteelECEN;
            IStressStrainDiagram Diagram = MatDiagCreatorHelper.GetDiagram();
            Diagram.Material = material;

            var gammaSp = Setup.NA_2_4_2_4_1_gammaSP(Analysis.CombinationType.ULSPermanent);
            var fpk = prestrStl.Fpk / gammaSp;
            var fp01k = prestrStl.Fp01k / gammaSp;

            var epsuk = prestrStl.Epsuk;
            var epsud = Setup.NA_3_3_6_7_Epsud_p(epsuk, initial);

            var E = material.E;
            var epsy = fp01k / E;
            // With fp01k = 1300, fpk = 1500 after factoring and E = 195000, epsy ≈ 0.00667. A
            // straight line from there to (0.035, 1500) gives about 1479 at epsud = 0.032.
            var fptk = Tools.Interpolate(new Point(epsy, fp01k), new Point(epsuk, fpk), epsud);

            var points = new List<StressStrainPoint>(3);

            if (data != null && data.Data != null)
            {
                var fpd = data.Data.GetStressLimitationULS(data.Position);
                var epsd = fpd / E;
                points.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.Point));
                points.Add(new StressStrainPoint(epsd, fpd, StressStrainPointType.Point));
                points.Add(new StressStrainPoint(0.5, fpd, StressStrainPointType.Point));
                // A limit within 1e-9 of zero puts every point at zero stress, so the section
                // receives the stress-zero nonconformity; the points are still added.
                if (fpd.IsZero(1e-09))
                {
                    // The issue is looked up by the GUID of its type through the setup cast to
                    // IConcSetup, and nonConformityInSection must be non-null here.
                    var nc1 = ((Setup.Concrete.IConcSetup)Setup).NonConformity.GetNonConformityIssue(typeof(LimitationOfStressStraindiagramStressZero).GUID);
                    var nc = nc1.GetNonConformity();
                    nonConformityInSection.AddNonConformity(nc);
                }
            }
            else
            {
                switch (prestrStl.DiagramType)
                {
                    case ReinfDiagramType.Bilinear:
                        points.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.Point));
                        points.Add(new StressStrainPoint(epsy, fp01k, StressStrainPointType.Point));
                        points.Add(new StressStrainPoint(epsud, fptk, StressStrainPointType.Point));
                        break;
                    case ReinfDiagramType.BilinearWithoutTopBranch:
                        points.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.Point));
                        points.Add(new StressStrainPoint(fp01k / E, fp01k, StressStrainPointType.Point));
                        points.Add(new StressStrainPoint(0.5, fp01k, StressStrainPointType.Point));
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }
            Diagram.AddPoints(points.GetEnumerator());
            return Diagram;
        }
        #endregion
    }
}
