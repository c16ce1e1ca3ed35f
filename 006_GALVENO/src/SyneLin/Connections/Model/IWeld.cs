using System.Collections.Generic;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using System;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// Interface for weld.
    /// </summary>
    public interface IWeld : IConnectionPart, IEquatable<IWeld>
    {
        /// <summary>
        /// The parts the weld joins: the first is the plate whose face is welded, the second the
        /// plate welded by its edge.
        /// </summary>
        IList<IWeldable> ConnectedParts { get; }

        /// <summary>
        /// Material of the weld (a welding material, or the steel of the welded parts).
        /// </summary>
        IMaterial Material { get; }

        /// <summary>
        /// Kind of the weld (fillet, double fillet, PJP, ...).
        /// </summary>
        WeldTypeCode WeldType { get; set; }
    }
}
