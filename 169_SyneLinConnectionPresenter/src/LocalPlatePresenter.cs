/*
 * Extends the plate presenter with numbered labels, one for each weldable segment between the edge
 * plate and the surface plate for the given placement.
 */
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System.Collections.Generic;

namespace SyneLin.ConnectionPresenter
{
	public class LocalPlatePresenter : PlatePresenter
	{
		private IPlate SurfacePlate { get; set; }

		private GeneralWeldPlacement Placement { get; set; }

		public override IList<ElementLabel> CustomLabels
		{
			get
			{
				// Labels are produced only when custom labels are enabled; otherwise null is
				// returned.
				if (!base.DrawCustomLabels)
				{
					return null;
				}
				List<ElementLabel> list = new List<ElementLabel>();
				// Numbering starts at 1 and follows the order in which the weld tools return the
				// segments.
				int num = 1;
				foreach (ISegment3D item in WeldTools.GetWeldableSegment(this.SurfacePlate, base.Plate, this.Placement))
				{
					// The weighted mean (1.2·start + end)/2.2 equals start + (end − start)/2.2,
					// about 45 % of the way along; for start 0 and end 2.2 the label sits at 1.0.
					list.Add(new ElementLabel
					{
						Name = num.ToString(),
						Position = new Point3D((1.2 * item.StartPoint.X + item.EndPoint.X) / 2.2, (1.2 * item.StartPoint.Y + item.EndPoint.Y) / 2.2, (1.2 * item.StartPoint.Z + item.EndPoint.Z) / 2.2)
					});
					num++;
				}
				return list;
			}
		}

		public LocalPlatePresenter(IConnectionPresenterSetup connectionPresentSetup, IPlate edgePlate, IPlate surfacePlate, GeneralWeldPlacement placement, bool selectable = true)
			: base(connectionPresentSetup, edgePlate, selectable)
		{
			this.SurfacePlate = surfacePlate;
			this.Placement = placement;
		}
	}
}
