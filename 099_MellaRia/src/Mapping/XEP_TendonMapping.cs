/*
 * Adds tendon bars from the EMD tendon data to the first reinforced cross-section of the mapping
 * run. For each tendon placed in the current section, it resolves the linked tendon definition and
 * its prestressing-steel material in the IOM model, then builds a TendonBar, plus a duct for
 * internal tendons. Tendons whose link or material cannot be resolved are skipped. An empty tendon
 * list sets the no-prestress flag in the shared data.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Material;
using System.Linq;
using XEP_EsaModelData.EmdData.Interface;

namespace MellaRia.Mapping
{
    internal class XEP_TendonMapping : XEP_BaseIomMapping
    {
        public XEP_TendonMapping() : base(eEMDFiles.Tendons.ToString() + ".emd")
        {
        }

        public override void Run(XEP_MappingCurrentData mapCrtData)
        {
            OpenModel iomModel = mapCrtData.m_iom;

            // Only the first cross-section is used. If there is none, the step does nothing.
            var rcs = mapCrtData.m_reinforcedCrossSections.FirstOrDefault();
            if (rcs == null)
            {
                return;
            }
            // can work only for 1 crosssection - mapCrtData.m_reinforcedCrossSections
            AddTendons(mapCrtData, iomModel, rcs, mapCrtData.m_sectionID);
        }

        private void AddTendons(XEP_MappingCurrentData mapCrtData, OpenModel iomModel, ReinforcedCrossSection rcs, long sectionID)
        {
            var lstTendons = XEP_EmdDir.GetData().TendonFile.GetTendonBars().Where(t => t.SectionID == sectionID).ToList();
            // The flag is set only when no tendon rows match. It is not set when rows exist but
            // are all skipped below.
            if (lstTendons.Count == 0)
                mapCrtData.m_noPrestressReinfInSection = true;
            for (int i = 0; i < lstTendons.Count; i++)
            {
                var tendon = lstTendons[i];
                var emdTendon = XEP_EmdDir.GetTendon(tendon.TendonLink);
                if (emdTendon == null)
                {
                    continue;
                }
                var emdTendonGeomData = emdTendon.TendonGeomFile.GetTendonData();
                var matName = emdTendon.MaterialEmdFile.GetMaterialName4MaterialIDOrName(emdTendonGeomData.RefMaterial);
                // The material must already exist in MatPrestressSteel under the same name, so
                // materials must be mapped before this step. Otherwise the tendon is skipped.
                var material = iomModel.MatPrestressSteel.FirstOrDefault(mat => mat.Name == matName);
                if (material == null)
                    continue;
                // Id is the position in the filtered list plus one, so skipped tendons leave gaps;
                // for example, the ids are 1 and 3 if the second tendon is skipped. The strand
                // count is NumElemnsInTendon times NumTendonsInGroup, for example 12 × 2 = 24.
                // External tendons get the External fatigue type. Other tendons get InjectedMetal
                // when DuctMaterial is 0 and InjectedPlastic otherwise.
                var tendonBar = new TendonBar
                {
                    Id = i + 1,
                    Material = new ReferenceElement(material),
                    Point = new Point2D
                    {
                        X = tendon.X,
                        Y = tendon.Y,
                    },
                    NumStrandsInTendon = emdTendonGeomData.NumElemnsInTendon *
                        emdTendonGeomData.NumTendonsInGroup,
                    Phase = 0,
                    TendonType = emdTendonGeomData.TendonType == XEP_eTendonBarType.Internal
                        ? TendonBarType.Internal
                        : TendonBarType.External,
                    PrestressingOrder = 1,
                    PrestressReinforcementType = emdTendonGeomData.TendonType == XEP_eTendonBarType.External
                        ? FatigueTypeOfPrestressingSteel.External
                        : emdTendonGeomData.DuctMaterial == 0
                            ? FatigueTypeOfPrestressingSteel.InjectedMetal
                            : FatigueTypeOfPrestressingSteel.InjectedPlastic,
                };
                // Only internal tendons get a duct. The duct sits at the tendon point and has the
                // same id. Duct material 0 means metal, and any other value means plastic.
                if (emdTendonGeomData.TendonType == XEP_eTendonBarType.Internal)
                {
                    var duct = new TendonDuct
                    {
                        Id = i + 1,
                        Point = new Point2D
                        {
                            X = tendon.X,
                            Y = tendon.Y,
                        },
                        MaterialDuct = emdTendonGeomData.DuctMaterial == 0
                            ? MaterialDuct.Metal
                            : MaterialDuct.Plastic,
                        Diameter = emdTendonGeomData.D
                    };
                    tendonBar.TendonDuct = duct;
                }

                rcs.TendonBars.Add(tendonBar);
            }
        }
    }
}
