namespace PrideZa.ConnectionCheck
{
	/// <summary>
	/// Mutable two-dimensional point with settable X and Y.
	/// </summary>
	public interface IPoint
	{
		public double X { get; set; }
		public double Y { get; set; }
	}
}
