/*
 * Creates the design stress-strain diagram for prestressing steel in accidental combinations as a
 * list of three points. Fpk and Fp01k are divided by the accidental gammaSp. The top-branch stress
 * fptk is taken at epsud on the line from (fp01k / E, fp01k) to (epsuk, fpk). When anchorage-zone
 * input is supplied, its ULS stress limit at the given position replaces the material shape with
 * an elastic branch and a flat plateau to strain 0.5; otherwise the diagram type selects bilinear
 * or flat-topped points.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using GALVENO.Common;
using GALVENO.Mathematics;
using GALVENO.Services.Concrete.AnchorageLengths;
using GALVENO.Services.NonConformity;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
	public class MatDiagCreatorTendonUlsAccidentalEC2 : MatDiagCreatorBaseECEN, IMatTendonDiagramCreator
    {
        public MatDiagCreatorTendonUlsAccidentalEC2(Setup.Concrete.Ec2.IConcSetupECEN setup) : base(setup) { }

        #region IReinforcementDiagramCreator Members
        public IStressStrainDiagram GetDiagram(IMaterial material, IInputLoadAnchorageZone data, PlaneDeformation initial, INonConformityInSection nonConformityInSection ,TypeOfAnchorageZoneData typeOfAnchorageZoneData)
        {
            var prestrStl = material as IMatPrestressSteelECEN;
            IStressStrainDiagram Diagram = MatDiagCreatorHelper.GetDiagram();
            Diagram.Material = material;

            var gammaSp = Setup.NA_2_4_2_4_1_gammaSP(Analysis.CombinationType.Accidental);
            var fpk = prestrStl.Fpk / gammaSp;
            var fp01k = prestrStl.Fp01k / gammaSp;

            var epsuk = prestrStl.Epsuk;
            // epsud is obtained from epsuk together with the initial plane deformation.
            var epsud = Setup.NA_3_3_6_7_Epsud_p(epsuk, initial);

            var E = material.E;
            var epsy = fp01k / E;
            var fptk = Tools.Interpolate(new Point(epsy, fp01k), new Point(epsuk, fpk), epsud);

            var points = new List<StressStrainPoint>(3);

            // Both data and data.Data must be set for the anchorage limit to apply; if either is
            // null, the code falls back to the material diagram.
            if (data != null && data.Data != null)
            {
                var fpd = data.Data.GetStressLimitationULS(data.Position);
                // The plateau starts at the elastic strain fpd / E; for example, fpd = 1200 and E
                // = 195000 give epsd ≈ 0.00615.
                var epsd = fpd / E;
                points.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.Point));
                points.Add(new StressStrainPoint(epsd, fpd, StressStrainPointType.Point));
                points.Add(new StressStrainPoint(0.5, fpd, StressStrainPointType.Point));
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
            // The points go in as origin, yield point and end point, in increasing strain.
            Diagram.AddPoints(points.GetEnumerator());
            return Diagram;
        }
        #endregion
    }
}
