using System.Windows.Controls;
using PrideZa.SettingsUI.ViewModels.Tables;

namespace PrideZa.SettingsUI.TemplateSelectors
{
	/// <summary>
	/// Maps a table model to its view model and a view model to the control that edits it.
	/// </summary>
	public interface ITableEditorSelector
    {
        /// <summary>
        /// Returns the editor for the specified ViewModel
        /// </summary>
        /// <param name="tableVM">The editor view model</param>
        /// <returns>Returns table editor component</returns>
        Control GetEditor(IEditorViewModel tableVM);

        /// <summary>
        /// Returns the table editor view model
        /// </summary>
        /// <param name="tableModel">The underlying model</param>
        /// <returns>Editor View Model</returns>
        IEditorViewModel GetEditorVM(object tableModel);
    }
}
