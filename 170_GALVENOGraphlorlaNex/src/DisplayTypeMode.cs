namespace GALVENO.GraphlorlaNex
{
	/// <summary>
	/// Defines the different options for 3D viewport display
	/// </summary>
	public enum DisplayTypeMode
	{
		/// <summary>
		/// Wireframe is the default value of the enum.
		/// </summary>
		Wireframe,
		Shaded,
		Rendered,
		Flat,
		HiddenLines
	}
}
