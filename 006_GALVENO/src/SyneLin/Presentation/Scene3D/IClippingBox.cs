using GALVENO.Geometry3D;

namespace SyneLin.Presentation.Scene3D
{
	/// <summary>
	/// Box that clips the 3D scene: its coordinate system and the distances of its six faces.
	/// </summary>
	public interface IClippingBox
	{
		int Id { get; set; }

		IMatrix44 LCS { get; set; }

		double Left { get; set; }

		double Top { get; set; }

		double Right { get; set; }

		double Bottom { get; set; }

		double Front { get; set; }

		double Back { get; set; }
	}
}
