namespace GALVENO.GraphlorlaNex
{
	/// <summary>
	/// Defines the type of a grid line.
	/// </summary>
	public enum GridLineType
	{
		/// <summary>
		/// A linear grid line.
		/// </summary>
		Line,

		/// <summary>
		/// An arc grid line.
		/// </summary>
		Arc,

		/// <summary>
		/// A circle grid line.
		/// </summary>
		Circle
	}
}
