/*
 * Group descriptor keyed by a Guid. It equals only another Guid descriptor holding the same Guid,
 * and hashing and printing delegate to that Guid.
 */
using System;

namespace GALVENO.TreeDescriptor.TreeGroupDescriptors
{
	public class GuidGroupTreeDescriptor : ITreeGroupDescriptor, IEquatable<ITreeGroupDescriptor>
	{
		public GuidGroupTreeDescriptor(Guid itemGuid)
		{
			this.ItemGuid = itemGuid;
		}

		public Guid ItemGuid { get; }

		public bool Equals(ITreeGroupDescriptor other)
		{
			return other is GuidGroupTreeDescriptor groupDescriptor && this.ItemGuid.Equals(groupDescriptor.ItemGuid);
		}

		public override string ToString()
		{
			return this.ItemGuid.ToString();
		}

		public override int GetHashCode()
		{
			return this.ItemGuid.GetHashCode();
		}
	}
}
