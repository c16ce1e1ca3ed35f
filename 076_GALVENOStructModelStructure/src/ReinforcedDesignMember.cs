/*
 * Ties a design member, resolved lazily from storage through an identifier, to its reinforced
 * sections and to two maps of rebar groups and stirrup groups keyed by int id. The lists and maps
 * are created on first need, so a null field stands for empty. Property getters hand out new
 * dictionary copies, so callers change the maps only through the Add and Remove methods. OnLoad
 * points sections and groups back at this member after loading. UpdateVersion moves content from
 * the obsolete single-group map and section list into the current fields for data older than
 * version 28.
 */
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace GALVENO.StructModel.Structure
{
	public class ReinforcedDesignMember : ElementBase, IReinforcedDesignMember, IModelItem, IComparable, ICopyable
	{
		private IDesignMember designMember;

		/// <summary>
		/// The storage identifier from which DesignMember resolves the member and caches it in
		/// designMember.
		/// </summary>
		private ItemInContainerId designMemberIdentifier;

		/// <summary>
		/// Read only by UpdateVersion, which moves its sections into reinforcedSectionList and then
		/// sets this field to null.
		/// </summary>
		[Obsolete]
		private IList<IDesignMemberReinforcedSection> reinforcedSections;

		/// <summary>
		/// Read by OnLoad and UpdateVersion; UpdateVersion merges it into rebarGroupList and then
		/// sets it to null.
		/// </summary>
		[Obsolete]
		private IDictionary<int, IRebarSingleGroup> rebarSingleGroupList;

		private IList<IDesignMemberReinforcedSectionBase> reinforcedSectionList;

		private IDictionary<int, IRebarBaseGroup> rebarGroupList;

		private IDictionary<int, IRebarStirrupGroup> rebarStirrupGroupList;

		public IReadOnlyDictionary<int, IRebarBaseGroup> RebarSingleGroupList
		{
			get
			{
				if (rebarGroupList == null)
				{
					rebarGroupList = new Dictionary<int, IRebarBaseGroup>();
				}
				// Builds a new dictionary on each call, so edits to it do not reach the member;
				// the group objects themselves are shared.
				return rebarGroupList.ToDictionary((KeyValuePair<int, IRebarBaseGroup> it) => it.Key, (KeyValuePair<int, IRebarBaseGroup> it) => it.Value);
			}
		}

		public IRebarBaseGroup GetRebarSingleGroup(int id)
		{
			if (rebarGroupList == null || !rebarGroupList.ContainsKey(id))
			{
				return null;
			}
			return rebarGroupList[id];
		}

		public void RemoveRebarSingleGroup(int id)
		{
			if (rebarGroupList == null)
			{
				return;
			}
			// The id is tried first as a key. Failing that, the first entry whose group Id equals
			// id is removed, since a key and its group's own Id may differ. Breaking right after
			// Remove stops the enumeration of a dictionary that has just been modified.
			if (rebarGroupList.ContainsKey(id))
			{
				rebarGroupList.Remove(id);
				return;
			}
			foreach (KeyValuePair<int, IRebarBaseGroup> rebarSingleGroup in rebarGroupList)
			{
				if (rebarSingleGroup.Value.Id == id)
				{
					rebarGroupList.Remove(rebarSingleGroup.Key);
					break;
				}
			}
		}

		/// <summary>
		/// Returns false only when id is already present and overwrite is false; for example,
		/// adding id 3 twice without overwrite keeps the first group.
		/// </summary>
		public bool AddRebarSingleGroup(int id, IRebarBaseGroup rebar, bool overwrite)
		{
			if (rebarGroupList == null)
			{
				rebarGroupList = new Dictionary<int, IRebarBaseGroup>();
			}
			if (rebarGroupList.ContainsKey(id))
			{
				if (overwrite)
				{
					rebarGroupList[id] = rebar;
					return true;
				}
				return false;
			}
			rebarGroupList.Add(id, rebar);
			return true;
		}

		public IReadOnlyDictionary<int, IRebarStirrupGroup> RebarStirrupGroupList
		{
			get
			{
				if (rebarStirrupGroupList == null)
				{
					rebarStirrupGroupList = new Dictionary<int, IRebarStirrupGroup>();
				}
				return rebarStirrupGroupList.ToDictionary((KeyValuePair<int, IRebarStirrupGroup> it) => it.Key, (KeyValuePair<int, IRebarStirrupGroup> it) => it.Value);
			}
		}

		public IRebarStirrupGroup GetRebarStirrupGroup(int id)
		{
			if (rebarStirrupGroupList != null && rebarStirrupGroupList.ContainsKey(id))
			{
				return rebarStirrupGroupList[id];
			}
			return null;
		}

		public bool AddRebarStirrupGroup(int id, IRebarStirrupGroup stirrup, bool overwrite)
		{
			if (rebarStirrupGroupList != null && rebarStirrupGroupList.ContainsKey(id))
			{
				if (overwrite)
				{
					rebarStirrupGroupList[id] = stirrup;
					return true;
				}
				return false;
			}
			if (rebarStirrupGroupList == null)
			{
				rebarStirrupGroupList = new Dictionary<int, IRebarStirrupGroup>();
			}
			rebarStirrupGroupList.Add(id, stirrup);
			return true;
		}

		/// <summary>
		/// Unlike RemoveRebarSingleGroup, this removes by key only and does not fall back to a
		/// search by group Id.
		/// </summary>
		public void RemoveRebarStirrupGroup(int id)
		{
			if (rebarStirrupGroupList != null && rebarStirrupGroupList.ContainsKey(id))
			{
				rebarStirrupGroupList.Remove(id);
			}
		}

		public IDesignMember DesignMember
		{
			get
			{
				return LazyLoadedStorageItem<IDesignMember>.GetValue(this, designMemberIdentifier, ref designMember);
			}
			set
			{
				LazyLoadedStorageItem<IDesignMember>.SetValue(this, ref designMemberIdentifier, ref designMember, value);
			}
		}

		public IReadOnlyList<IDesignMemberReinforcedSectionBase> ReinforcedSections
		{
			get
			{
				if (reinforcedSectionList == null)
				{
					reinforcedSectionList = new List<IDesignMemberReinforcedSectionBase>();
				}
				// The list itself is returned through a cast rather than copied, so later
				// additions show through to callers.
				return reinforcedSectionList as IReadOnlyList<IDesignMemberReinforcedSectionBase>;
			}
		}

		public IDesignMemberReinforcedSectionBase GetReinforcedSection(IElement1D element)
		{
			if (reinforcedSectionList == null)
			{
				return null;
			}
			// Only entries implementing IDesignMemberReinforcedSection are compared, by the Id of
			// their element; the first match wins.
			return reinforcedSectionList.FirstOrDefault(delegate(IDesignMemberReinforcedSectionBase section)
			{
				if (!(section is IDesignMemberReinforcedSection designMemberReinforcedSection))
				{
					return false;
				}
				return ((IModelItem)designMemberReinforcedSection.Element).Id == ((IModelItem)element).Id;
			});
		}

		public IDesignMemberReinforcedSectionBase GetReinforcedSectionOnSpan(int spanIndex)
		{
			if (reinforcedSectionList == null)
			{
				return null;
			}
			return reinforcedSectionList.FirstOrDefault(delegate(IDesignMemberReinforcedSectionBase section)
			{
				IDesignMemberReinforcedSectionOnSpan designMemberReinforcedSectionOnSpan = section as IDesignMemberReinforcedSectionOnSpan;
				return designMemberReinforcedSectionOnSpan != null && designMemberReinforcedSectionOnSpan.SpanIndex == spanIndex;
			});
		}

		public IDesignMemberReinforcedSectionBase AddReinforcedSection(IElement1D element, IModelItem reinforcedSection, int? spanIndex)
		{
			IList<IDesignMemberReinforcedSectionBase> list = reinforcedSectionList;
			if (list == null)
			{
				list = (reinforcedSectionList = new List<IDesignMemberReinforcedSectionBase>());
			}
			IDesignMemberReinforcedSectionBase designMemberReinforcedSectionBase = null;
			// A span index selects the on-span kind, which ignores element; without one, the
			// section is tied to element. Duplicates are not checked, so the lookup methods return
			// the first of any equal entries.
			if (spanIndex.HasValue)
			{
				designMemberReinforcedSectionBase = new GALVENO.StructModel.Structure.Reinforcement3D.DesignMemberReinforcedSectionOnSpan(this)
				{
					ReinforcedSection = reinforcedSection,
					SpanIndex = spanIndex.Value
				};
			}
			else
			{
				designMemberReinforcedSectionBase = new DesignMemberReinforcedSection(this)
				{
					Element = element,
					ReinforcedSection = reinforcedSection
				};
			}
			list.Add(designMemberReinforcedSectionBase);
			Modify();
			return designMemberReinforcedSectionBase;
		}

		public void RemoveReinforcedSection(IDesignMemberReinforcedSectionBase reinforcedSection)
		{
			if (reinforcedSectionList != null && reinforcedSection != null)
			{
				reinforcedSectionList.Remove(reinforcedSection);
				Modify();
			}
		}

		public override void OnLoad()
		{
			base.OnLoad();
			// Parent links are set after loading on every section and on every RebarBaseGroup in
			// both maps; groups of other types are left unchanged.
			if (reinforcedSectionList != null)
			{
				for (int i = 0; i < reinforcedSectionList.Count; i++)
				{
					reinforcedSectionList[i].Parent = this;
				}
			}
			if (rebarSingleGroupList != null)
			{
				foreach (KeyValuePair<int, IRebarSingleGroup> rebarSingleGroup in rebarSingleGroupList)
				{
					RebarBaseGroup rebarBaseGroup = rebarSingleGroup.Value as RebarBaseGroup;
					if (rebarBaseGroup != null)
					{
						rebarBaseGroup.Parent = this;
					}
				}
			}
			if (rebarGroupList != null)
			{
				foreach (KeyValuePair<int, IRebarBaseGroup> rebarGroup in rebarGroupList)
				{
					RebarBaseGroup rebarBaseGroup2 = rebarGroup.Value as RebarBaseGroup;
					if (rebarBaseGroup2 != null)
					{
						rebarBaseGroup2.Parent = this;
					}
				}
			}
		}

		public override object Clone()
		{
			// Each non-empty map on the copy is replaced with a new dictionary of groups cloned
			// one by one under the same keys. A null or empty map keeps whatever base.Clone
			// produced.
			ReinforcedDesignMember obj = base.Clone() as ReinforcedDesignMember;
			if (rebarGroupList != null && rebarGroupList.Count > 0)
			{
				Dictionary<int, IRebarBaseGroup> dictionary = (from item in rebarGroupList
					select new KeyValuePair<int, IRebarBaseGroup>(item.Key, item.Value.Clone() as IRebarBaseGroup)).ToDictionary((KeyValuePair<int, IRebarBaseGroup> x) => x.Key, (KeyValuePair<int, IRebarBaseGroup> x) => x.Value);
				obj.rebarGroupList = new Dictionary<int, IRebarBaseGroup>(dictionary);
			}
			if (rebarStirrupGroupList != null && rebarStirrupGroupList.Count > 0)
			{
				Dictionary<int, IRebarStirrupGroup> dictionary2 = (from item in rebarStirrupGroupList
					select new KeyValuePair<int, IRebarStirrupGroup>(item.Key, item.Value.Clone() as IRebarStirrupGroup)).ToDictionary((KeyValuePair<int, IRebarStirrupGroup> x) => x.Key, (KeyValuePair<int, IRebarStirrupGroup> x) => x.Value);
				obj.rebarStirrupGroupList = new Dictionary<int, IRebarStirrupGroup>(dictionary2);
			}
			return obj;
		}

		public void UpdateVersion(int previousVersion, int targetVersion)
		{
			// Migration runs only for data stored before version 28.
			if (previousVersion < 28)
			{
				if (rebarGroupList == null)
				{
					rebarGroupList = new Dictionary<int, IRebarBaseGroup>();
				}
				if (rebarSingleGroupList != null)
				{
					foreach (KeyValuePair<int, IRebarSingleGroup> rebarSingleGroup in rebarSingleGroupList)
					{
						// Dictionary.Add throws if a key from the old map is already present in
						// rebarGroupList.
						rebarGroupList.Add(rebarSingleGroup.Key, rebarSingleGroup.Value);
					}
					// Clearing the old map after the move means a second call finds nothing left
					// to copy.
					rebarSingleGroupList = null;
				}
				if (reinforcedSectionList == null)
				{
					reinforcedSectionList = new List<IDesignMemberReinforcedSectionBase>();
				}
				if (reinforcedSections != null)
				{
					foreach (IDesignMemberReinforcedSection reinforcedSection in reinforcedSections)
					{
						reinforcedSectionList.Add(reinforcedSection);
					}
					reinforcedSections = null;
				}
			}
		}
	}
}
