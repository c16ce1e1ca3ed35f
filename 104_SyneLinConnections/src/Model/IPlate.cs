using GALVENO.Common;
using System.Collections.Generic;

using GALVENO.Geometry2D;
using GALVENO.Geometry3D;

using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;

using SyneLin.Connections;
using SyneLin.Connections.Model;

namespace SyneLin.Connections.Model
{
	/// <summary>
	/// Represents a plate of the connection model
	/// </summary>
	public partial interface IPlate : IConnectionPart, IWeldable
	{
		/// <summary>
		/// The assembly that owns this plate.
		/// </summary>
		ICompoundConnectionPart Assembly { get; }

		/// <summary>
		/// Region2D in the local coordinate system -z.
		/// </summary>
        IRegion3D Geometry { get; }

        /// <summary>
        /// Store 2D geometry before we touched it (we need it for recalculation - load from factory and tools region stay in sync)
        /// </summary>
        IRegion3D OriginalGeometry { get; }

        /// <summary>
        /// Local Coordinate System of connection part.
        /// </summary>
        IMatrix44 LCS { get; set; }

        /// <summary>
        /// Plate type
        /// </summary>
        ConnectionPartType PartType { get; set; }

        /// <summary>
        /// Mid-thickness surface of the plate.
        /// </summary>
        PlateSurface CenterPlane { get; }
        
        /// <summary>
        /// Surface offset from the centre plane to the upper face.
        /// </summary>
        PlateSurface UpperPlane { get; }
        
        /// <summary>
        /// Surface offset from the centre plane to the lower face.
        /// </summary>
        PlateSurface LowerPlane { get;}

        /// <summary>
        /// Gets the bounding box around the geometry of the plate
        /// </summary>
        /// <returns>Bounding box around the plate</returns>
        BoundingBox3D GetBoundingBox();

        /// <summary>
        /// Resets the geometry of the plate to original loaded from the model
        /// </summary>
        /// <param name="pltGeometry">Geometry to be rest</param>
        void ResetGeometry(IRegion3D pltGeometry = null);

        /// <summary>
        /// Adjusts the geometry of the plate to the modified geometry
        /// </summary>
        /// <param name="modifiedGeometry">Geometry to be adjusted to.</param>
        void SetModifiedGeometry(IRegion3D modifiedGeometry);

        /// <summary>
        /// Builds the data the plate editor needs.
        /// </summary>
        PlateEditorSource GetPlateEditorSource();

		/// <summary>
		/// edgeConversionTable maps old edge indices to new ones so edge-bound items stay on the
		/// right edge; supportedEdges lists edge indices.
		/// </summary>
		void AdaptPlateGeometry(IScriptExecutionContext context, IConnectionModel model, IRegion2D newGeometry,
            IDictionary<int, int> edgeConversionTable, 
            IList<int> supportedEdges);

		/// <summary>
		/// Sequence number of the plate among parts of the same PartType.
		/// </summary>
		int PartTypeSequenceNum { get; set; }

        /// <summary>
        /// Id of the plate in the source model.
        /// </summary>
        string OriginalModelId { get; set; }
	}
}
