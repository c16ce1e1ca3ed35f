/*
 * Action button labeled "..." that opens a table editor for the item's Content. The template
 * selector builds an editor view model from a clone and an editor control for it, and then a
 * view-only or an edit dialog is shown.
 */
using PrideZa.Mvvm.Command;
using PrideZa.SettingsUI.TemplateSelectors;
using PrideZa.SettingsUI.ViewModels.Tables;
using PrideZa.SettingsUI.Views.HierarchicalItems;
using System;
using System.Windows;

namespace PrideZa.SettingsUI.Views.HierarchicalItems
{
    internal class TableEditorItem : ActionButtonItem
    {
        private ITableEditorSelector myTemplateSelector;

        public TableEditorItem(ITableEditorSelector templateSelector)
        {
            this.ButtonContent = "...";
            this.ActionCommand = new DelegateCommand(OnEditTable, CanEditTable);
            myTemplateSelector = templateSelector;
        }

        private bool CanEditTable()
        {
            return true;
        }

        private void OnEditTable()
        {
            // Content must implement ICloneable. The editor works on the clone, so cancelling
            // leaves Content untouched.
            IEditorViewModel editorDataContext = myTemplateSelector.GetEditorVM((this.Content as ICloneable).Clone());
            System.Windows.Controls.Control editor = myTemplateSelector.GetEditor(editorDataContext);

            if (editorDataContext.ReadOnly)
            {
                Window tableEditWindow = new ViewDialog(editor, this.Title) { DataContext = editorDataContext };

                tableEditWindow.ShowDialog();
            }
            else
            {
                Window tableEditWindow =
                    new EditDialog(editor, this.Title) { DataContext = editorDataContext };

                // Only a true dialog result applies the edit; false and null both count as cancel.
                if (tableEditWindow.ShowDialog() ?? false)
                {
                    // Content is replaced with the edited model, not merged into the old one.
                    this.Content = editorDataContext.GetModel();
                }
            }
        }
    }
}
