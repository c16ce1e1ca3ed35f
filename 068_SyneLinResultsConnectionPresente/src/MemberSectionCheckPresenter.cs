/*
 * Draws a member section as its base presenter does but colours it from the unity check of a check
 * result, banded by the results' warning and optimal levels.
 */
using SyneLin.ConnectionPresenter;
using SyneLin.ConnectionPresenter.Presenters;
using SyneLin.ConnectionPresenter.Structure;
using GALVENO.DataModel;
using GALVENO.Results.Presenter;
using GALVENO.PresentationStrategy;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using System;
using System.Linq;
using System.Windows.Media;

namespace SyneLin.ResultsConnectionPresenter
{
  /// <seealso cref="SyneLin.ConnectionPresenter.Presenters.MemberSectionPresenter" />
  public class MemberSectionCheckPresenter : MemberSectionPresenter
  {
    CheckResultVM myCheckResult;

    IConnectionPresenterSetup myConnectionPresentSetup;
    IResultsData myResultsData;

    /// <summary>
    /// Initializes a new instance of the <see cref="MemberSectionCheckPresenter"/> class.
    /// </summary>
    /// <param name="connectionPresentSetup">The connection present setup.</param>
    /// <param name="resultsData">The results data.</param>
    /// <param name="checkResult">The check results view model.</param>
    public MemberSectionCheckPresenter(IConnectionPresenterSetup connectionPresentSetup, IResultsData resultsData, CheckResultVM checkResult)
      : base(checkResult.Subject as MemberSectionVM, connectionPresentSetup)
    {
      this.myCheckResult = checkResult;
      this.myConnectionPresentSetup = connectionPresentSetup;
      this.myResultsData = resultsData;
    }

    /// <summary>
    /// Levels are tested from the top down: 1.0 and above is red, then the warning level gives
    /// orange, then the optimal level gives green-yellow, and anything below is light grey. For
    /// example, UC 0.8 with warn 0.9 and optimal 0.5 gives green-yellow; a warning level above 1.0
    /// never yields orange.
    /// </summary>
    public override Color Color
    {
      get
      {
        Color color;

        if (myCheckResult.UC >= 1.0)
        {
          color = Brushes.Red.Color;
        }
        else if (myCheckResult.UC >= myResultsData.WarnCheckLevel)
        {
          color = Brushes.Orange.Color;
        }
        else if (myCheckResult.UC >= myResultsData.OptimalCheckLevel)
        {
          color = Brushes.GreenYellow.Color;
        }
        else
        {
          color = Brushes.LightGray.Color;
        }

        // The member section is drawn translucent
        color.A = Math.Min(color.A, (byte)45);

        return color;
      }
    }
  }
}
