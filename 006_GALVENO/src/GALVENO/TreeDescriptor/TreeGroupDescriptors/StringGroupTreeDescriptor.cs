/*
 * Group descriptor keyed by a name. Equality uses string.Equals, which is ordinal and
 * case-sensitive, and ToString returns the name unchanged.
 */
using System;

namespace GALVENO.TreeDescriptor.TreeGroupDescriptors
{
	public class StringGroupTreeDescriptor : ITreeGroupDescriptor, IEquatable<ITreeGroupDescriptor>
	{
		public StringGroupTreeDescriptor(string name)
		{
			this.Name = name;
		}

		public string Name { get; }

		public bool Equals(ITreeGroupDescriptor other)
		{
			return other is StringGroupTreeDescriptor groupDescriptor && this.Name.Equals(groupDescriptor.Name);
		}

		public override string ToString()
		{
			return this.Name;
		}

		public override int GetHashCode()
		{
			return this.Name.GetHashCode();
		}
	}
}
