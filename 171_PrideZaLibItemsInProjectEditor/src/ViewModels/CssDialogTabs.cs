namespace PrideZa.LibItemsInProjectEditor.ViewModels
{
	/// <summary>
	/// The category tabs of the cross-section dialogs, each holding the shape buttons of one kind.
	/// </summary>
	public enum CssDialogTabs
	{
		ConcreteBasic,
		ConcreteAdvanced,
		SteelRolled,
		SteelWeldedComposed,
		ColdFormed,
		Composite,
		DRD,
		Timber,
		Cfst,
		Other,
		Parameters,
	}
}
