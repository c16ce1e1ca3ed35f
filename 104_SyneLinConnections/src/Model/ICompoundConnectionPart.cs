using System.Collections.Generic;

using GALVENO.Geometry3D;

using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;

namespace SyneLin.Connections.Model
{
    /// <summary>
    /// An assembly of plates, rebars and internal welds that share one local coordinate system and
    /// are created through its own factory.
    /// </summary>
    public partial interface ICompoundConnectionPart : IConnectionPart
    {
        /// <summary>
        ///  Gets the creation mechanism for part.
        /// </summary>
        ICompoundPartFactory Factory { get; }

        /// <summary>
        /// Internal welds keyed by weld id; removal goes through RemoveWeld rather than editing
        /// this dictionary directly.
        /// </summary>
        IDictionary<int, IWeld> InternalWelds { get; set; }

        /// <summary>
        /// Plates of the assembly keyed by plate id; GetPlate looks plates up by this id.
        /// </summary>
        IDictionary<int, IPlate> Plates { get; set; }

        IDictionary<int, IRebar> Rebars { get; set; }

        /// <summary>
        /// When true, the assembly is unfolded into flat segments listed in UncoiledSegments.
        /// </summary>
        bool IsUncoiled { get; set; }

        /// <summary>
        /// Local coordinate system of the assembly, in which its plates are placed.
        /// </summary>
        IMatrix44 LCS { get; set; }

        /// <summary>
        /// Gets the plate by Id in assembly
        /// </summary>
        /// <param name="key">Id of the plate</param>
        /// <returns>Plate with respect to assembly</returns>
        IPlate GetPlate(int key);

        /// <summary>
        /// Gets the plate on the clicked index, indexes are identcal on save/load!
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        IPlate GetIndexPlate(int key);

        /// <summary>
        /// List of all uncoiled edges of the assembly
        /// </summary>
        IList<IUncoiledSegment> UncoiledSegments { get; set; }

        /// <summary>
        /// Indicates, if at least one member of the assembly has beginning cut
        /// </summary>
        bool IsAnyCutBegin { get; set; }

        /// <summary>
        /// Indicates, if at least one member of the assembly has ending cut
        /// </summary>
        bool IsAnyCutEnd { get; set; }

        /// <summary>
        /// Internal Weld needs to be permitted to be removed
        /// </summary>
        /// <param name="weld">Weld to remove</param>
        void RemoveWeld(IWeld weld);
    }
}
