/*
 * Describes which cross-section categories a selector dialog offers, as init-only flags that
 * default to false, with three shared presets.
 */
namespace PrideZa.LibItemsInProjectEditor;

public class CssSelectorDialogFilter
{
	public bool GeneralCss { get; init; }

	public bool ConcreteBasic { get; init; }

	public bool ConcreteAdvanced { get; init; }

	public bool SteelRolled { get; init; }

	public bool SteelWeldedComposed { get; init; }

	public bool ColdFormed { get; init; }

	public bool Composite { get; init; }

	public bool DRD { get; init; }

	public bool Timber { get; init; }

	/// <summary>
	/// Steel and ConnectionSteel differ only in Timber, and the explicit Timber = false here
	/// matches the default. Concrete leaves the general category out.
	/// </summary>
	public static readonly CssSelectorDialogFilter Steel = new CssSelectorDialogFilter()
	{
		GeneralCss = true,
		SteelRolled = true,
		SteelWeldedComposed = true,
		ColdFormed = true,
		Timber = false
	};

	public static readonly CssSelectorDialogFilter Concrete = new CssSelectorDialogFilter()
	{
		GeneralCss = false,
		ConcreteBasic = true,
		ConcreteAdvanced = true
	};

	public static readonly CssSelectorDialogFilter ConnectionSteel = new CssSelectorDialogFilter()
	{
		GeneralCss = true,
		SteelRolled = true,
		SteelWeldedComposed = true,
		ColdFormed = true,
		Timber = true
	};
}
