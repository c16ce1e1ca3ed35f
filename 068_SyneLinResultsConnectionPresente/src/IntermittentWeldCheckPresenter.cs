/*
 * Presents an intermittent weld in the color of its check result, with screw presentation turned
 * off and solid weld presentation turned on, using the same coloring rule as WeldCheckPresenter.
 */
namespace SyneLin.ResultsConnectionPresenter;

class IntermittentWeldCheckPresenter : ConnectionPresenter.IntermittentWeldPresenter
{
	System.Windows.Media.Color color;
	public IntermittentWeldCheckPresenter(
		ConnectionPresenter.IConnectionPresenterSetup connectionPresentSetup,
		GALVENO.Results.Presenter.IResultsData resultsData,
		CheckResultVM checkResult)
		: base(connectionPresentSetup,
			  checkResult.Subject as Connections.Model.IWeld,
			  enableScrewsPresentation: false)
	{
		// The color is computed only here, so later changes to the check result or the check
		// levels do not recolor this presenter.
		this.color = WeldCheckPresenter.GetColor(connectionPresentSetup, checkResult.UC, resultsData, checkResult);
	}

	protected override bool SolidWeldsPresentationEnabled => true;

	public override System.Windows.Media.Color Color => color;
}
