using GALVENO.Geometry3D;
using System.Windows.Media;

namespace GALVENO.GraphlorlaNex
{
	/// <summary>
	/// Implement this interface for creating grid draw strategy data
	/// </summary>
	public interface IGridDrawStrategyData : IDrawStrategyData
	{
		/// <summary>
		/// Pattern of line (Continuous, Dash, Dot...)
		/// </summary>
		LinePattern LinePattern { get; }

		/// <summary>
		/// Number of x-grid lines; indexes passed to the X getters run below it.
		/// </summary>
		int GridLineCountX { get; }

		/// <summary>
		/// Number of y-grid lines; indexes passed to the Y getters run below it.
		/// </summary>
		int GridLineCountY { get; }

		/// <summary>
		/// Label size.
		/// </summary>
		double LabelSize { get; }

		/// <summary>
		/// Shift of label to grid line.
		/// </summary>
		double LabelShift { get; }

		/// <summary>
		/// Whether dimensions are shown between grid lines.
		/// </summary>
		bool IsShowDimension { get; }

		/// <summary>
		/// Gets x-grid polyline
		/// </summary>
		/// <param name="index">select x-grid polyline by index</param>
		/// <param name="polyline"> Line</param>
		/// <returns> type of grid line</returns>
		GridLineType GetGridPolylineAlongX(int index, ref IPolyLine3D polyline);

		/// <summary>
		/// Gets y-grid polyline
		/// </summary>
		/// <param name="index">select y-grid polyline by index</param>
		/// <param name="polyline"> Line</param>
		/// <returns> type of grid line</returns>
		GridLineType GetGridPolylineAlongY(int index, ref IPolyLine3D polyline);

		/// <summary>
		/// Writes the label text for the x-grid line at index and returns where to place it.
		/// </summary>
		LabelPosition GetGridLabelAlongX(int index, ref string label);

		/// <summary>
		/// Writes the label text for the y-grid line at index and returns where to place it.
		/// </summary>
		LabelPosition GetGridLabelAlongY(int index, ref string label);
		
		/// <summary>
		/// Gets x-grid width with mode. 
		/// </summary>
		/// <param name="index">select line by index</param>
		/// <returns> thickness</returns>
		float GetGridLineThicknessX(int index);

		/// <summary>
		/// Gets y-grid width with mode.
		/// </summary>
		/// <param name="index">select line by index</param>
		/// <returns>thickness</returns>
		float GetGridLineThicknessY(int index);

		/// <summary>
		/// Color of the x-grid line at index.
		/// </summary>
		Color GetGridLineColorX(int index);

		/// <summary>
		/// Color of the y-grid line at index.
		/// </summary>
		Color GetGridLineColorY(int index);
	}
}
