using System.Collections.Generic;

namespace GALVENO.GiCL2D
{
	/// <summary>
	/// A shape of several outlines, each polygon read as rows of points, and its openings.
	/// </summary>
	public class MultiShape
	{
		public List<IPolygonReader> Outlines { get; } = new List<IPolygonReader>();

		public List<IPolygonReader> Openings { get; } = new List<IPolygonReader>();
	}
}
