/*
 * Stores internal force values at one position on a member, one double per ItemName, with NaN
 * standing for "no value". The indexer creates the dictionary lazily, stores only non-NaN values,
 * removes an entry when NaN is assigned and calls Modify only on a real change. Clone replays the
 * stored values through the indexer into a new dictionary.
 */
using GALVENO.DataModel;
using SyneLin.BriviDex;
using System.Collections.Generic;
using System.Reflection;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// One Position item (Position, IsRelative, ItemName, Values).
	/// </summary>
	[Obfuscation(Feature = "renaming")]
	[BriviDexIgnoreClass]
	internal class UserDefinedInternalForcesDataOnePositionItem : Perst.Persistent, IUserDefinedInternalForcesDataOnePositionItem
	{
		private double position = 0;
		private bool relative = false;
		private bool onWholeElement = false;

		/// <summary>
		/// Stays null until the first non-NaN value is set, so Values can return null.
		/// </summary>
		private IDictionary<ItemName, double> itemValues = null;

		public UserDefinedInternalForcesDataOnePositionItem()
		{
			position = 0;
			relative = false;
			onWholeElement = false;
			itemValues = null;
		}

		/// <summary>
		/// The constructors differ only in which flags they take, and onWholeElement is false
		/// unless it is passed in.
		/// </summary>
		public UserDefinedInternalForcesDataOnePositionItem(double position, bool relative)
		{
			this.position = position;
			this.relative = relative;
			this.onWholeElement = false;
			itemValues = null;
		}

		public UserDefinedInternalForcesDataOnePositionItem(double position, bool relative, bool onWholeElement)
		{
			this.position = position;
			this.relative = relative;
			this.onWholeElement = onWholeElement;
			itemValues = null;
		}

		public double this[ItemName item]
		{
			get
			{
				if (itemValues == null)
				{
					// A missing value is reported as NaN, not zero, so a stored 0 can still be
					// told apart from having no entry.
					return double.NaN;
				}

				if (itemValues.TryGetValue(item, out double val))
				{
					return val;
				}
				return double.NaN;
			}
			set
			{
				if (itemValues == null)
				{
					if (double.IsNaN(value))
					{
						return;
					}

					itemValues = new Dictionary<ItemName, double>();
				}

				if (itemValues.ContainsKey(item))
				{
					if (double.IsNaN(value))
					{
						itemValues.Remove(item);
						Modify();
						return;
					}

					// A change that IsEqual judges to be within 0.01 of the stored value is
					// ignored, whereas Position uses an exact comparison.
					if (!itemValues[item].IsEqual(value, 0.01))
					{
						itemValues[item] = value;
						Modify();
						return;
					}
				}
				else
				{
					if (!double.IsNaN(value))
					{
						itemValues.Add(item, value);
						Modify();
					}
				}
			}
		}

		public double Position
		{
			get
			{
				return position;
			}
			set
			{
				if (value != this.position)
				{
					this.position = value;
					Modify();
				}
			}
		}

		public bool Relative
		{
			get
			{
				return relative;
			}
			set
			{
				if (value != this.relative)
				{
					this.relative = value;
					Modify();
				}
			}
		}

		public bool OnWholeElement
		{
			get
			{
				return onWholeElement;
			}
			set
			{
				if (value != this.onWholeElement)
				{
					this.onWholeElement = value;
					Modify();
				}
			}
		}

		public IEnumerable<KeyValuePair<ItemName, double>> Values
		{
			get
			{
				return itemValues;
			}
		}

		#region ICloneable

		public override object Clone()
		{
			object cloned = base.Clone();
			UserDefinedInternalForcesDataOnePositionItem clonedOne = cloned as UserDefinedInternalForcesDataOnePositionItem;
			// Clearing the field makes the clone build its own dictionary, and because NaN is
			// never stored, every replayed value is kept.
			clonedOne.itemValues = null;

			if (Values != null)
			{
				foreach (var val in Values)
				{
					clonedOne[val.Key] = val.Value;
				}
			}

			return cloned;
		}
		#endregion
	}
}
