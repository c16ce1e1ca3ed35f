/*
 * Identifies a tree item by a group descriptor plus an integer id. Value equality over both fields
 * lets descriptors serve as dictionary or set keys, and the group descriptor's own Equals and
 * GetHashCode decide whether two groups match.
 */
using System;
using System.Runtime.Serialization;

namespace GALVENO.TreeDescriptor
{
	/// <summary>
	/// Descriptor of a ITreeItem
	/// </summary>
	[DataContract]
	public sealed class TreeDescriptor : ITreeDescriptor, IEquatable<ITreeDescriptor>
	{
		public TreeDescriptor(TreeGroupDescriptors.ITreeGroupDescriptor groupIdentifier, int id)
		{
			GroupIdentifier = groupIdentifier;
			Id = id;
		}

		/// <summary>
		/// The type of a tree descriptor - e.g. ModelURI, Member, Connection, etc
		/// </summary>
		[DataMember]
		public TreeGroupDescriptors.ITreeGroupDescriptor GroupIdentifier { get; }

		/// <summary>
		/// The id of a individual item - e.g. 8
		/// </summary>
		[DataMember]
		public int Id { get; }

		/// <inheritdoc />
		public override string ToString()
		{
			// For example, a group that prints as Member with id 8 gives "Member.8".
			return $"{GroupIdentifier}.{Id}";
		}

		public bool Equals(ITreeDescriptor other)
		{
			if (other == null)
			{
				return false;
			}

			// A null group equals only another null group, and any ITreeDescriptor implementation
			// can compare equal, not just this class.
			return (GroupIdentifier == null ? other.GroupIdentifier == null : GroupIdentifier.Equals(other.GroupIdentifier))
				&& Id == other.Id;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			if (ReferenceEquals(this, obj))
			{
				return true;
			}

			if (!(obj is ITreeDescriptor descriptor))
			{
				return false;
			}

			return Equals(descriptor);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				const int HashingBase = 17;
				const int HashingMultiplier = 23;
				int hash = HashingBase;
				// The hash folds in the group and then the id using base 17 and multiplier 23,
				// with overflow wrapping under unchecked. For example, a null group with id 8
				// gives (17*23+0)*23+8 = 9001.
				hash = (hash * HashingMultiplier) + (this.GroupIdentifier == null ? 0 : this.GroupIdentifier.GetHashCode());
				hash = (hash * HashingMultiplier) + this.Id.GetHashCode();

				return hash;
			}
		}
	}
}
