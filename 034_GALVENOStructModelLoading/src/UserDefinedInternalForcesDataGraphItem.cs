/*
 * Holds at most one graph input per ItemName (a constant, linear or parabolic shape over a
 * position range) and keeps the PersistentBase change tracking in step. The indexer is the only
 * write path: it creates the dictionary lazily, treats null as removal and calls Modify only on a
 * real change. GetGraphType and Clone both go through it.
 */
using GALVENO.DataModel;
using SyneLin.BriviDex;
using System.Collections.Generic;
using System.Reflection;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Graph representation of input.
	/// </summary>
	[Obfuscation(Feature = "renaming")]
	[BriviDexIgnoreClass]
	internal class UserDefinedInternalForcesDataGraphItem : UserDefinedInternalForcesDataItem, IUserDefinedInternalForcesDataGraphItem
	{
		/// <summary>
		/// Stays null until the first non-null value is set, and may be empty but not null after
		/// removals.
		/// </summary>
		private IDictionary<ItemName, IUserDefinedInternalForcesDataOneGraphItem> itemValues = null;

		public UserDefinedInternalForcesDataGraphItem()
		{
			itemValues = null;
		}

		/// <summary>
		/// Access to input value by its name.
		/// </summary>
		/// <param name="item">Item name</param>
		/// <returns>Input data.</returns>
		public IUserDefinedInternalForcesDataOneGraphItem this[ItemName item]
		{
			get
			{
				if (itemValues == null)
				{
					return null;
				}

				if (itemValues.TryGetValue(item, out IUserDefinedInternalForcesDataOneGraphItem val))
				{
					return val;
				}
				return null;
			}
			set
			{
				if (itemValues == null)
				{
					if (value == null)
					{
						return;
					}

					itemValues = new Dictionary<ItemName, IUserDefinedInternalForcesDataOneGraphItem>();
				}

				if (itemValues.ContainsKey(item))
				{
					if (value == null)
					{
						itemValues.Remove(item);
						Modify();
						return;
					}

					// This is a reference comparison, so assigning the same instance again leaves
					// the entry alone and does not call Modify.
					if (itemValues[item] != value)
					{
						itemValues[item] = value;
						Modify();
						return;
					}
				}
				else
				{
					if (value != null)
					{
						itemValues.Add(item, value);
						Modify();
					}
				}
			}
		}

		/// <summary>
		/// Gets collection of all values.
		/// </summary>
		public IEnumerable<KeyValuePair<ItemName, IUserDefinedInternalForcesDataOneGraphItem>> Values
		{
			get
			{
				// Returns null until a value has ever been set, so callers have to handle null as
				// well as an empty collection.
				return itemValues;
			}
		}

		/// <summary>
		/// Gets graph type of value input or none if no value.
		/// </summary>
		/// <param name="item">Tyype of internal forces.</param>
		/// <returns>Type of graph</returns>
		public UserDefinedInternalForcesGraphType GetGraphType(ItemName item)
		{
			IUserDefinedInternalForcesDataOneGraphItem val = this[item];

			if (val == null)
			{
				return UserDefinedInternalForcesGraphType.None;
			}

			return val.GraphType;
		}

		public override object Clone()
		{
			object cloned = base.Clone();
			UserDefinedInternalForcesDataGraphItem clonedGraph = cloned as UserDefinedInternalForcesDataGraphItem;
			// Drops whatever dictionary reference base.Clone left, so the clone builds its own
			// dictionary through the indexer, holding a cloned copy of each graph item.
			clonedGraph.itemValues = null;

			if (this.Values != null)
			{
				foreach (var val in this.Values)
				{
					clonedGraph[val.Key] = (val.Value as System.ICloneable).Clone() as IUserDefinedInternalForcesDataOneGraphItem;
				}
			}

			return cloned;
		}
	}
}
