namespace GALVENO.GraphlorlaNex
{
	/// <summary>
	/// Defines how 3D scene is projected into 2D space.
	/// </summary>
	public enum CameraProjection
	{
		/// <summary>
		/// Orthographic is the default value of the enum.
		/// </summary>
		Orthographic,
		Perspective
	}
}
