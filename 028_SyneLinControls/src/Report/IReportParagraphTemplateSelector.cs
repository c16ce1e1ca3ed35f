using SyneLin.WsBasicTypes.Report;
using System;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.Controls.Report
{
	/// <summary>
	/// Lets callers register one DataTemplate per paragraph type to choose how a paragraph is
	/// shown.
	/// </summary>
	public interface IReportParagraphTemplateSelector
	{
		/// <summary>
		/// Registers data template for the paragraph type
		/// </summary>
		/// <param name="itemType">The type of the paragraph</param>
		/// <param name="template">The template used for this type</param>
		void RegisterDataTemplate(Type itemType, DataTemplate template);
	}
}
