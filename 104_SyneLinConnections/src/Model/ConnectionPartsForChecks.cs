using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// A part of the connection made of other parts (a connected beam and its plates).
    /// </summary>
    public partial interface ICompoundConnectionPart : IConnectionPart
    {
    }

    /// <summary>
    /// A beam of the connection.
    /// </summary>
    public partial interface IConnectedBeam : ICompoundConnectionPart
    {
    }

    /// <summary>
    /// A plate of the connection model.
    /// </summary>
    public partial interface IPlate : IConnectionPart, IWeldable
    {
        /// <summary>
        /// The name of the plate as reports give it when it has none of its own: its assembly's name
        /// with the short name of the kind of plate and its sequence number.
        /// </summary>
        string GetAssemblyNameCombinedWithShortPlateNameWithSequenceNumber();
    }

    /// <summary>
    /// What the section of a connected beam is.
    /// </summary>
    public static class ConnectedBeamSectionExtensions
    {
        /// <summary>
        /// A rectangular or circular hollow section.
        /// </summary>
        public static bool IsHollowSection(this IConnectedBeam member)
        {
            if (member.CrossSection != null)
            {
                var type = member.CrossSection.CrossSectionType;
                return type == CrossSectionType.RolledRHS ||
                    type == CrossSectionType.RolledRhsPar ||
                    type == CrossSectionType.RolledCHS ||
                    type == CrossSectionType.CHSPar;
            }

            return false;
        }

        /// <summary>
        /// A solid round steel bar.
        /// </summary>
        public static bool IsRod(this IConnectedBeam member)
        {
            if (member.CrossSection != null && member.CrossSection.CrossSectionType == CrossSectionType.O)
            {
                var components = member.CrossSection.Components?.Items;
                return components != null && components.Count > 0 && components[0].Material is IMatSteel;
            }

            return false;
        }
    }
}
