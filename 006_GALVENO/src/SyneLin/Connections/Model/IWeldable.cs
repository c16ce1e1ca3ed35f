/*
 * Connection parts that welds can join, giving their thickness, material and a read-only list of
 * their welds.
 */
using System.Collections.Generic;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Model
{
    public interface IWeldable : IConnectionPart
    {
        double Thickness { get; set; }
        IMaterial Material { get; set; }

        IList<IWeld> MyWelds { get; }
    }
}
