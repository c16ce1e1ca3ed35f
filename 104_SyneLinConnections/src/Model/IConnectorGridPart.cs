/*
 * Pairs a plate with a two-dimensional WPF insertion point.
 */
using System.Windows;

namespace SyneLin.Connections.Model
{
    public interface IConnectorGridPart
    {
        IPlate Plate { get; set; }

        Point InsertionPoint { get; set; }
    }
}
