/*
 * Holds a named, numbered group of single rebars that belongs to a reinforced design member. Each
 * rebar is kept twice: as an object in rebars and as an ItemInContainerId in rebarIdentifierList.
 * Every read of Rebars wraps both lists, together with the parent element, in a new
 * LazyLoadedStorageList, and the add and remove methods update both lists so they stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.BasicTypes;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	public abstract class RebarBaseGroup : PersistentBase, IRebarBaseGroup
	{
		public bool IsActive { get; set; } = true;
    /// <summary>
    /// A parent that is not an ElementBase is stored as null, so Parent then also reads back null.
    /// </summary>
    protected RebarBaseGroup(IReinforcedDesignMember parent)
		{
			this.modelParent = parent as ElementBase;
			this.rebars = new List<IRebarSingle>();
			this.rebarIdentifierList = new List<ItemInContainerId>();
		}

		internal IReinforcedDesignMember Parent
		{
			get { return this.modelParent as IReinforcedDesignMember; }
			set { this.modelParent = value as ElementBase; }
		}

		public IList<IRebarSingle> Rebars
		{
			get { return new LazyLoadedStorageList<IRebarSingle>(this.modelParent, this.rebarIdentifierList, this.rebars); }
			set
			{
				this.rebars = value;
				this.rebarIdentifierList = LazyLoadedStorageList<IRebarSingle>.ToIdentifierList(value);
			}
		}

		public int Id
		{
			get { return this.id; }
			set { this.id = value; }
		}

		public int DesignMemberId
		{
			get { return this.designMemberId; }
			set { this.designMemberId = value; }
		}

		public string Name { get; set; }

		public bool Imported { get; set; }

		public IRebarSingle GetRebarSingle(int id)
		{
			var rebar = this.Rebars.FirstOrDefault(it => it.Id == id);
			return rebar;
		}

		/// <summary>
		/// Rebars are matched by Id. An existing Id is replaced only when overwrite is true, and
		/// the result reports whether that happened. A new Id is appended to both lists and returns
		/// true.
		/// </summary>
		public bool AddRebarSingle(IRebarSingle rebar, bool overwrite)
		{
			IList<IRebarSingle> rebars1 = this.Rebars;
			IRebarSingle rebar1 = rebars1.FirstOrDefault(it => it.Id == rebar.Id);
			if (rebar1 != null)
			{
				if (overwrite)
				{
					rebars[rebars1.IndexOf(rebar1)] = rebar;
				}
				return overwrite;
			}
			this.rebars.Add(rebar);
			this.rebarIdentifierList.Add(new ItemInContainerId(rebar));
			return true;
		}

		public void RemoveRebarSingle(int id)
		{
			var bar = this.Rebars.FirstOrDefault(it => it.Id == id);
			if (bar != null)
			{
				this.rebarIdentifierList.Remove(this.rebarIdentifierList.Find(it => it.Id == bar.Id));
				this.rebars.Remove(bar);
			}
		}

		private IList<IRebarSingle> rebars;
		private List<ItemInContainerId> rebarIdentifierList;
		private int id;
		private int designMemberId;

		[NonSerialized]
		private ElementBase modelParent;

		public override object Clone()
		{
			return base.Clone();
		}
	}
}
