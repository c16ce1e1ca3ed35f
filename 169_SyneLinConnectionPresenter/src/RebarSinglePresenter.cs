/*
 * Presents a single rebar through the shared rebar presenter logic and adds nothing except
 * reporting that the bar is not a stirrup.
 */
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using CI.Presenter;
using SyneLin.Connections.Model;
using CI.Presenter.Segment;
using GALVENO.PresentationStrategy;

namespace SyneLin.ConnectionPresenter
{
	public class RebarSinglePresenter : RebarBasePresenter
	{

		public RebarSinglePresenter(IConnectionPresenterSetup connectionPresentSetup, IRebarSingle rebar) : base(connectionPresentSetup, rebar)
		{
		}
		public override bool IsStirrup()
        {
            return false;
        }
	}
}
