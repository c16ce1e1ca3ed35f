namespace SyneLin.Controls.CartesianChart.Model
{
	/// <summary>
	/// Declare interface for a chart point.
	/// </summary>
	public interface IChartPoint
	{
		/// <summary>
		/// Gets or sets X value of this chart point.
		/// </summary>
		double X { get; set; }

		/// <summary>
		/// Gets or sets Y value of this chart point.
		/// </summary>
		double Y { get; set; }
	}
}
