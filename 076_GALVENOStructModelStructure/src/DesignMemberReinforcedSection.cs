/*
 * Ties a reinforced design member to one 1D element and one reinforced-section model item, each
 * kept as a lazily loaded reference next to its container identifier. Both properties read and
 * write through LazyLoadedStorageItem with the parent cast to ReinforcedDesignMember, so a parent
 * of any other type is passed on as null.
 */
using System;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using Perst;

namespace GALVENO.StructModel.Structure
{
	public class DesignMemberReinforcedSection : IDesignMemberReinforcedSection
	{
		private IElement1D element;

		private ItemInContainerId elementIdentifier;

		private IModelItem reinforcedSection;

		private ItemInContainerId reinforcedSectionIdentifier;

		/// <summary>
		/// Not serialized, so its value comes only from the constructor or the Parent setter.
		/// </summary>
		[NonSerialized]
		private IReinforcedDesignMember parent;

		public DesignMemberReinforcedSection(IReinforcedDesignMember parent)
		{
			this.parent = parent;
		}

		public IModelItem ReinforcedSection
		{
			get
			{
				return LazyLoadedStorageItem<IModelItem>.GetValue(parent as ReinforcedDesignMember, reinforcedSectionIdentifier, ref reinforcedSection);
			}
			set
			{
				LazyLoadedStorageItem<IModelItem>.SetValue(parent as ReinforcedDesignMember, ref reinforcedSectionIdentifier, ref reinforcedSection, value);
			}
		}

		public IElement1D Element
		{
			get
			{
				return LazyLoadedStorageItem<IElement1D>.GetValue(parent as ReinforcedDesignMember, elementIdentifier, ref element);
			}
			set
			{
				LazyLoadedStorageItem<IElement1D>.SetValue(parent as ReinforcedDesignMember, ref elementIdentifier, ref element, value);
			}
		}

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
	}
}
