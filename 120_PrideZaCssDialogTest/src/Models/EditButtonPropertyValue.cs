/*
 * Property-grid value wrapping the GeneralCssWsData that EditButtonControl edits.
 */
using SyneLin.WsLibCssService;
using PrideZa.PropertyGrid.Values;

namespace PrideZa.CssDialogTest.Models;

public class EditButtonPropertyValue {

    public required GeneralCssWsData WsData { get; set; }

}
