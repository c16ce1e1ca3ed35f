/*
 * Adds tendon stress loading to the staged check section for the current load combination. For
 * each tendon in the current section, it looks up the final stress for that tendon's own section
 * and the combination, and records it at two times. Earlier steps must have set both the staged
 * check section and its StagesLoading.
 */
using SyneLin.OpenModel.Concrete.Load;
using System;
using System.Linq;
using XEP_EsaModelData.EmdData.Interface;
using SyneLin.OpenModel.Material.Detailing;
using CI.Mathematics;
using SyneLin.OpenModel.Result;

namespace MellaRia.Mapping
{
    internal class XEP_TendonStressMapping : XEP_BaseIomMapping
    {
        public XEP_TendonStressMapping() : base(eEMDFiles.TendonStresses.ToString() + ".emd")
        {

        }

        public override void Run(XEP_MappingCurrentData mapCrtData)
        {
            if (mapCrtData.m_stagedCheckSection == null)
            {
                throw new Exception("Staged check section not set!");
            }

            if (mapCrtData.m_stagedCheckSection.StagesLoading == null)
            {
                throw new Exception("Stages loading not set!");
            }

            var lstTendons = XEP_EmdDir.GetData().TendonFile.GetTendonBars().Where(t => t.SectionID== mapCrtData.m_sectionID).ToList();
            for (int i = 0; i < lstTendons.Count; i++)
            {
                var tendon = lstTendons[i];
                var emdTendon = XEP_EmdDir.GetTendon(tendon.TendonLink);
                if (emdTendon == null)
                {
                    continue;
                }
                int tendonSectionID = tendon.TendonSectionID;
                // Rows are filtered by the tendon's own TendonSectionID, not the mapping's section
                // id, and by the current combination ID. Only the first matching row is used.
                var tendonStresses = emdTendon.TendonStressesFile.GetTendonStresses().Where(t => t.SectionID == tendonSectionID && t.LcID == mapCrtData.m_loadCombiData.ID).ToList();
                if (tendonStresses.Count == 0)
                {
                    continue;
                }
                // Ids use the same i + 1 numbering over the same section filter as the tendon
                // mapping. The same final stress is entered at 28 and at 28.1 days.
                var loading = new TendonComponentLoading{Id = i+1};
                var stress = new TendonStressLoading();
                var stressEntry = new TendonTimeStressLoading { Time = Conversions.DaysToSystem(28), Stress = tendonStresses[0].FinalStress};
                stress.Stresses.Add(stressEntry);
                stressEntry = new TendonTimeStressLoading { Time = Conversions.DaysToSystem(28.1), Stress = tendonStresses[0].FinalStress };
                stress.Stresses.Add(stressEntry);
                loading.Loading = stress;
                mapCrtData.m_stagedCheckSection.StagesLoading.TendonComponentLoad.Add(loading);
            }
        }
    }
}
