/*
 * Wraps a list of stirrup patterns as a persistent collection with index access, insertion, bulk
 * appends and removal. Only removal calls Modify; adds, inserts, index sets and Clear do not. A
 * property-changed weak event received from another object is passed on as a notification of all
 * changes.
 */
using GALVENO.DataModel;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GALVENO.StructModel.Structure
{
	public class RebarStirrupPatternCollection : PersistentBase, IRebarStirrupPatternCollection
	{
		private IList<IRebarStirrupPattern> data;

		[XmlIgnore]
		public int Count
		{
			get
			{
				// A null list counts as empty and reports 0.
				if (data == null)
				{
					return 0;
				}
				return data.Count;
			}
		}

		[XmlIgnore]
		public IEnumerable<IRebarStirrupPattern> Data => data;

		public IRebarStirrupPattern this[int index]
		{
			get
			{
				return data[index];
			}
			set
			{
				data[index] = value;
			}
		}

		public RebarStirrupPatternCollection()
		{
			data = new List<IRebarStirrupPattern>();
		}

		public void Add(IRebarStirrupPattern item)
		{
			data.Add(item);
		}

		public void Add(IRebarStirrupPatternCollection items)
		{
			// The other collection's pattern objects are appended by reference, so both
			// collections then hold the same instances.
			data.AddRange(items.Data);
		}

		public void AddRange(IEnumerable<IRebarStirrupPattern> items)
		{
			data.AddRange(items);
		}

		public void Clear()
		{
			data.Clear();
		}

		public void Insert(int index, IRebarStirrupPattern item)
		{
			data.Insert(index, item);
		}

		public int Remove(IRebarStirrupPattern item)
		{
			// IndexOf gives -1 for an absent item, and RemoveAt then throws ArgumentException, so
			// Remove never returns -1.
			int index = data.IndexOf(item);
			RemoveAt(index);
			return index;
		}

		public void RemoveAt(int index)
		{
			if (data != null)
			{
				if (index == -1)
				{
					throw new ArgumentException("Item is not included in collection");
				}
				data.RemoveAt(index);
				Modify();
			}
		}

		private void OnGeometryChanged(object sender)
		{
			NotifyAllChanges();
		}

		protected override bool ReceiveWeakEventTo(Type managerType, object sender, EventArgs e)
		{
			// The base handler runs first, and only events from PropertyChangedEventManager are
			// claimed as handled; every other manager type returns false.
			base.ReceiveWeakEventTo(managerType, sender, e);
			if (managerType == typeof(PropertyChangedEventManager))
			{
				OnGeometryChanged(sender);
				return true;
			}
			return false;
		}
	}
}
