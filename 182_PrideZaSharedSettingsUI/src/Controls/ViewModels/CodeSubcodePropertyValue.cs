/*
 * Holds a code combobox value and a subcode combobox value, both using image-and-description
 * pairs, as read-only properties fixed at construction.
 */
using PrideZa.PropertyGrid.Controls.Controls;
using PrideZa.PropertyGrid.Types;
using PrideZa.SharedSettings.Models;

namespace PrideZa.SharedSettings.UI.Controls.ViewModels;

public class CodeSubcodePropertyValue
{
	/// <summary>
	/// Both arguments are stored as given, with no null checks.
	/// </summary>
	public CodeSubcodePropertyValue(ComboboxPropertyValue<Codes, ImageSourceDescriptionPair> codePropertyValue, ComboboxPropertyValue<Subcodes, ImageSourceDescriptionPair> subcodesPropertyValue)
	{
		CodePropertyValue = codePropertyValue;
		SubcodesPropertyValue = subcodesPropertyValue;
	}

	public ComboboxPropertyValue<Codes, ImageSourceDescriptionPair> CodePropertyValue { get; }
	public ComboboxPropertyValue<Subcodes, ImageSourceDescriptionPair> SubcodesPropertyValue { get; }
}
