/*
 * Draws a one-dimensional member segment of a connection in a colour taken from its check result.
 * The constructor passes the result's subject, cast to IMember1D, to the inherited segment
 * presenter and keeps the result and results data, which the colour ladder reads.
 */
namespace SyneLin.ResultsConnectionPresenter
{
	using System.Windows.Media;

	using GALVENO;
	using GALVENO.StructModel.Libraries.CrossSection;
	using GALVENO.StructModel.Structure;

	using SyneLin.ConnectionPresenter;

	internal class MemberSegmentCheckPresenter : MemberSegmentPresenter
    {
        #region Fields

        private CheckResultVM myCheckResult = null;
        private IConnectionPresenterSetup myConnectionPresentSetup = null;
        private GALVENO.Results.Presenter.IResultsData myResultsData = null;

        #endregion Fields

        #region Constructors

        public MemberSegmentCheckPresenter(IConnectionPresenterSetup connectionPresentSetup, GALVENO.Results.Presenter.IResultsData resultsData, CheckResultVM checkResult)
            : base(connectionPresentSetup, checkResult.Subject as IMember1D)
        {
            myCheckResult = checkResult;
            myConnectionPresentSetup = connectionPresentSetup;
            myResultsData = resultsData;
        }
        #endregion

        #region Properties

        public override System.Windows.Media.Color Color
        {
            get
            {
                System.Windows.Media.Color result;

                // Bands are tested from the top down, so the first match wins: above 1 is red, at
                // or above the warning level orange, at or above the optimal level green,
                // otherwise light gray. With a warning level of 0.8, a unity check of 0.9 gives
                // orange.
                if (myCheckResult.UC.IsGreater(1))
                    result = System.Windows.Media.Brushes.Red.Color;
                else if (myCheckResult.UC.IsGreaterOrEqual(myResultsData.WarnCheckLevel))
                    result = System.Windows.Media.Brushes.Orange.Color;
                else if (myCheckResult.UC.IsGreaterOrEqual(myResultsData.OptimalCheckLevel))
                    result = System.Windows.Media.Brushes.Green.Color;
                else
                    result = System.Windows.Media.Brushes.LightGray.Color;

                // Caps alpha at 45 of 255 so the segment stays see-through over the rest of the
                // model.
                result.A = System.Math.Min(result.A, (byte)45);
                return result;
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Every cross-section component takes the segment's single check colour.
        /// </summary>
        public override System.Windows.Media.Color GetCrossSectionComponentColor(ICrossSection crossSection, ICssComponent crossSectionComponent)
        {
            return Color;
        }
        #endregion
    }
}
