/*
 * Presents a weld in the color of its check result, with screws off and solid welds on. The color
 * is fixed at construction through GetColor, which the intermittent weld presenter also uses.
 */
namespace SyneLin.ResultsConnectionPresenter;

class WeldCheckPresenter : ConnectionPresenter.WeldPresenter
{
	System.Windows.Media.Color color;
	public WeldCheckPresenter(
		ConnectionPresenter.IConnectionPresenterSetup connectionPresentSetup,
		GALVENO.Results.Presenter.IResultsData resultsData,
		CheckResultVM checkResult)
		: base(connectionPresentSetup,
			  checkResult.Subject as Connections.Model.IWeld,
			  enableScrewsPresentation: false)
	{
		this.color = GetColor(connectionPresentSetup, checkResult.UC, resultsData, checkResult);
	}

	protected override bool SolidWeldsPresentationEnabled => true;

	public override System.Windows.Media.Color Color => color;

	internal static System.Windows.Media.Color GetColor(
		ConnectionPresenter.IConnectionPresenterSetup connectionPresentSetup,
		double uc,
		GALVENO.Results.Presenter.IResultsData resultsData,
		CheckResultVM myCheckResult)
	{
		System.Windows.Media.Color result;
		// Temperature drawing takes precedence over the UC thresholds. Otherwise the color is red
		// from 1, orange from the warning level, green-yellow from the optimal level, and light
		// gray below. Unlike the solid block color, alpha is left unchanged.
		if (connectionPresentSetup.DrawTemperature)
		{
			result = TemperaturePresenterOperatins.TempColor(myCheckResult);
		}
		else if (uc >= 1)
			result = System.Windows.Media.Brushes.Red.Color;
		else if (uc >= resultsData.WarnCheckLevel)
			result = System.Windows.Media.Brushes.Orange.Color;
		else if (uc >= resultsData.OptimalCheckLevel)
			result = System.Windows.Media.Brushes.GreenYellow.Color;
		else
			result = System.Windows.Media.Brushes.LightGray.Color;
		return result;

	}
}
