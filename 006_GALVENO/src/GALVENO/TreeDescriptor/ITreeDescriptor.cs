using System;
using GALVENO.TreeDescriptor.TreeGroupDescriptors;

namespace GALVENO.TreeDescriptor
{
    /// <summary>
    /// It should helps to put some object to Common Intermediate Tree.
    /// </summary>
    public interface ITreeDescriptor : IEquatable<ITreeDescriptor>
    {

        /// <summary>
        /// Value that identifies an object in the tree.
        /// Two branches can not have the same value.
        /// </summary>
        int Id { get; }

        /// <summary>
        /// Instance of tree group descriptor that collect all object with the same id for visualization.
        /// </summary>
        ITreeGroupDescriptor GroupIdentifier { get; }

        /// <summary>
        ///  Is used for the finding of an related object.
        /// </summary>
        string ToString();
    }


}
