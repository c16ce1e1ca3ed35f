using GALVENO.Geometry3D;
using System.Collections.Generic;

namespace GALVENO.GraphlorlaNex
{
	/// <summary>
	/// Grid interface
	/// </summary>
	public interface IGrid
	{
		/// <summary>
		/// Gets or sets whether the grid is visible.
		/// </summary>
		bool Visible { get; set; }

		/// <summary>
		/// If true, grid lines are limited.
		/// </summary>
		bool FiniteGrid { get; set; }

		/// <summary>
		/// Grid lines to draw if grid is visible.
		/// </summary>
		IList<ISegment3D> GridLines { get; set; }

		/// <summary>
		/// Fine Grid lines to draw if grid is visible.
		/// </summary>
		IList<ISegment3D> FineGridLines { get; set; }

		/// <summary>
		/// Step between grid lines in model units.
		/// </summary>
		double Step { get; set; }

		/// <summary>
		/// Spacing between <see cref="FineGridLines"/>
		/// </summary>
		double FineGridSpacing { get; set; }

		/// <summary>
		/// Toggle the fine grid.
		/// </summary>
		bool ShowFineGrid { get; set; }
	}
}
