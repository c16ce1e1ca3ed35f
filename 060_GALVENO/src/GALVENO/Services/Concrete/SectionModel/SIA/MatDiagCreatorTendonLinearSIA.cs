/*
 * Builds a purely linear prestressing-steel diagram whose slope is the material's E, with points
 * at strains -0.5, 0 and 0.5. The result depends only on E. The anchorage-zone data, initial plane
 * deformation, non-conformity and anchorage data type passed in do not change it.
 */
using System.Collections.Generic;
using GALVENO.Analysis;
using GALVENO.Common;
using CI.Extensions;
using GALVENO.Services.Concrete.AnchorageLengths;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete.SIA;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.SIA;

namespace GALVENO.Services.Concrete.SectionModel.SIA
{
    public class MatDiagCreatorTendonLinearSIA : MatDiagCreatorBaseSIA, IMatTendonDiagramCreator
    {
        #region Constructors

        public MatDiagCreatorTendonLinearSIA(IConcSetupSIA setup)
            : base(setup)
        {
        }

        #endregion

        #region IMatTendonDiagramCreator Members

        public IStressStrainDiagram GetDiagram(IMaterial material, IInputLoadAnchorageZone data, PlaneDeformation initial, INonConformityInSection nonConformityInSection, TypeOfAnchorageZoneData typeOfAnchorageZoneData)
        {
            var mat = material as IMatPrestressSteelSIA;
            IStressStrainDiagram str = MatDiagCreatorHelper.GetDiagram();
            str.Material = material;

            double E = mat.E;
            // The IsZero test here uses mat.E itself as its tolerance. When it reports zero, the
            // diagram is returned with only its material set.
            if (E.IsZero(mat.E))
            {
                return str;
            }

            var pts = new List<StressStrainPoint>(3);
            // For example, E 195000 gives the points (-0.5, -97500), (0, 0) and (0.5, 97500). The
            // diagram is symmetric in tension and compression, with no strain limits.
            pts.Add(new StressStrainPoint(-0.5, -0.5 * E, StressStrainPointType.ULSCrossSection));
            pts.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.ULSCrossSection));
            pts.Add(new StressStrainPoint(0.5, 0.5 * E, StressStrainPointType.ULSCrossSection));
            str.AddPoints(pts.GetEnumerator());

            return str;
        }

        #endregion
    }
}
