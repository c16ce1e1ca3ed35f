/*
 * Backstage item that runs a bound command each time it becomes selected, passing
 * OnItemSelectedCommandParameter. Deselection runs nothing.
 */
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace SyneLin.Controls.Ribbon
{
    public class SelectableRadRibbonBackstageItem : RadRibbonBackstageItem
    {
        public static readonly DependencyProperty OnItemSelectedCommandProperty =
            DependencyProperty.Register("OnItemSelectedCommand", typeof(ICommand), typeof(SelectableRadRibbonBackstageItem));

        /// <summary>
        /// Defaults to null, so the command receives null unless a parameter is set or bound.
        /// </summary>
        public static readonly DependencyProperty OnItemSelectedCommandParameterProperty =
            DependencyProperty.Register("OnItemSelectedCommandParameter", typeof(object), typeof(SelectableRadRibbonBackstageItem), new PropertyMetadata(null));

        public ICommand OnItemSelectedCommand
        {
            get => (ICommand)GetValue(OnItemSelectedCommandProperty);
            set => SetValue(OnItemSelectedCommandProperty, value);
        }

        public object OnItemSelectedCommandParameter
        {
            get => GetValue(OnItemSelectedCommandParameterProperty);
            set => SetValue(OnItemSelectedCommandParameterProperty, value);
        }

        /// <summary>
        /// The base handler runs first, and the command executes only when the new value is true.
        /// CanExecute is not consulted, so a command whose CanExecute is false still runs.
        /// </summary>
        protected override void OnIsSelectedChanged(bool oldValue, bool newValue)
        {
            base.OnIsSelectedChanged(oldValue, newValue);
            if (newValue && OnItemSelectedCommand != null)
            {
                OnItemSelectedCommand.Execute(OnItemSelectedCommandParameter);
            }
        }
    }
}
