/*
 * Group descriptor keyed by an enum value. It matches only a descriptor of the same enum type T
 * holding an equal value, so another enum type never matches, whatever its underlying number.
 */
using System;

namespace GALVENO.TreeDescriptor.TreeGroupDescriptors
{
	public class EnumGroupTreeDescriptor<T> : ITreeGroupDescriptor, IEquatable<ITreeGroupDescriptor>
		where T : Enum
	{
		public EnumGroupTreeDescriptor(T itemType)
		{
			this.ItemType = itemType;
		}

		public T ItemType { get; }

		public bool Equals(ITreeGroupDescriptor other)
		{
			return other is EnumGroupTreeDescriptor<T> groupDescriptor
				&& this.ItemType.Equals(groupDescriptor.ItemType);
		}

		public override string ToString()
		{
			return this.ItemType.ToString();
		}

		public override int GetHashCode()
		{
			return this.ItemType.GetHashCode();
		}
	}
}
