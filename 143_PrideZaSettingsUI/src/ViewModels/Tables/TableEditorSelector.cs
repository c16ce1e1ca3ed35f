/*
 * Maps a degradation model to its editor view model by runtime type: ConcreteDegradation and
 * ReinforcementDegradation each get their own view model, and anything else gives null. GetEditor
 * returns a new TableSimpleEditor on every call and ignores the view model passed.
 */
using GALVENO.ApplicationSettings.FireDesign;
using PrideZa.SettingsUI.Views;
using System.Windows.Controls;
using PrideZa.SettingsUI.TemplateSelectors;

namespace PrideZa.SettingsUI.ViewModels.Tables
{
    internal class TableEditorSelector : ITableEditorSelector
    {
        public Control GetEditor(IEditorViewModel tableVM)
        {
            return new TableSimpleEditor();
        }

        public IEditorViewModel GetEditorVM(object tableModel)
        {
            ConcreteDegradation conc = tableModel as ConcreteDegradation;

            if (conc != null)
            {
                return new ConcreteDegradationTableViewModel(conc);
            }

            ReinforcementDegradation reinf = tableModel as ReinforcementDegradation;

            if (reinf != null)
            {
                return new ReinforcementDegradationTableViewModel(reinf);
            }

            return null;
        }
    }
}
