/*
 * Presents a rebar group through the shared rebar presenter logic, which expands the group into
 * its child bars' geometries and diameters; it always reports that it is not a stirrup.
 */
using CI.Presenter;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex.Strategy;

using GALVENO.PresentationStrategy;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter
{
    public class RebarGroupPresenter : RebarBasePresenter
	{
        public RebarGroupPresenter(IConnectionPresenterSetup connectionPresentSetup, IRebarGroup rebar) : base(connectionPresentSetup, rebar)
        {
        }
        public override bool IsStirrup()
        {
            return false;
        }
    }
}
