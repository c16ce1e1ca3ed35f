using System;

namespace GALVENO.TreeDescriptor.TreeGroupDescriptors
{
    /// <summary>
    /// Describes a group of objects in the tree.
    /// </summary>
    public interface ITreeGroupDescriptor : IEquatable<ITreeGroupDescriptor>
    {
        /// <summary>
        /// Text representation of the group.
        /// </summary>
        string ToString();
    }
}
