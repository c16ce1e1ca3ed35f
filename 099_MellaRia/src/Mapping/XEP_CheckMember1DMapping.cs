/*
 * Creates an empty CheckMember1D, stores it in the shared mapping data as m_checkMember and adds
 * it to the IOM, so that mappings which throw on a missing check member can run after it.
 */
using SyneLin.OpenModel.Model;

namespace MellaRia.Mapping
{
    public class XEP_CheckMember1DMapping : XEP_BaseIomMapping
    {
        public XEP_CheckMember1DMapping() : base("")
        {
        }

        public override void Run(XEP_MappingCurrentData mapCrtData)
        {
            var iomCheckMember = new CheckMember1D();
            mapCrtData.m_checkMember = iomCheckMember;
            mapCrtData.m_iom.AddObject(iomCheckMember);
        }
    }
}
