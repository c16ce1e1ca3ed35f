/*
 * Carries the state of mapping one section for one load combination from one mapping step to the
 * next: identifiers, the current combination, the check Guid and the model objects being built.
 * ResetData starts a fresh OpenModel and clears the member, staged section and cross-section list,
 * but it keeps the IDs and the combination. CopyForSameCombi makes a second state for another
 * combination that shares the same model objects.
 */
using SyneLin.OpenModel;
using SyneLin.OpenModel.Concrete;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Model;
using System;
using System.Collections.Generic;
using XEP_EsaModelData.EmdData.Interface;

namespace MellaRia.Mapping
{
    public class XEP_MappingCurrentData
    {
        public void ResetData()
        {
            m_iom = new OpenModel();

            m_checkMember = null;
            m_stagedCheckSection = null;
            m_reinforcedCrossSections = new List<ReinforcedCrossSection>();
        }

        /// <summary>
        /// The copy shares m_iom, m_checkMember, m_stagedCheckSection and m_reinforcedCrossSections
        /// by reference, so extremes added through it land in the original's staged section.
        /// m_resultDataCombiID takes the source's current combination ID, not that of loadCombi,
        /// and m_extremeInx starts at 0. The source's m_loadCombiData must not be null.
        /// </summary>
        public XEP_MappingCurrentData CopyForSameCombi(IXEP_EmdLoadCombiData loadCombi)
        {
            XEP_MappingCurrentData copyData = new XEP_MappingCurrentData();
            copyData.m_sectionID = m_sectionID;
            copyData.m_origSectionID = m_origSectionID;
            copyData.m_loadCombiData = loadCombi;
            copyData.m_noPrestressReinfInSection = m_noPrestressReinfInSection;
            copyData.m_isCriticalCombi = true;

            copyData.m_check = m_check;
            copyData.m_resultDataCombiID = m_loadCombiData.ID;
            copyData.m_iomRcsCssID = m_iomRcsCssID;

            copyData.m_iom = m_iom;
            copyData.m_checkMember = m_checkMember;
            copyData.m_stagedCheckSection = m_stagedCheckSection;
            copyData.m_reinforcedCrossSections = m_reinforcedCrossSections;
            return copyData;
        }

        public long m_sectionID = 0;
        public long m_origSectionID = 0;
        /// <summary>
        /// Index, in m_stagedCheckSection.Extremes, of the extreme most recently appended by
        /// XEP_ExtremeInputLoad.Run.
        /// </summary>
        public int m_extremeInx = 0;
        public long m_resultDataCombiID = 0;
        public int m_iomRcsCssID = 0;
        public IXEP_EmdLoadCombiData m_loadCombiData = null;
        public bool m_noPrestressReinfInSection = false;
        public bool m_isCriticalCombi = false;

        public Guid m_check = Guid.Empty;
        public OpenModel m_iom = null;
        public CheckMember1D m_checkMember = null;
        public StagedCheckSection m_stagedCheckSection = null;
        public List<ReinforcedCrossSection> m_reinforcedCrossSections = new List<ReinforcedCrossSection>();
    }
}
