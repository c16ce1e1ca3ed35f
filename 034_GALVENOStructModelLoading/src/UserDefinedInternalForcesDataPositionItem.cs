using GALVENO.DataModel;
using SyneLin.BriviDex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Point input as a list of position items, each holding values for several forces.
	/// </summary>
	[Obfuscation(Feature = "renaming")]
	[BriviDexIgnoreClass]
	internal class UserDefinedInternalForcesDataPositionItem : UserDefinedInternalForcesDataItem, IUserDefinedInternalForcesDataPositionItem
	{
		private IList<IUserDefinedInternalForcesDataOnePositionItem> itemValues = null;

		public UserDefinedInternalForcesDataPositionItem()
		{
			itemValues = null;
		}

		/// <summary>
		/// Returns internal forces vallues in IList. Values filter by ItemName
		/// IEnumerable tuple(double position, bool isRelative, bool onWholeElement, double value)
		/// </summary>
		public IEnumerable<Tuple<double, bool, bool, double>> this[ItemName item]
		{
			get
			{
				if (itemValues == null)
				{
					return null;
				}

				// Positions without a value for the requested force are dropped and the rest are
				// sorted by position.
				var tupleList = from v in itemValues select new Tuple<double, bool, bool, double>(v.Position, v.Relative, v.OnWholeElement, v[item]);
				IOrderedEnumerable<Tuple<double, bool, bool, double>> ieTupleOrder = tupleList?.Where(v => !double.IsNaN(v.Item4)).OrderBy(v => v.Item1);

				if (ieTupleOrder != null)
				{
					// If any position is marked as on the whole element, all values are summed and
					// returned as one constant over the relative range 0 to 1; values 2 and 3 give
					// 5 at both ends.
					if (ieTupleOrder.ToList().Any(c => c.Item3))
					{
						double wholeElementVal = 0;

						for (int i = 0; i < ieTupleOrder.ToList().Count; i++)
						{
							//sum for all positions - hard to say if is forces or moments, value in first tuple
							wholeElementVal += ieTupleOrder.ElementAt(i).Item4;
						}
						return new List<Tuple<double, bool, bool, double>>() { new Tuple<double, bool, bool, double>(0, true, true, wholeElementVal), new Tuple<double, bool, bool, double>(1, true, true, wholeElementVal) };
					}
				}

				return ieTupleOrder;
			}
		}

		public IEnumerable<IUserDefinedInternalForcesDataOnePositionItem> Values
		{
			get
			{
				return itemValues;
			}
		}

		/// <summary>
		/// Adds new value.
		/// </summary>
		/// <param name="value">New value.</param>
		/// <returns>Returns success of operation.</returns>
		public bool AddValue(IUserDefinedInternalForcesDataOnePositionItem value)
		{
			if (itemValues == null)
			{
				itemValues = new List<IUserDefinedInternalForcesDataOnePositionItem>();
			}

			// Null values are added as well, and the method always returns true.
			itemValues.Add(value);
			Modify();

			return true;
		}

		/// <summary>
		/// Clear all
		/// </summary>
		public void Clear()
		{
			itemValues?.Clear();
			Modify();
		}

		/// <summary>
		/// Removes one value.
		/// </summary>
		/// <param name="value">Removed value.</param>
		/// <returns>Returns success of operation.</returns>
		public bool RemoveValue(IUserDefinedInternalForcesDataOnePositionItem value)
		{
			if (value == null || itemValues == null)
			{
				return false;
			}

			Modify();
			return itemValues.Remove(value);
		}

		public override object Clone()
		{
			object cloned = base.Clone();
			UserDefinedInternalForcesDataPositionItem clonedPosition = cloned as UserDefinedInternalForcesDataPositionItem;
			// The base clone shares the list, so a new list of cloned positions is built; the
			// clone has an empty list even when the source has none.
			clonedPosition.itemValues = null;
			clonedPosition.itemValues = new List<IUserDefinedInternalForcesDataOnePositionItem>();

			if (this.Values != null)
			{
				foreach (var val in this.Values)
				{
					clonedPosition.itemValues.Add(((val as System.ICloneable).Clone() as IUserDefinedInternalForcesDataOnePositionItem));
				}
			}

			return cloned;
		}
	}
}
