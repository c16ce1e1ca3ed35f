/*
 * Builds and registers the GFRP variants of a single-check project's persistent objects: check
 * members, plain and tapered reinforced sections, and section document settings. Each Create
 * method asks the base factory to create an object against a per-kind id counter passed by
 * reference, copies that counter into the object's Id, and attaches the matching GFRP data
 * attribute. The AddReinforcedSection overloads register sections built elsewhere, either from the
 * shared counter or under a caller-chosen id, and attach GFRP section data only when the section
 * has none.
 */
using GALVENO.DataModel;
using GALVENO.Services;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.MemberData.Concrete.GFRP;
using GALVENO.StructModel.Structure;
using PrideZa;
using PrideZa.Diagnostics;

namespace GALVENO.Concrete.SingleCheckProject
{
    /// <summary>
    /// Project factory for GFRP version
    /// </summary>
    public class SingleCheckProjectClassFactoryGFRP : SingleCheckProjectClassFactory, ISingleCheckProjectClassFactory
    {
        public SingleCheckProjectClassFactoryGFRP(IContainerStorage containerStorage)
            : base(containerStorage)
        {
        }

        #region ICheckMember Members

        /// <summary>
        /// Creates check member.
        /// </summary>
        public ICheckMember CreateCheckMember()
        {
            // The Id is read back from lastMemberId after the call, so it matches whatever value
            // the base call left in the counter.
            ICheckMember newObj = CreatePersistentObj<SimpleCheckMember, ICheckMember>(ref lastMemberId);
            newObj.Id = lastMemberId;
            // Every new member gets a fresh GFRP data attribute; no existing attribute is checked.
            var memData = new ConcreteMemberDataGFRP();
            newObj.AddAttribute(memData);
            return newObj;
        }

        #endregion
        #region SectionRectangle Members

        /// <summary>
        /// Creates reinforced section.
        /// </summary>
        public IReinforcedSection CreateReinforcedSection()
        {
            IReinforcedSection newObj = CreatePersistentObj<ReinfSection, IReinforcedSection>(ref lastReinfSectionId);
            newObj.Id = lastReinfSectionId;
            var ds = new ReinfSectionDataGFRP();
            newObj.AddAttribute(ds);
            return newObj;
        }

        /// <summary>
        /// Adds the reinforced section.
        /// </summary>
        /// <param name="reinfSection">The reinf section.</param>
        public void AddReinforcedSection(IReinforcedSection reinfSection)
        {
            // Registration advances the same counter CreateReinforcedSection uses, and the
            // section's Id is then overwritten with that counter value.
            AddPersistentObj(reinfSection, ref lastReinfSectionId);
            reinfSection.Id = lastReinfSectionId;
            GALVENO.Services.MemberData.Concrete.GFRP.IReinfSectionDataGFRP ds = reinfSection.GetAttribute<GALVENO.Services.MemberData.Concrete.GFRP.IReinfSectionDataGFRP>();

            // The GFRP data is added only when missing, so data already on an incoming section is
            // kept as it is.
            if (ds == null)
            {
                ds = new ReinfSectionDataGFRP();
                reinfSection.AddAttribute(ds);
            }
        }

        /// <summary>
        /// Registers under an explicit id through the container directly; lastReinfSectionId is
        /// neither read nor changed here.
        /// </summary>
        public void AddReinforcedSection(IReinforcedSection reinfSection, int id)
        {
            var container = this.containerStorage.GetContainer<IReinforcedSection>();

            // With no container, the method returns without adding the section or attaching any
            // data.
            if (container == null)
            {
                return;
            }

            container.AddWithId(reinfSection, id);

            GALVENO.Services.MemberData.Concrete.GFRP.IReinfSectionDataGFRP ds = reinfSection.GetAttribute<GALVENO.Services.MemberData.Concrete.GFRP.IReinfSectionDataGFRP>();

            if (ds == null)
            {
                ds = new ReinfSectionDataGFRP();
                reinfSection.AddAttribute(ds);
            }
        }


        /// <summary>
        /// Creates TaperedReinfSection
        /// </summary>
        public IReinforcedSection CreateTaperedReinfSection()
        {
            // Shares lastReinfSectionId with plain sections, so both kinds draw Ids from one
            // sequence.
            IReinforcedSection newObj = CreatePersistentObj<TaperedReinfSection, IReinforcedSection>(ref lastReinfSectionId);
            newObj.Id = lastReinfSectionId;
            var ds = new ReinfSectionDataGFRP();
            newObj.AddAttribute(ds);
            return newObj;
        }

        #endregion

        /// <summary>
        /// Creates the section settings.
        /// </summary>
        public Concrete.SingleCheckProject.Protocol.ISectionDocumentSetting CreateSectionDocumentSettings()
        {
            // Only the GFRP settings type is created; no attribute is attached, unlike the other
            // Create methods.
            Concrete.SingleCheckProject.Protocol.ISectionDocumentSetting sectionDocumentSetting = CreatePersistentObj<Concrete.SingleCheckProject.Protocol.SectionDocumentSettingGFRP, GALVENO.Concrete.SingleCheckProject.Protocol.ISectionDocumentSetting>(ref lastSectionDocumentSetting);
            sectionDocumentSetting.Id = lastSectionDocumentSetting;
            return sectionDocumentSetting;
        }
    }
}
