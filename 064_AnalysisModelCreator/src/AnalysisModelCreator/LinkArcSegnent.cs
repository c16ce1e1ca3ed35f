/*
 * Holds a weld node that got no RBE3 weights, together with its plate and the plate's uncoiled
 * parts, so it can be linked later; LinkType selects Mpc or Rbe3.
 */
using System.Collections.Generic;
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;

namespace AnalysisModelCreator
{
	public class LinkArcSegnent
	{
		public IPoint3D SegPoint { get; set; }
		public IList<IPlate> UncoiledPlates { get; set; }
		public IPlate PlateArea { get; set; }
		public LinkTypeEnum LinkType { get; set; }

		public LinkArcSegnent(IPoint3D segPoint, IList<IPlate> uncoiledPlates, IPlate plateArea, LinkTypeEnum linkType)
		{
			this.SegPoint = segPoint;
			this.UncoiledPlates = uncoiledPlates;
			this.PlateArea = plateArea;
			this.LinkType = linkType;
		}

		public enum LinkTypeEnum
		{
			Mpc,
			Rbe3
		}
	}
}
