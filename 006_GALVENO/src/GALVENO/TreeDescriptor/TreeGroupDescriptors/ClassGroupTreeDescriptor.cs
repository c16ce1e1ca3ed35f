/*
 * Group descriptor keyed by a reference-type value. It equals only another descriptor with the
 * same T whose ItemType is equal, and it takes its hash and text from ItemType.
 */
using System;

namespace GALVENO.TreeDescriptor.TreeGroupDescriptors
{
	public class ClassGroupTreeDescriptor<T> : ITreeGroupDescriptor, IEquatable<ITreeGroupDescriptor>
		where T: class, IEquatable<T>
	{
		public ClassGroupTreeDescriptor(T itemType)
		{
			this.ItemType = itemType;
		}

		public T ItemType { get; }

		public bool Equals(ITreeGroupDescriptor other)
		{
			return other is ClassGroupTreeDescriptor<T> groupDescriptor && this.ItemType.Equals(groupDescriptor.ItemType);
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
