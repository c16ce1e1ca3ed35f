/*
 * Draws a connection pin coloured by its check result, reusing the bolt check colouring and part
 * labels. The constructor passes the pin to the inherited presenter. It also computes the fastener
 * part labels once from the unity check.
 */
namespace SyneLin.ResultsConnectionPresenter
{
	using System.Collections.Generic;
	using System.Windows.Media;

	using GALVENO;
	using GALVENO.GraphlorlaNex.Strategy.PointStrategy;

	using SyneLin.ConnectionPresenter;

	internal class PinCheckPresenter : PinPresenter
    {
        #region Fields

        private CheckResultVM myCheckResult = null;
        private IDictionary<BlockReferenceIdent, string> boltAssemblyPartIdents;

        private IConnectionPresenterSetup connectionPresentSetup;

        #endregion Fields

        #region Constructors

        internal PinCheckPresenter(IConnectionPresenterSetup connectionPresentSetup, GALVENO.Results.Presenter.IResultsData resultsData, CheckResultVM checkResult)
            : base(connectionPresentSetup, checkResult.Subject as PinVM)
        {
            myCheckResult = checkResult;
            // Computed once from the unity check and the results data. FastenerPartIdents returns
            // this dictionary on each read.
            boltAssemblyPartIdents = BoltCheckPresenter.SetResult(myCheckResult.UC, resultsData);

            this.connectionPresentSetup = connectionPresentSetup;
        }

        #endregion Constructors

        #region Properties

        public override IDictionary<BlockReferenceIdent, string> FastenerPartIdents
        {
            get { return boltAssemblyPartIdents; }
        }

        public override Color Color
        {
            get 
            {
                // The check colour applies only when the setup draws temperature; otherwise the
                // inherited pin colour is kept.
                if (connectionPresentSetup.DrawTemperature)
                    return GetColor(myCheckResult);
                else
                    return base.Color;
            }
        }

        #endregion Properties

        #region Method

        /// <summary>
        /// Both static helpers forward to BoltCheckPresenter, so pins and bolts share one colouring
        /// and labelling.
        /// </summary>
        public static Color GetColor(CheckResultVM myCheckResult)
        {
            return BoltCheckPresenter.GetColor(myCheckResult);
        }

         internal static IDictionary<BlockReferenceIdent, string> SetResult(double unityCheck, GALVENO.Results.Presenter.IResultsData resultsData)
        {
            return BoltCheckPresenter.SetResult(unityCheck, resultsData);
        }

        #endregion Method
    }
}
