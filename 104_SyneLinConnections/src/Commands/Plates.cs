using System.Collections.Generic;
using SyneLin.Connections.Model;

namespace SyneLin.Connections
{
	/// <summary>
	/// The plates made from one segment of a cross-section's centre line, in the order they were
	/// made along the segment.
	/// </summary>
	public class Plates : List<IPlate>
	{
		/// <summary>
		/// An empty map for the plates of the given segments; a segment's list is added with its
		/// first plate, so a segment that gets no plate has no entry.
		/// </summary>
		public static Dictionary<ICssCenterLineSegment, Plates> GetPlates(IList<ICssCenterLineSegment> segments)
		{
			return new Dictionary<ICssCenterLineSegment, Plates>(segments.Count);
		}
	}
}
