using System.Collections.Generic;
using System.ComponentModel;

namespace PrideZa.SettingsUI.ViewModels.Tables
{
    /// <summary>
    /// The Visual model for a table except for cost table
    /// </summary>
    public interface IEditorViewModel
	{
		/// <summary>
		/// Gets a value indicating whether the table is read only.
		/// </summary>
		bool ReadOnly { get; }

		/// <summary>
		/// Gets a value indicating whether the ViewModel is valid.
		/// </summary>
		bool IsValid { get; }

		/// <summary>
		/// Returns the actual model
		/// </summary>
		/// <returns>Returns the actual model</returns>
		object GetModel();
    }

    /// <summary>
    /// Validation state for a table; HasErrors and Errors are meant to agree, with Errors holding
    /// the messages to show.
    /// </summary>
    internal interface IValidationErrors
    {
		/// <summary>
		/// Gets a value indicating whether there are Errors.
		/// </summary>
		bool HasErrors { get; }

		/// <summary>
		/// Gets getter, which returns validation errors 
		/// </summary>
		IList<string> Errors {  get; }
    }

}
