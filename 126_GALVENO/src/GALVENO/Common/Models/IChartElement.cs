namespace GALVENO.Common.Models
{
	/// <summary>
	/// An element (series, line, label ...) of a cartesian chart.
	/// </summary>
	public interface IChartElement
	{
	}
}
