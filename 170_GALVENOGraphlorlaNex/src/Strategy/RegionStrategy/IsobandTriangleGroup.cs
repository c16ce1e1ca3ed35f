using System.Collections.Generic;
using System.Windows.Media;

namespace GALVENO.GraphlorlaNex.Strategy.RegionStrategy
{
	/// <summary>
	/// A single color group of isoband triangles. <see cref="Coordinates"/> is a flat x, y, z stream,
	/// three vertices per triangle.
	/// </summary>
	public sealed class IsobandTriangleGroup
	{
		/// <summary>
		/// The coordinate list is held as given, not copied, so later changes to it by the caller
		/// show through.
		/// </summary>
		public IsobandTriangleGroup(Color color, IReadOnlyList<double> coordinates)
		{
			Color = color;
			Coordinates = coordinates;
		}

		public Color Color { get; }

		public IReadOnlyList<double> Coordinates { get; }
	}
}
