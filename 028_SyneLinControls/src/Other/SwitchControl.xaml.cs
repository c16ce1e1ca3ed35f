using SyneLin.Controls.Report;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;


namespace SyneLin.Controls.Other
{
    /// <summary>
    /// Interaction logic for SwitchControl.xaml
    /// </summary>
    public partial class SwitchControl : ListBox
    {
        public SwitchControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each click selects the next item in ItemsSource and wraps to the first after the last.
        /// Example: with A,B,C and C selected, A becomes selected. Items are compared with Equals,
        /// and if none matches the selection, nothing changes.
        /// </summary>
        private void myTxt_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (base.ItemsSource != null)
            {
                bool found = false;
                bool nextItemSelected = false;
                foreach (object item in base.ItemsSource)
                {
                    if(found)
                    {
                        base.SelectedItem = item;
                        nextItemSelected = true;
                        break;
                    }
                    if (object.Equals(item, base.SelectedItem))
                    {
                        found = true;
                    }
                }

                if (found && !nextItemSelected)
                {
                    // Getting here means the selection was found, so the source is not empty and
                    // MoveNext on a fresh enumerator lands on the first item.
                    IEnumerator enumerator = base.ItemsSource.GetEnumerator();
                    enumerator.MoveNext();
                    base.SelectedItem = enumerator.Current;
                }
            }
        }  

        /// <summary>
        /// The text block's DataContext follows SelectedItem, so it shows the selection's
        /// DisplayMemberPath, or the item itself when the path is empty. DisplayMemberPath is read
        /// only when the template loads.
        /// </summary>
        void OnContentLoaded(object sender, RoutedEventArgs e)
        {
            Binding tbBinding = new Binding("SelectedItem")
            {
                Source = this,
                Mode = BindingMode.OneWay
            };

            (sender as TextBlock).SetBinding(DataContextProperty, tbBinding);



            Binding ddBinding = new Binding(DisplayMemberPath != null ? DisplayMemberPath : "");

            (sender as TextBlock).SetBinding(TextBlock.TextProperty, ddBinding);

        }
    }
}
