/*
 * Bindable view model for a dialog window: Title raises change notification through SetProperty,
 * while the minimum size, resize mode and sizing mode are fixed defaults that subclasses can
 * override.
 */
using MahApps.Metro.Controls;
using System.Windows;
using PrideZa.Mvvm.Vm;

namespace SyneLin.Controls.Other
{
    public class ModelDialogWindowViewModel : BindableBase
    {
        private string _title = string.Empty;

        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                SetProperty(ref _title, value);
            }
        }

        public virtual double MinHeight => 0;

        public virtual double MinWidth => 0;

        public virtual ResizeMode ResizeMode => ResizeMode.NoResize;

        public virtual SizeToContent SizeToContent => SizeToContent.Manual;
    }
}
