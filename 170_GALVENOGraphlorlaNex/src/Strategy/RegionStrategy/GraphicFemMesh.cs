using GALVENO.Geometry3D;
using System.Collections.Generic;

namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
	/// <summary>
	/// Represents finte element mesh in structural region.
	/// </summary>
	public class GraphicFemMesh
	{
		/// <summary>
		/// Creates new instance of GraphicFemMesh
		/// </summary>
		public GraphicFemMesh()
		{
			// The properties are get-only, so these collections are created once here and never
			// replaced. Clear empties them in place, so references that callers hold stay valid.
			FemMeshSegments = new List<ISegment3D>();
			// Keyed by the point's label number, so each label maps to one point.
			FemMeshPoints = new Dictionary<int, IPoint3D>();
			Element1DLabels = new List<ElementLabel>();
			Element2DLabels = new List<ElementLabel>();
			NodeLabels = new List<ElementLabel>();
			Element2DCenters = new Dictionary<int, IPoint3D>();
		}

		/// <summary>
		/// Gets structural region segments
		/// </summary>
		public IList<ISegment3D> FemMeshSegments { get; }

		/// <summary>
		/// Gets structural region points with their labels
		/// </summary>
		public IDictionary<int, IPoint3D> FemMeshPoints { get; }

		/// <summary>
		/// Gets ElementLabels for 1D elements
		/// </summary>
		public ICollection<ElementLabel> Element1DLabels { get; }

		/// <summary>
		/// Gets ElementLabels for 2D elements
		/// </summary>
		public ICollection<ElementLabel> Element2DLabels { get; }

		/// <summary>
		/// Gets ElementLabels for FE mesh nodes
		/// </summary>
		public ICollection<ElementLabel> NodeLabels { get; }

		/// <summary>
		/// Gets the centre point of each 2D element, keyed by an integer.
		/// </summary>
		public IDictionary<int, IPoint3D> Element2DCenters { get; }

		/// <summary>
		/// Clears GraphicFemMesh
		/// </summary>
		public void Clear()
		{
			FemMeshSegments.Clear();
			FemMeshPoints.Clear();
			Element1DLabels.Clear();
			Element2DLabels.Clear();
			NodeLabels.Clear();
			Element2DCenters.Clear();
		}
	}
}
