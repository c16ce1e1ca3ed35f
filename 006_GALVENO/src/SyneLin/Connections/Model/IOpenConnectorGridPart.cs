using System.Windows;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Pairs a connected plate with the grid point where it joins the grid. The order follows the
    /// grid position id order.
    /// </summary>
    public interface IOpenConnectorGridPart
    {
        /// <summary>
        /// Returns connected plate according to position id order.
        /// </summary>
        IOpenPlate Plate { get; }

        /// <summary>
        /// Returns grid position, where plate is connected with grid. This position is according to position ContectedPartsUniqueId list.
        /// </summary>
        Point InsertionPoint { get; }
    }
}
