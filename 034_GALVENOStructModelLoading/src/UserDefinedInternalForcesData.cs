using GALVENO.DataModel;
using SyneLin.BriviDex;
using System.Collections.Generic;
using System.Reflection;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Input of internal forces defined by user attributed LC
	/// </summary>
	[Obfuscation(Feature = "renaming")]
	[BriviDexIgnoreClass]
	internal class UserDefinedInternalForcesData : PersistentBase, IUserDefinedInternalForcesData
	{
		private IList<IModelItem> geometryMembers = null;
		private IList<IModelItem> members = null;
		private IList<IUserDefinedInternalForcesDataItem> items = null;
		/// <summary>
		/// Replace is the default action for both constructors.
		/// </summary>
		private UserDefinedInternalForcesDataAction action = UserDefinedInternalForcesDataAction.Replace;
		private string description = string.Empty;

		public UserDefinedInternalForcesData()
		{
			geometryMembers = null;
			members = null;
			action = UserDefinedInternalForcesDataAction.Replace;
			description = string.Empty;
			items = null;
		}

		/// <summary>
		/// Both collections are copied, so later changes to the passed sequences do not affect this
		/// object; null sequences throw.
		/// </summary>
		public UserDefinedInternalForcesData(IEnumerable<IModelItem> geometryMembers, IEnumerable<IModelItem> members, UserDefinedInternalForcesDataAction action, string description)
		{
			this.members = new List<IModelItem>(members);
			this.geometryMembers = new List<IModelItem>(geometryMembers);
			this.action = action;
			this.description = description;
			// Items stay null until the first AddItem, so Items returns null for an empty set.
			this.items = null;
		}

		public UserDefinedInternalForcesDataAction Action
		{
			get
			{
				return action;
			}
			set
			{
				if (value != action)
				{
					action = value;
					Modify();
				}
			}
		}

		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				if (value != description)
				{
					description = value;
					Modify();
				}
			}
		}

		/// <summary>
		/// Returns collection of geometry members on which action are going to be performed.
		///
		/// E.g. if geometryMemberContainer is Column and action is Add: this means, that data item will
		/// create virtual beams on struct columns and add internal forces on them.
		///
		/// If members (next collection below) is null, than the same members are modified as geometry member.

		/// E.g. if geometryMemberContainer is Column and action is Add: this means, that data item appends data to
		/// virtual beams on struct columns.
		///
		/// If groupContainer is null - geometryMemberContainer+geometryMember properties are used to identify member.
		/// If groupContainer isn't null - groupContainer+group properties are used let see "groupKey"
		/// </summary>
		public IEnumerable<IModelItem> GeometryMembers
		{
			get
			{
				return geometryMembers;
			}
		}

		/// <summary>
		/// Returns collection of members on which action are going to be performed.
		///
		/// E.g. if geometryMemberContainer is Column and action is Add: this means, that data item will
		/// create virtual beams on struct columns and add internal forces on them.
		///
		/// If members (next collection below) is null, than the same members are modified as geometry member.

		/// E.g. if geometryMemberContainer is Column and action is Add: this means, that data item appends data to
		/// virtual beams on struct columns.
		///
		/// If groupContainer is null - geometryMemberContainer+geometryMember properties are used to identify member.
		/// If groupContainer isn't null - groupContainer+group properties are used let see "groupKey"
		/// </summary>
		public IEnumerable<IModelItem> Members
		{
			get
			{
				return members;
			}
		}

		/// <summary>
		/// Returns user defined data items collection.
		/// </summary>
		public IEnumerable<IUserDefinedInternalForcesDataItem> Items
		{
			get
			{
				return items;
			}
		}

		/// <summary>
		/// Append data of user defined forces data item to collection.
		/// </summary>
		/// <param name="item">New user defined forces data item.</param>
		/// <returns>Returns success of adding item.</returns>
		public bool AddItem(IUserDefinedInternalForcesDataItem item)
		{
			if (item == null)
			{
				return false;
			}

			// The first item creates the list and is always added.
			if (items == null)
			{
				items = new List<IUserDefinedInternalForcesDataItem>();
				items.Add(item);
				Modify();
				return true;
			}

			// The same item is never added twice; a duplicate returns false and leaves the state
			// unmodified.
			if (items.Contains(item))
			{
				return false;
			}

			items.Add(item);
			Modify();
			return true;
		}

		public bool RemoveItem(IUserDefinedInternalForcesDataItem item)
		{
			if (items == null)
			{
				return false;
			}

			// Modify is called before removal, even when the item is not present.
			Modify();
			return items.Remove(item);
		}
	}
}
