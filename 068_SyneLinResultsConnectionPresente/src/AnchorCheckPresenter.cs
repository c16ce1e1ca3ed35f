/*
 * Presents an anchor in the check-results view by reusing the bolt logic from BoltCheckPresenter.
 * At construction, the unity check selects a red, orange, green or gray part-ident map. The
 * drawing color follows the temperature band while the setup asks for temperature drawing.
 */
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using SyneLin.ConnectionPresenter;
using SyneLin.ResultsConnectionPresenter;
using System.Collections.Generic;
using System.Windows.Media;

namespace SyneLin.ResultsConnectionPresenter
{
    internal class AnchorCheckPresenter : AnchorPresenter
    {
        private CheckResultVM myCheckResult;
        private IConnectionPresenterSetup connectionPresentSetup;
        private IDictionary<BlockReferenceIdent, string> boltAssemblyPartIdents;

        /// <summary>
        /// The subject is cast with as, so a subject that is not an AnchorVM reaches the base
        /// constructor as null.
        /// </summary>
        internal AnchorCheckPresenter(IConnectionPresenterSetup connectionPresentSetup, GALVENO.Results.Presenter.IResultsData resultsData, CheckResultVM checkResult)
           : base(connectionPresentSetup, checkResult.Subject as AnchorVM)
        {
            this.myCheckResult = checkResult;
            this.boltAssemblyPartIdents = BoltCheckPresenter.SetResult(checkResult.UC, resultsData);
            this.connectionPresentSetup = connectionPresentSetup;
        }

        public override Color Color
        {
            get
            {
                if (connectionPresentSetup.DrawTemperature)
                    return BoltCheckPresenter.GetColor(myCheckResult);
                else
                    return base.Color;
            }
        }


        public override IDictionary<BlockReferenceIdent, string> FastenerPartIdents => boltAssemblyPartIdents;

    }
}
