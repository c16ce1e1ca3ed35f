/*
 * Backs a pick-one dialog: a title, a list of strings and the chosen string, with change
 * notification on Title and SelectedElement.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PrideZa.Mvvm.Vm;

namespace PrideZa.SettingsUI.ViewModels
{
    public class SimpleDialogViewModel : BindableBase
    {
        private string title;
        public string selectedElement;

        public ObservableCollection<string> Elements { get; set; }

        public string Title
        {
            get { return title; }
            set { SetProperty(ref title, value); }
        }

        public string SelectedElement
        {
            get { return selectedElement; }
            set { SetProperty(ref selectedElement, value); }
        }

        public SimpleDialogViewModel(IList<string> elements)
        {
            // Copies the given list, so later changes to it do not reach Elements.
            Elements = new ObservableCollection<string>(elements);
        }
    }
}
