/*
 * Holds one span's link between a reinforced design member and a reinforced section item: the span
 * index, a 1D member id, and the section itself. The parent is set in the constructor. The section
 * is stored both as an identifier and as a cached instance. `ReinforcedSection` resolves it
 * through the parent element's storage, so `Parent` must be set, and be an `ElementBase`, before
 * that property is used.
 */
using System;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;
using SyneLin.OpenModel.Geometry3D;

namespace GALVENO.StructModel.Structure.Reinforcement3D
{
    using GALVENO.Geometry3D;
    using System;

    public class DesignMemberReinforcedSectionOnSpan : IDesignMemberReinforcedSectionOnSpan
    {
        public DesignMemberReinforcedSectionOnSpan(IReinforcedDesignMember parent)
        {
            Parent = parent;
        }

        private int spanIndex;
        private int member1DId;
        private IModelItem reinforcedSection;
        private ItemInContainerId reinforcedSectionIdentifier;

        /// <summary>
        /// Excluded from serialization, so after deserializing it stays null until `Parent` is
        /// assigned again.
        /// </summary>
        [NonSerialized]
        private IReinforcedDesignMember parent;

        public IModelItem ReinforcedSection
        {
            get
            {
                // The explicit cast throws `InvalidCastException` if `parent` is not an
                // `ElementBase`. The cached `reinforcedSection` field is passed by reference so
                // the lookup can fill it.
                return LazyLoadedStorageItem<IModelItem>.GetValue((ElementBase)this.parent, reinforcedSectionIdentifier, ref reinforcedSection);
            }
            set
            {
                LazyLoadedStorageItem<IModelItem>.SetValue((ElementBase)this.parent, ref reinforcedSectionIdentifier, ref reinforcedSection, value);
            }
        }

        /// <summary>
        /// Reference to the parent item.
        /// </summary>
        public IReinforcedDesignMember Parent
        {
            get
            {
                return parent;
            }

            set
            {
                parent = value;
            }
        }

        public int SpanIndex
        {
            get
            {
                return spanIndex;
            }

            set
            {
                spanIndex = value;
            }
        }

        public int Member1DId
        {
            get
            {
                return member1DId;
            }

            set
            {
                member1DId = value;
            }
        }
    }
}
