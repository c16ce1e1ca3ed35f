/*
 * Provides two mapping steps that build the staged check section for the IOM model. The first
 * creates a StagedCheckSection for the current check member, adds it to the model and stores it in
 * the shared mapping data. The second reads internal forces and load data from EMD and attaches a
 * StagesLoading with prestress and cross-section component loads for the current load combination.
 * The second step reads the section the first step stored, so it must run after it.
 */
using CI.Mathematics;
using MellaRia.Common;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Concrete;
using SyneLin.OpenModel.Concrete.CheckResult;
using SyneLin.OpenModel.Concrete.Load;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.CrossSection.Template;
using SyneLin.OpenModel.CrossSection.Template.PrecastConcrete;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Result;
using System;
using System.Collections.Generic;
using System.Linq;
using XEP_EsaModelData.EmdData.Interface;
using XEP_CommonLibrary.Math;

namespace MellaRia.Mapping
{
    public class XEP_StagedCheckSectionMapping : XEP_BaseIomMapping
    {
        public XEP_StagedCheckSectionMapping() : base("")
        {
        }

        public override void Run(XEP_MappingCurrentData mapCrtData)
        {
            // An earlier step must set the check member. If it is not set, mapping stops with an
            // exception.
            if (mapCrtData.m_checkMember == null)
            {
                throw new Exception("Check member not set!");
            }

            StagedCheckSection checkSection = new StagedCheckSection {
                Description = "S 1",
                CheckMember = new ReferenceElement(mapCrtData.m_checkMember),
            };
            // The section is added to the model and also kept in m_stagedCheckSection, which the
            // stage-loading and tendon-stress steps read.
            mapCrtData.m_iom.AddObject(checkSection);
            mapCrtData.m_stagedCheckSection = checkSection;
        }
    }

    public class XEP_StagesLoadingMapping : XEP_BaseIomMapping
    {
        /// <summary>
        /// The base class receives the EMD file name built from the enum, for example Load.emd.
        /// </summary>
        public XEP_StagesLoadingMapping() : base(eEMDFiles.Load.ToString() + ".emd")
        {

        }

        public override void Run(XEP_MappingCurrentData mapCrtData)
        {

            if (mapCrtData.m_stagedCheckSection == null)
            {
                throw new Exception("Staged check section not set!");
            }

            List<IXEP_EmdInternalForcesData> lstIntForce = XEP_EmdDir.GetData().InternalForcesFile.GetInternalForces();
            var loadCombi = XEP_EmdDir.GetData().LoadFile.GetLoad();
            // If there are no internal forces or no load data, nothing is attached and
            // StagesLoading stays null. The tendon stress mapping then throws.
            if (!lstIntForce.Any() || !loadCombi.Any())
            {
                return;
            }

            var stageLoading = new StagesLoading {
                PrestressInputType = PrestressInputType.CssComponents,
                CssEffectType = CssEffectType.DecompressionBeforeLoading
            };
            // StagesLoading is attached before the matching combination is looked up. A section
            // can therefore end up with empty loading when no forces match the current ID.
            mapCrtData.m_stagedCheckSection.StagesLoading = stageLoading;
            var intForces4Load = lstIntForce.FirstOrDefault(intForce => intForce.ID == mapCrtData.m_loadCombiData.ID);
            if (intForces4Load == null)
            {
                return;
            }

            // prestress force
            AddPrestressLoadsForLC(stageLoading.PrestressLoad, intForces4Load);
            // css component load
            AddCSSComponentLoadsForLC(stageLoading.CssComponentLoad, intForces4Load);
        }

        private void AddCSSComponentLoadsForLC(List<CssComponentLoading> cssComponentLoad, IXEP_EmdInternalForcesData InternalForces)
        {
            // Only the sub-combination named exactly "Initial" is used. Without it, no component
            // load is added.
            var IntForce = InternalForces.InternalForceSubCombiData.FirstOrDefault(intf => intf.Name == "Initial");
            if (IntForce == null)
            {
                return;
            }

            var cssComponent = new CssComponentLoading
            {
                Id = 1,
            };
            // The same forces are entered at 28 days and at 28.1 days, which gives two time points
            // with identical loading.
            cssComponent.Loading.Add(new CssComponentTimeLoading() { 
                Time = Conversions.DaysToSystem(28),
                Loading = IntForce.CopyForces()
            });
            cssComponent.Loading.Add(new CssComponentTimeLoading() { 
                Time = Conversions.DaysToSystem(28.1),
                Loading = IntForce.CopyForces()
            });
            cssComponentLoad.Add(cssComponent);
        }

        private void AddPrestressLoadsForLC(List<PrestressLoading> PrestressLoad, IXEP_EmdInternalForcesData InternalForces)
        {
            // Both the Primary and the Secondary sub-combinations are required. If either one is
            // missing, no prestress load is added.
            var primaryForces = InternalForces.InternalForceSubCombiData.FirstOrDefault(intf => intf.Name == "Primary");
            var secondaryForces = InternalForces.InternalForceSubCombiData.FirstOrDefault(intf => intf.Name == "Secondary");
            if (primaryForces == null || secondaryForces == null)
            {
                return;
            }

            // As with the component loads, two entries at 28 and 28.1 days carry the same primary
            // and secondary forces, and each entry gets its own copy from CopyForces.
            var primaryStress = new PrestressLoading {
                PrimaryForces = primaryForces.CopyForces(),
                SecondaryForces = secondaryForces.CopyForces(),
                Time = Conversions.DaysToSystem(28)
            };
            PrestressLoad.Add(primaryStress);
            primaryStress = new PrestressLoading
            {
                PrimaryForces = primaryForces.CopyForces(),
                SecondaryForces = secondaryForces.CopyForces(),
                Time = Conversions.DaysToSystem(28.1)
            };
            PrestressLoad.Add(primaryStress);
        }
    }
}
