using SyneLin.Presentation.Scene3D;
using GALVENO.Geometry3D;

namespace SyneLin.Presentation.Scene3D
{
	/// <summary>
	/// Represents a 3D clipping box.
	/// </summary>
	public class ClippingBox : IClippingBox
	{
		/// <summary>
		/// Gets or sets the id of the clipping box.
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		/// Gets or sets the transformation matrix from global coordinate system to this clipping box coordinate system.
		/// </summary>
		public IMatrix44 LCS { get; set; }

		/// <summary>
		/// Gets or sets the left coordinate of the plane.
		/// </summary>
		public double Left { get; set; }

		/// <summary>
		/// Gets or sets the top coordinate of the plane.
		/// </summary>
		public double Top { get; set; }

		/// <summary>
		/// Gets or sets the right coordinate of the plane.
		/// </summary>
		public double Right { get; set; }

		/// <summary>
		/// Gets or sets the bottom coordinate of the plane.
		/// </summary>
		public double Bottom { get; set; }

		/// <summary>
		/// Gets or sets the front coordinate of the plane.
		/// </summary>
		public double Front { get; set; }

		/// <summary>
		/// Gets or sets the back coordinate of the plane.
		/// </summary>
		public double Back { get; set; }
	}
}
