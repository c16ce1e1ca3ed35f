using System.Windows;
using GALVENO.StructModel.Libraries.CrossSection;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Shear iron under base plate.
    /// </summary>
    public interface IShearIron
    {
        /// <summary>
        /// Cross-section of the shear iron.
        /// </summary>
        ICrossSection CrossSection { get; }

        /// <summary>
        /// Length of the shear iron.
        /// </summary>
        double Length { get; }

        /// <summary>
        /// Position of the shear iron.
        /// </summary>
        Point Position { get; }

        /// <summary>
        /// Rotation of the shear iron.
        /// </summary>
        double Rotation { get; }
    }
}
