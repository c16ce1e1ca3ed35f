using PrideZa.PropertyGrid.Commands;
using PrideZa.LibItemsInProjectEditor.Controls;
using SyneLin.WsLibCssService;

namespace PrideZa.LibItemsInProjectEditor
{
    /// <summary>
	/// CSS related commands
	/// </summary>
	public static class LibItemsInProjectEditorCommands
	{
		/// <summary>
		/// Opens CSS selector dialog and returns the result.
		/// </summary>
		public static readonly Command<ShapeControlValue, ShapeControlValue> OpenCssShapeDialog = new Command<ShapeControlValue, ShapeControlValue>("edit_shape2");

		/// <summary>
		/// Takes the current shape value and reports success as a bool.
		/// </summary>
		public static readonly Command<ShapeControlValue, bool> InitializeShapeControl = new Command<ShapeControlValue, bool>("initialize_shape2");

		/// <summary>
		/// Opens the general cross-section editor and returns the edited data.
		/// </summary>
		public static readonly Command<GeneralCssWsData, GeneralCssWsData> OpenGcssShapeDialog = new Command<GeneralCssWsData, GeneralCssWsData>("edit_gcss");
	}
}
