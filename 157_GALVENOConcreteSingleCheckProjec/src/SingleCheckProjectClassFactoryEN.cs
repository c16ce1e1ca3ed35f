/*
 * Creates and registers persistent project objects (check members, reinforced and tapered
 * sections, and section document settings) through the base class, attaching Ec2 data attributes
 * to members and sections. Each create method passes one of the inherited id counters by ref to
 * the base call. It then stamps the object with the value that counter holds afterward, so objects
 * of one kind draw ids from one counter. The two AddReinforcedSection overloads register an
 * existing section, either through the same counter or under an id the caller gives. Both attach
 * Ec2 section data only when none is present.
 */
using GALVENO.DataModel;
using GALVENO.Concrete.SingleCheckProject;
using GALVENO.Concrete.SingleCheckProject.Protocol;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.MemberData.Concrete.Ec2;

namespace GALVENO.Concrete.SingleCheckProject
{
    public class SingleCheckProjectClassFactoryEN : SingleCheckProjectClassFactory, ISingleCheckProjectClassFactory
    {
        public SingleCheckProjectClassFactoryEN(IContainerStorage containerStorage)
            :base(containerStorage)
        {
            
        }

        public GALVENO.StructModel.Structure.ICheckMember CreateCheckMember()
        {
            // The counter is passed by ref so the base call can update it, and the next step reads
            // it back as the new member's id.
            var obj = CreatePersistentObj
                <SimpleCheckMember, GALVENO.StructModel.Structure.ICheckMember>(ref this.lastMemberId);

            obj.Id = this.lastMemberId;

            var concreteMemberData = new ConcreteMemberDataEc2();
            obj.AddAttribute(concreteMemberData);

            return obj;
        }

        public IReinforcedSection CreateReinforcedSection()
        {
            var obj = CreatePersistentObj
                <ReinfSection, IReinforcedSection>(ref this.lastReinfSectionId);

            obj.Id = this.lastReinfSectionId;

            var reinfSectionData = new ReinfSectionDataEc2();
            obj.AddAttribute(reinfSectionData);

            return obj;
        }

        public void AddReinforcedSection(IReinforcedSection reinfSection)
        {
            // The id is read from the counter after registration and replaces any id the section
            // already carried.
            base.AddPersistentObj(reinfSection, ref lastReinfSectionId);
            reinfSection.Id = lastReinfSectionId;
            IReinfSectionDataEc2 reinfSectionData = reinfSection.GetAttribute<IReinfSectionDataEc2>();
            // Existing Ec2 data is kept, and a fresh one is attached only when the section has
            // none.
            if (reinfSectionData == null)
            {
                reinfSectionData = new ReinfSectionDataEc2();
                reinfSection.AddAttribute(reinfSectionData);
            }
        }

        public void AddReinforcedSection(IReinforcedSection reinfSection, int id)
        {
            var container = this.containerStorage.GetContainer<IReinforcedSection>();
            // With no section container the method returns early, leaving the section unregistered
            // and without any added data.
            if (container == null)
            {
                return;
            }
            container.AddWithId(reinfSection, id);
            IReinfSectionDataEc2 reinfSectionData = reinfSection.GetAttribute<IReinfSectionDataEc2>();
            if (reinfSectionData == null)
            {
                reinfSectionData = new ReinfSectionDataEc2();
                reinfSection.AddAttribute(reinfSectionData);
            }
        }

        public IReinforcedSection CreateTaperedReinfSection()
        {
            // Tapered sections share lastReinfSectionId with plain sections, so both kinds draw
            // ids from one sequence.
            var obj = CreatePersistentObj
                <TaperedReinfSection, IReinforcedSection>(ref this.lastReinfSectionId);

            obj.Id = this.lastReinfSectionId;

            var reinfSectionData = new ReinfSectionDataEc2();
            obj.AddAttribute(reinfSectionData);

            return obj;
        }

        public ISectionDocumentSetting CreateSectionDocumentSettings()
        {
            // Unlike the other create methods, no data attribute is attached to the settings
            // object.
            var obj = CreatePersistentObj
                <SectionDocumentSetting, ISectionDocumentSetting>(ref this.lastSectionDocumentSetting);

            obj.Id = this.lastSectionDocumentSetting;

            return obj;
        }
    }
}
