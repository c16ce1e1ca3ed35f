/*
 * Gives every model item a non-null parent and routes equality and hashing through one static,
 * replaceable comparer. By default, two items are equal when their parents are equal, whatever
 * their item types.
 */
namespace PrideZa.BIM.Common
{
	using System;
	using System.Collections.Generic;

	public abstract class Item
	{
		protected Item(object parent)
		{
			this.Parent = parent ?? throw new ArgumentNullException(nameof(parent));
		}

		/// <summary>
		/// Because this is static, replacing it changes equality for every item at once, including
		/// items already held in hash-based collections.
		/// </summary>
		public static IEqualityComparer<Item> CustomComparer { get; set; } = new ItemEqualityComparer();

		public object Parent { get; set; }

		public override bool Equals(object obj)
		{
			// Setting the comparer to null falls back to reference equality.
			if (CustomComparer is null)
			{
				return base.Equals(obj);
			}

			return obj is Item item && CustomComparer.Equals(this, item);
		}

		public override int GetHashCode()
		{
			if (CustomComparer is null)
			{
				return base.GetHashCode();
			}

			return CustomComparer.GetHashCode(this);
		}

		private class ItemEqualityComparer : IEqualityComparer<Item>
		{
			public bool Equals(Item x, Item y)
			{
				return object.Equals(x.Parent, y.Parent);
			}

			public int GetHashCode(Item obj)
			{
				return obj.Parent.GetHashCode();
			}
		}
	}
}
