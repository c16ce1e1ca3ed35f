using System;

namespace GALVENO.UI.Common.Controls.ItemsTree.TreeDescriptor
{
/// <summary>
/// Descriptors compare by value through IEquatable, so two instances describing the same item count
/// as one node.
/// </summary>
public interface ITreeDescriptor<T> : IEquatable<ITreeDescriptor<T>>
    {
        /// <summary>
        ///     Group identifier. Group identifiers are not stored in cross-sections and its purpose is to identify the group a
        ///     material belongs in (a steel group would be <see cref="TreeMaterialType.Steel" />, concrete group -
        ///     <see cref="TreeMaterialType.Concrete" />, ...).
        /// </summary>
        T GroupIdentifier { get; set; }

        /// <summary>
        /// Read-only, because equality and lookups key on it.
        /// </summary>
        string Id { get; }

        string GetDescriptor();
    }

    /// <summary>
    /// Each material kind has a matching Group member, so leaves and their parent groups stay
    /// distinct.
    /// </summary>
    public enum TreeMaterialType
    {
        CrossSection,
        CrossSectionGroup,
        MaterialGroup,
        Concrete,
        ConcreteGroup,
        Steel,
        SteelGroup,
        Reinforcement,
        ReinforcementGroup,
        Prestressing,
        PrestressingGroup
    }
}
