namespace GALVENO.SceneDrw2D
{
	/// <summary>
	/// A colour as hue (degrees, 0 to 360), saturation and value (fractions from 0 to 1), the form
	/// ToHSV returns.
	/// </summary>
	public struct HSVColor
	{
		public float H { get; set; }
		public float S { get; set; }
		public float V { get; set; }
	}
}
