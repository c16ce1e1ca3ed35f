/*
 * Colors a solid block by its check result, with screw presentation not involved. Unlike the weld
 * presenters, it keeps the check result and results data and recomputes the color each time Color
 * is read. The block is drawn translucent.
 */
using SyneLin.ConnectionCalculator;
using SyneLin.ConnectionPresenter;
using SyneLin.ConnectionPresenter.Presenters;
using SyneLin.Connections.Model;
using System;
using System.Windows.Media;
using GALVENO.Results.Presenter;

namespace SyneLin.ResultsConnectionPresenter
{
	/// <summary>
	/// Presentation of SolidBlock results
	/// </summary>
	public class SolidBlockCheckPresenter : SolidBlockPresenter
	{
		private CheckResultVM myCheckResult;
		private IConnectionPresenterSetup myConnectionPresentSetup;
		private IResultsData myResultsData;
		/// <summary>
		/// Constructor.
		/// </summary>
		public SolidBlockCheckPresenter(IConnectionPresenterSetup connectionPresentSetup,
	IResultsData resultsData, CheckResultVM checkResult) : base(connectionPresentSetup, checkResult.Subject as ISolidBlock)
		{
			myCheckResult = checkResult;
			myConnectionPresentSetup = connectionPresentSetup;
			myResultsData = resultsData;
		}

		/// <summary>
		/// Color of iarea.
		/// </summary>
		public override Color Color
		{
			get
			{
				Color result;
				// Thresholds are tested from the highest down, so the first match wins. For
				// example, UC 0.95 with WarnCheckLevel 0.9 gives orange even though it also passes
				// the optimal level; UC exactly 1 is red.
				if (myCheckResult.UC >= 1)
					result = Brushes.Red.Color;
				else if (myCheckResult.UC >= myResultsData.WarnCheckLevel)
					result = Brushes.Orange.Color;
				else if (myCheckResult.UC >= myResultsData.OptimalCheckLevel)
					result = Brushes.Green.Color;
				else
					result = Brushes.LightGray.Color;
				// Brush colors are opaque with alpha 255, so the cap always yields alpha 45 and
				// the block is always translucent.
				result.A = Math.Min(result.A, (Byte)45);
				return result;
			}
		}
	}
}
