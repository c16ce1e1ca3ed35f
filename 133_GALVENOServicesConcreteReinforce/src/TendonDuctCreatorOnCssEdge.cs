/*
 * Places ducts along a component edge between two vertices, rather than along a free line. Both
 * constructors set DiscretizationPitch to MiddleBeginIntersection and DefaultDuctData to true. The
 * parameterized constructor also selects the component and edge through SetComponentAndVertex and
 * enables CheckTwins. CreateTendonDuctLayer chooses between two RealCreator calls, depending on
 * whether a real position on the edge is found for the current section.
 */
namespace GALVENO.Services.Concrete.ReinforcedSection
{
	using System;
	using System.Collections.ObjectModel;

	public class TendonDuctCreatorOnCssEdge : TendonCreatorOnCssEdge
	{
		public TendonDuctCreatorOnCssEdge()
		{
			this.TendonDiam = this.DefaultTendonDiam;
            this.ComponentVerticesInDataGrid = new ObservableCollection<string>();
            this.DiscretizationPitch = EndBarPosition.MiddleBeginIntersection;
            this.DefaultDuctData = true;
        }

        public TendonDuctCreatorOnCssEdge(int num, double diam, int inxComp, int inxEdge)
		{
			this.NumTendons = num;
			this.TendonDiam = diam;
			this.SetComponentAndVertex(inxComp, inxEdge);
			this.CheckTwins = true;
			this.DefaultDuctData = true;
            this.DiscretizationPitch = EndBarPosition.MiddleBeginIntersection;
            this.ComponentVerticesInDataGrid = new ObservableCollection<string>();
        }

		public bool DefaultDuctData { get; set; }

		// Success of data entry
		protected override bool CheckBaseData()
		{
			// This uses the same 0.001 tolerance as the in-layer creator, so a near-zero diameter
			// such as 0.0004 stops data entry.
			if (Math.Abs(this.TendonDiam) <= 0.001)
			{
				return false;
			}

			return true;
		}

		public override bool CreateTendonLayer()
		{
			return true;
		}

		/// <summary>
		/// Creating a ducts layer.
		/// </summary>
		/// <returns>Success/Success.</returns>
		public override bool CreateTendonDuctLayer()
		{
			int errIndex = -1;
			if (this.TryToGetRealPositionOnComponentEdge(this.CurSection))
			{
                // For the polygon call, MiddleBeginIntersection is replaced with Begin. For
                // example, a stored MiddleBeginIntersection is sent as Begin, while any other
                // pitch is sent unchanged.
                EndBarPosition dp = this.DiscretizationPitch != EndBarPosition.MiddleBeginIntersection ? this.DiscretizationPitch : EndBarPosition.Begin;
				return this.RealCreator.CreateTendonDuctRebarOnPolygon(this.SelectedComponent, this.BeginCompVertex, this.EndCompVertex, this.NumTendons, this.TendonDiam, this.TensionConcreteModulus, this.ReliefModulus, dp, this.CurSection, 1, true, out errIndex);
			}

			// When no real edge position is found, the begin point is taken from the
			// offset-polygon coordinates instead, and no pitch is passed.
			return this.RealCreator.CreateTendonDuctOnComponentEdge(this.SelectedComponent, this.BeginCompVertex, this.EndCompVertex, this.XBeginCorrdinateOnOffsetPoly, this.YBeginCorrdinateOnOffsetPoly, this.NumTendons, this.TendonDiam, this.TensionConcreteModulus, this.ReliefModulus, this.CurSection, 1, true, out errIndex);
		}
	}
}
