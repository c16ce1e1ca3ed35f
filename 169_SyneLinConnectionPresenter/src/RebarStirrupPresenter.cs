/*
 * Presents a stirrup rebar through the shared rebar presenter logic and differs only in returning
 * true from IsStirrup.
 */
using CI.Presenter;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter
{
	public class RebarStirrupPresenter : RebarBasePresenter
	{
        public RebarStirrupPresenter(IConnectionPresenterSetup connectionPresentSetup, IRebarStirrup rebar) : base(connectionPresentSetup, rebar)
        {
        }

        public override bool IsStirrup()
        {
            return true;
        }
    }
}
