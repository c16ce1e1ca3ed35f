/*
 * Draws a concrete block as a plate whose color reflects its check result. The unity check is
 * compared with 1 and with the results data's warning and optimal levels, in the same order
 * SetResult uses for bolts. The chosen color is then made translucent.
 */
using System;
using System.Linq;
using System.Windows.Media;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using GALVENO.PresentationStrategy;
using SyneLin.ConnectionPresenter;
using SyneLin.ConnectionPresenter.Presenters;
using SyneLin.ConnectionPresenter.Structure;

namespace SyneLin.ResultsConnectionPresenter
{
    internal class ConcreteBlockCheckPresenter : PlatePresenter
    {
        private CheckResultVM myCheckResult;
        private IConnectionPresenterSetup myConnectionPresentSetup;
        private GALVENO.Results.Presenter.IResultsData myResultsData;

        /// <summary>
        /// The subject must be a ConcreteBlockVM; otherwise the as cast yields null and reading
        /// Geometry throws a NullReferenceException.
        /// </summary>
        public ConcreteBlockCheckPresenter(IConnectionPresenterSetup connectionPresentSetup, GALVENO.Results.Presenter.IResultsData resultsData, CheckResultVM checkResult)
          : base(connectionPresentSetup, (checkResult.Subject as ConcreteBlockVM).Geometry, true)
        {
            this.myCheckResult = checkResult;
            this.myConnectionPresentSetup = connectionPresentSetup;
            this.myResultsData = resultsData;
        }

        public override Color Color
        {
            get
            {
                Color color;
                if (myCheckResult.UC >= 1)
                    color = Brushes.Red.Color;
                else if (myCheckResult.UC >= myResultsData.WarnCheckLevel) color = Brushes.Orange.Color;
                else if (myCheckResult.UC >= myResultsData.OptimalCheckLevel) color = Brushes.Green.Color;
                else color = Brushes.LightGray.Color;

                // Color is a struct, so this changes only the local copy. The named brush colors
                // are opaque, so the block is drawn with alpha 45.
                color.A = Math.Min(color.A, (byte)45);
               return color;
            }

        }
    }
}
