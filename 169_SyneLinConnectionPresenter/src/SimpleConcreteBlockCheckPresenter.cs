/*
 * Draws the plate behind a check result, tinted by that result's unity check instead of the usual
 * plate color.
 */
using CI.Presenter;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter
{
	internal class SimpleConcreteBlockCheckPresenter : PlatePresenter
	{
		private SimpleResultVM myCheckResult;
		IConnectionPresenterSetup myConnectionPresentSetup;
		public SimpleConcreteBlockCheckPresenter(IConnectionPresenterSetup connectionPresentSetup, SimpleResultVM checkResult)
			: base(connectionPresentSetup, checkResult.Subject as Connections.Model.IPlate, true)
		{
			myCheckResult = checkResult;
			myConnectionPresentSetup = connectionPresentSetup;
		}

		/// <summary>
		/// Uses the same thresholds as the bolt check: 1.0 or more is red, from 0.95 orange, from
		/// 0.6 green-yellow, and below that light gray. Alpha is then capped at 45, so a UC of 0.7
		/// gives green-yellow at alpha 45.
		/// </summary>
		public override Color Color
		{
			get
			{
				Color color = Brushes.Red.Color;

				if (myCheckResult.UC >= 1.0)
				{
					color = Brushes.Red.Color;
				}
				else if (myCheckResult.UC >= 0.95)
				{
					color = Brushes.Orange.Color;
				}
				else if (myCheckResult.UC >= 0.6)
				{
					color = Brushes.GreenYellow.Color;
				}
				else
				{
					color = Brushes.LightGray.Color;
				}
				color.A = System.Math.Min(color.A, (byte)45);

				return color;
			}
		}
	}
}
