/*
 * Builds the objects of a single check project with the SIA variants of their data. Each Create
 * method obtains a persistent object from the base factory, passing one of the inherited id
 * counters by reference. It then sets the object's Id from that counter and, for members and
 * reinforced sections, attaches a new SIA data attribute. The two AddReinforcedSection overloads
 * register an existing section instead, and attach SIA section data only when the section has
 * none.
 */
using System.Linq;

namespace GALVENO.Concrete.SingleCheckProject
{
	/// <summary>
	/// Class SIA of the SingleCheckProject class factory 
	/// </summary>
	public class SingleCheckProjectClassFactorySIA : SingleCheckProjectClassFactory, ISingleCheckProjectClassFactory
	{

		/// <summary>
		/// Constructor
		/// </summary>
		public SingleCheckProjectClassFactorySIA(GALVENO.DataModel.IContainerStorage containerStorage) : base(containerStorage)
		{
		
		}

		/// <summary>
		/// Creates a check member with SIA concrete classes
		/// </summary>
		public GALVENO.StructModel.Structure.ICheckMember CreateCheckMember()
		{

			GALVENO.StructModel.Structure.ICheckMember checkMember = base.CreatePersistentObj<GALVENO.Concrete.SingleCheckProject.SimpleCheckMember, GALVENO.StructModel.Structure.ICheckMember>(ref lastMemberId );
			// The Id is read from lastMemberId after the base call, because the counter is passed
			// by reference and holds the value the base call left in it.
			checkMember.Id = lastMemberId;

			// This SIA member data attribute is what makes the generic SimpleCheckMember an SIA
			// check member.
			GALVENO.Services.MemberData.Concrete.SIA.ConcreteMemberDataSIA memAtt = new GALVENO.Services.MemberData.Concrete.SIA.ConcreteMemberDataSIA();
			checkMember.AddAttribute(memAtt);

			return checkMember;
		}

		/// <summary>
		/// Create SIA reinfSection
		/// </summary>
		public GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection CreateReinforcedSection()
		{

			GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection reinfSection = base.CreatePersistentObj<GALVENO.Services.Concrete.ReinforcedSection.ReinfSection, GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection>(ref lastReinfSectionId);
			reinfSection.Id = lastReinfSectionId;

			GALVENO.Services.MemberData.Concrete.SIA.ReinfSectionDataSIA memAtt = new GALVENO.Services.MemberData.Concrete.SIA.ReinfSectionDataSIA();
			reinfSection.AddAttribute(memAtt);
  
			return reinfSection;
		}

		public void AddReinforcedSection(Services.Concrete.ReinforcedSection.IReinforcedSection reinfSection)
		{

			// The section is registered under the shared reinforced-section counter. Its Id is
			// then taken from that counter, so any Id it carried before is replaced.
			base.AddPersistentObj<GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection>(reinfSection, ref lastReinfSectionId);
			reinfSection.Id = lastReinfSectionId;

			// Check if the section doesn't have attribute from previous ULS calculation.
			GALVENO.Services.MemberData.Concrete.SIA.IReinfSectionDataSIA dataSia = reinfSection.GetAttribute<Services.MemberData.Concrete.SIA.IReinfSectionDataSIA>();
			// A section that already carries SIA data, for example from an earlier ULS
			// calculation, keeps it. A second attribute is added only when none is found.
			if (dataSia == null)
            {
				Services.MemberData.Concrete.SIA.ReinfSectionDataSIA memAtt = new Services.MemberData.Concrete.SIA.ReinfSectionDataSIA();
				reinfSection.AddAttribute(memAtt);
			}
		}

		public void AddReinforcedSection(GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection reinfSection, int id)
		{
			GALVENO.DataModel.IContainer<GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection> container = containerStorage.GetContainer<GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection>();

			// With no container for reinforced sections, the method returns silently. The section
			// is then neither stored nor given SIA data.
			if(container == null)
			{
				return;
			}

			// The caller's id is used here, and lastReinfSectionId is not read or passed. The
			// section's Id property is not set by this method.
			container.AddWithId(reinfSection, id);

			// Check if the section doesn't have attribute from previous ULS calculation.
			GALVENO.Services.MemberData.Concrete.SIA.IReinfSectionDataSIA dataSia = reinfSection.GetAttribute<Services.MemberData.Concrete.SIA.IReinfSectionDataSIA>();
			if (dataSia == null)
			{
				Services.MemberData.Concrete.SIA.ReinfSectionDataSIA memAtt = new Services.MemberData.Concrete.SIA.ReinfSectionDataSIA();
				reinfSection.AddAttribute(memAtt);
			}
		}

        /// <summary>
        /// Create SIA tapered reinfSection
        /// </summary>
        public GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection CreateTaperedReinfSection()
        {

            // Tapered sections use the same counter as plain reinforced sections, so both kinds
            // draw their Ids from one sequence.
            GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection reinfSection = base.CreatePersistentObj<GALVENO.Services.Concrete.ReinforcedSection.TaperedReinfSection, GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection>(ref lastReinfSectionId);
            reinfSection.Id = lastReinfSectionId;

            GALVENO.Services.MemberData.Concrete.SIA.ReinfSectionDataSIA memAtt = new GALVENO.Services.MemberData.Concrete.SIA.ReinfSectionDataSIA();
            reinfSection.AddAttribute(memAtt);

            return reinfSection;
        }

        /// <summary>
        /// Create a Section document setting. It is used to store a global information regarding the verification, e.g. font and it's size.
        /// </summary>
        public GALVENO.Concrete.SingleCheckProject.Protocol.ISectionDocumentSetting CreateSectionDocumentSettings()
        {

            // Document settings get an Id from their own counter, and no SIA data attribute is
            // attached to them.
            GALVENO.Concrete.SingleCheckProject.Protocol.ISectionDocumentSetting setting = base.CreatePersistentObj<Protocol.SectionDocumentSettingSIA, GALVENO.Concrete.SingleCheckProject.Protocol.ISectionDocumentSetting>(ref lastSectionDocumentSetting);
            setting.Id = lastSectionDocumentSetting;

            return setting;
        }
    }
}
