/*
 * Turns element headers into a bindable list of pairs, each holding the header and the text to
 * show for it. Optionally the text is trimmed to the first word of the name.
 */
using SyneLin.MprlModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace PrideZa.ConnectionSharedSettings.UI.ViewModels
{
    public class DataSelectorDialogViewModel : Mvvm.Vm.BindableBase
    {
        private string title;
        public IMprlElementHeader selectedElement;
        public ObservableCollection<Tuple<IMprlElementHeader, string>> Elements { get; set; }

        public string Title { get => title; set => SetProperty(ref title, value, "Title"); }
        public IMprlElementHeader SelectedElement { get => selectedElement; set => SetProperty(ref selectedElement, value, "SelectedElement"); }
        public DataSelectorDialogViewModel(IList<IMprlElementHeader> elements, bool trimNames)
        {            
            Elements = new ObservableCollection<Tuple<IMprlElementHeader, string>>();
            foreach (IMprlElementHeader el in elements)
            {
                // With trimming on, only the text before the first space is kept, so "HEA 100"
                // shows as "HEA". A name with no space stays whole.
                string name = trimNames ? el.Name.Split(' ')[0] : el.Name;
                Elements.Add(
                    new Tuple<IMprlElementHeader, string>(el, name)
                    );
            }
        }
    }
}
