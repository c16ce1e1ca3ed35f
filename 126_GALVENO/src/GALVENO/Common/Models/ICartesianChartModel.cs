/*
 * Declares a chart model that exposes its elements as a list.
 */
namespace GALVENO.Common.Models
{
	public interface ICartesianChartModel
	{
		System.Collections.Generic.IList<IChartElement> Elements { get; }
	}
}
