/*
 * Pairs two diagram nodes as the ends of one piece; DiagramSlabs is a plain list of such pairs.
 */
using System.Collections.Generic;
using GALVENO.Geometry3D;

namespace GALVENO.GraphlorlaNex.Strategy.PolylineStrategy
{
	public class DiagramSlab
	{
		public DiagramSlab(DiagramNode first, DiagramNode second)
		{
			First = first;
			Second = second;
		}

		public DiagramNode First { get; set; }

		public DiagramNode Second { get; set; }
	}

	public class DiagramSlabs : List<DiagramSlab>
	{
	}
}
