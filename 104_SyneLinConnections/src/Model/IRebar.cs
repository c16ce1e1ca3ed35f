using SyneLin.Connections.Data;
using GALVENO.Common;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;

using SyneLin.Connections.Topology;

namespace SyneLin.Connections.Model
{
	/// <summary>
	/// Represents a rebar which is part of the implicate assembly.
	/// </summary>
	public interface IRebar : IConnectionPart
	{
		/// <summary>
		/// The assembly that owns this rebar.
		/// </summary>
		ICompoundConnectionPart Assembly { get; }

		/// <summary>
		/// Diameter of the rebar
		/// </summary>
		double Diameter { get; set; }

		/// <summary>
		/// Material of the rebar
		/// </summary>
		IMaterial Material { get; set; }

        /// <summary>
        /// Local Coordinate System of connection part.
        /// </summary>
        IMatrix44 LCS { get; set; }

        /// <summary>
        /// Part type
        /// </summary>
        ConnectionPartType PartType { get; set; }

        /// <summary>
        /// Gets the bounding box around the rebar in model coordinates
        /// </summary>
        /// <returns>Bounding box around the rebar</returns>
        BoundingBox3D GetBoundingBox();
		
		/// <summary>
		/// Sequence number among rebars of the same PartType.
		/// </summary>
		int PartTypeSequenceNum { get; set; }

        /// <summary>
        /// Id of the rebar in the source model.
        /// </summary>
        string OriginalModelId { get; set; }
	}
}
