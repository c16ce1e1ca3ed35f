/*
 * Holds a bindable view model passed in at construction and exposes it, typed as object and
 * read-only, through Model.
 */
using PrideZa.Mvvm.Vm;
using System.Windows.Media.Animation;

namespace PrideZa.SettingsUI.ViewModels
{
    internal class EditDialogViewModel : BindableBase
    {
        private object myModel;
        
        public EditDialogViewModel(BindableBase modelVM)
        {
            myModel = modelVM;
        }

        public object Model { get { return this.myModel; } }
    }
}
