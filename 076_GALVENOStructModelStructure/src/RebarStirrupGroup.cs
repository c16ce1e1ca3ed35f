using System.Collections.Generic;

using GALVENO.DataModel;
using SyneLin.OpenModel.Connection;
using System.Xml.Serialization;
using GALVENO.StructModel.Structure.Reinforcement3D;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Stirrup rebar group
    /// </summary>
    public class RebarStirrupGroup : PersistentBase, IRebarStirrupGroup
	{
		/// <summary>
		/// Identifier of Stirrups of the group
		/// </summary>
		private IRebarStirrups stirrups;

		/// <summary>
		/// ItemInContainerId for Stirrups (for LazyLoading) of the group
		/// </summary>
		private ItemInContainerId stirrupsIdentifier;

        /// <summary>
        /// Reinforced section
        /// </summary>
        private IDesignMemberReinforcedSectionBase reinforcedSection = null;

        /// <summary>
        /// Null means the group covers the whole member.
        /// </summary>
        private IList<IRebarPatternBase> existingPartsPattern = null; // if is null whole member 

        /// <summary>
        /// Id
        /// </summary>
        private int id = 0;

        /// <summary>
        /// DesignMemberId
        /// </summary>
        private int designMemberId = 0;

        private string distances;

        public bool IsActive { get; set; } = true;

        /// <summary>
        /// Ctor
        /// </summary>
        public RebarStirrupGroup(IRebarStirrups stirrups, IDesignMemberReinforcedSectionBase reinforcedSection)
        {
            this.reinforcedSection = reinforcedSection;
            RebarStirrups = stirrups;
            existingPartsPattern = null;

            origin = SingleGroupOrigin.Empty();
        }

		/// <summary>
		/// Rebar group part in Design member (column = whole member)
		/// </summary>
		public IRebarStirrups RebarStirrups
        {
            get
            {
                // The stirrups are loaded on demand through the parent ReinforcedDesignMember, so
                // the reinforced section and its Parent have to be set before this is used. The
                // constructor assigns the section before it assigns the stirrups for this reason.
                return LazyLoadedStorageItem<IRebarStirrups>.GetValue(this.reinforcedSection.Parent as ReinforcedDesignMember, stirrupsIdentifier, ref stirrups);
            }
            set
            {
                LazyLoadedStorageItem<IRebarStirrups>.SetValue(this.reinforcedSection.Parent as ReinforcedDesignMember, ref stirrupsIdentifier, ref stirrups, value);
            }
        }

        /// <summary>
        /// Reinforced section
        /// </summary>
        public IDesignMemberReinforcedSectionBase ReinforcedSection
        {
            get { return reinforcedSection; }
        }

        public IList<IRebarPatternBase> ExistingPartsPattern
        {
            set { existingPartsPattern = value; }
            get { return existingPartsPattern; }
        }

        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Id
        /// </summary>
        public int DesignMemberId
        {
            get { return designMemberId; }
            set { designMemberId = value; }
        }

        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        public string Distances 
        { 
            get
            {
                return distances; 
            }
            set
            {
                distances = value; 
            }
        }


        /// <summary>
        /// A group whose section has no underlying ReinforcedSection is treated as imported.
        /// Reading this throws if reinforcedSection is null.
        /// </summary>
        public bool Imported => this. reinforcedSection.ReinforcedSection == null;
        #region CloneMethods

        /// <summary>
        /// Override func
        /// </summary>
        /// <returns>Clone of this object</returns>
        public override object Clone()
        {
            var sgClone = base.Clone() as RebarStirrupGroup;

            // The clone gets new stirrups of the same tapered or plain kind, so it does not share
            // the lazily stored instance. Their properties are still copied by reference.
            IRebarStirrups iRebar = this.RebarStirrups is RebarTaperedStirrups ? new RebarTaperedStirrups() : new RebarStirrups();
            GALVENO.StructModel.Structure.RebarStirrups.DeepClonePropertiesByReference(this.RebarStirrups, iRebar);
            sgClone.RebarStirrups = iRebar;
            return sgClone;
        }
        private SingleGroupOrigin origin;
        /// <summary>
        /// Rebar origine info
        /// </summary>
        public SingleGroupOrigin Origin { get => origin; set => origin = value; }

        #endregion



    }
}
