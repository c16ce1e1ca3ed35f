using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;

namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
	/// <summary>
	/// A text label of an element and its position in model space.
	/// </summary>
	public struct ElementLabel
	{
		/// <summary>Text to display.</summary>
		public string Name { get; set; }

		/// <summary>Position of the label.</summary>
		public IPoint3D Position { get; set; }
	}
}
