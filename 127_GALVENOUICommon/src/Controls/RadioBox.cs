using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace GALVENO.UI.Common.Controls
{
    /// <summary>
    /// Class represents selector with dynamic change between combo box control and group of radio buttons.
    /// </summary>
    [TemplatePart(Name = RadioStackPanelTemplatePart, Type = typeof(StackPanel))]
    [TemplatePart(Name = ComboBoxTemplatePart, Type = typeof(ComboBox))]
    public class RadioBox : Selector
    {
        /// <summary>
        /// The min items in combo number dependency property.
        /// </summary>
        public static readonly DependencyProperty MinItemsInComboProperty = DependencyProperty.Register(
            nameof(MinItemsInCombo),
            typeof(int),
            typeof(RadioBox),
            new UIPropertyMetadata(4, OnMinItemsInComboChanged));

        /// <summary>
        /// The Dependency property identifying Radios Orientation.
        /// </summary>
        public static readonly DependencyProperty RadiosOrientationProperty = DependencyProperty.Register(
            nameof(RadiosOrientation),
            typeof(Orientation),
            typeof(RadioBox),
            new PropertyMetadata(Orientation.Vertical));

        /// <summary>
        /// The radio stack panel template part.
        /// </summary>
        private const string RadioStackPanelTemplatePart = "PART_StackPanel";

        /// <summary>
        /// The combo box template part.
        /// </summary>
        private const string ComboBoxTemplatePart = "PART_ComboBox";

        /// <summary>
        /// The radio stack panel.
        /// </summary>
        private StackPanel radioStackPanel = null;

        /// <summary>
        /// The combo.
        /// </summary>
        private ComboBox combo = null;

        /// <summary>
        /// The is combo control.
        /// </summary>
        private bool isComboControl = false;

        /// <summary>
        /// Initializes static members of the <see cref="RadioBox"/> class.
        /// </summary>
        static RadioBox()
        {
            // Makes the theme style keyed by RadioBox apply. That style is where PART_StackPanel
            // and PART_ComboBox are looked up.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadioBox), new FrameworkPropertyMetadata(typeof(RadioBox)));
        }

        /// <summary>
        /// Gets or sets the min items in combo for switch between radio buttons and combo box control. 
        /// </summary>
        [Bindable(true)]
        public int MinItemsInCombo
        {
            get { return (int)GetValue(MinItemsInComboProperty); }
            set { SetValue(MinItemsInComboProperty, value); }
        }

        /// <summary>
        /// Gets or sets the radios orientation.
        /// </summary>
        /// <value>The radios orientation.</value>
        [Bindable(true)]
        public Orientation RadiosOrientation
        {
            get { return (Orientation)GetValue(RadiosOrientationProperty); }

            set { SetValue(RadiosOrientationProperty, value); }
        }

        /// <summary>
        /// When overridden in a derived class, is invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="M:System.Windows.Controls.Control.ApplyTemplate" />. In simplest terms, this means the method is called just before a UI element displays in an application. For more information, see Remarks.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            this.radioStackPanel = this.Template.FindName(RadioStackPanelTemplatePart, this) as StackPanel;
            this.combo = this.Template.FindName(ComboBoxTemplatePart, this) as ComboBox;

            // Parts are looked up before refreshing, because RefreshControl only touches parts
            // that were found.
            this.RefreshControl();
        }

        /// <summary>
        /// This method is invoked when the <see cref="P:System.Windows.Controls.ItemsControl.Items" /> property changes.
        /// </summary>
        /// <param name="e">Information about the event.</param>
        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);

            // A change in item count can cross the MinItemsInCombo threshold, so the presentation
            // is chosen again.
            this.RefreshControl();
        }

        /// <summary>
        /// Called when the <see cref="P:System.Windows.Controls.ItemsControl.ItemsSource" /> property changes.
        /// </summary>
        /// <param name="oldValue">Old value of the <see cref="P:System.Windows.Controls.ItemsControl.ItemsSource" /> property.</param>
        /// <param name="newValue">New value of the <see cref="P:System.Windows.Controls.ItemsControl.ItemsSource" /> property.</param>
        protected override void OnItemsSourceChanged(IEnumerable oldValue, IEnumerable newValue)
        {
            base.OnItemsSourceChanged(oldValue, newValue);

            this.RefreshControl();
        }

        /// <summary>
        /// Called when selection changed.
        /// </summary>
        /// <param name="e">Selection changed event args.</param>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);

            // Only radio mode needs manual syncing, because in combo mode the combo's SelectedItem
            // is bound to this control's. Only the first added item is checked, as the selection
            // is single.
            if (!this.isComboControl && this.radioStackPanel != null && e.AddedItems.Count > 0)
            {
                var addedItem = e.AddedItems[0];
                foreach (var item in this.radioStackPanel.Children)
                {
                    // Matching uses Equals, so ListItemData items match by Value even when they
                    // are different instances.
                    if (item is RadioButtonBox radio && radio.Item.Equals(addedItem))
                    {
                        radio.IsChecked = true;
                        break;
                    }
                }
            }

            // The routed SelectionChanged is marked handled for every change, so ancestors see it
            // only through handlers registered with handledEventsToo.
            e.Handled = true;
        }

        /// <summary>
        /// Called when min items in combo changed.
        /// Refresh control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void OnMinItemsInComboChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            (sender as RadioBox).RefreshControl();
        }

        /// <summary>
        /// Refreshes the select change radio buttons or combo box control.
        /// </summary>
        private void RefreshControl()
        {
            // A presentation is chosen only for ItemsSource-driven content. Items added directly
            // to Items with no ItemsSource never build radios or show the combo.
            if (this.ItemsSource == null)
            {
                return;
            }

            // Lists at or above the threshold use the combo. With the default of 4, three items
            // give radio buttons and four give a drop-down.
            if (this.Items.Count >= this.MinItemsInCombo)
            {
                this.RefreshComboBoxControl();
                this.isComboControl = true;
            }
            else
            {
                this.RefreshRadioStackPanelControl();
                this.isComboControl = false;
            }
        }

        /// <summary>
        /// Refreshes the combo box control.
        /// </summary>
        private void RefreshComboBoxControl()
        {
            // Without the combo part nothing is bound or shown, yet RefreshControl still records
            // combo mode.
            if (this.combo == null)
            {
                return;
            }

            // Each refresh rebinds SelectedValuePath, ItemsSource, SelectedItem and
            // DisplayMemberPath of the combo to this control, replacing earlier bindings.
            // SelectedItem binds two-way by default, so a pick in the combo updates this control's
            // selection.
            var selectedValue = new Binding(SelectedValuePathProperty.Name) { Source = this };
            this.combo.SetBinding(SelectedValuePathProperty, selectedValue);

            var itemsSourceBinding = new Binding(ItemsSourceProperty.Name) { Source = this };
            this.combo.SetBinding(ItemsSourceProperty, itemsSourceBinding);

            var selectedItemBinding = new Binding(SelectedItemProperty.Name) { Source = this };
            this.combo.SetBinding(SelectedItemProperty, selectedItemBinding);

            var displayMemberPathBinding = new Binding(DisplayMemberPathProperty.Name) { Source = this };
            this.combo.SetBinding(DisplayMemberPathProperty, displayMemberPathBinding);

            this.SetComboVisibility(Visibility.Visible);
            this.SetRadioStackPanelVisibility(Visibility.Collapsed);
        }

        /// <summary>
        /// Refreshes the radio stack panel control.
        /// </summary>
        private void RefreshRadioStackPanelControl()
        {
            if (this.radioStackPanel == null)
            {
                return;
            }

            foreach (var child in this.radioStackPanel.Children)
            {
                if (child is RadioButtonBox radioButton)
                {
                    // Handlers are detached before the old buttons are cleared, so discarded
                    // buttons no longer write to SelectedItem.
                    radioButton.Checked -= this.RadioChecked;
                }
            }

            this.radioStackPanel.Children.Clear();

            // RadiosOrientation has no change callback. A new orientation takes effect only at the
            // next rebuild.
            this.radioStackPanel.Orientation = this.RadiosOrientation;

            foreach (var item in this.Items)
            {
                RadioButtonBox radioButton = new RadioButtonBox(item, this.DisplayMemberPath);
                // IsChecked is set before Checked is hooked, so marking the current selection does
                // not write SelectedItem back.
                radioButton.IsChecked = item.Equals(this.SelectedItem);
                radioButton.Checked += this.RadioChecked;
                this.radioStackPanel.Children.Add(radioButton);
            }

            this.SetRadioStackPanelVisibility(Visibility.Visible);
            this.SetComboVisibility(Visibility.Collapsed);
        }

        /// <summary>
        /// Called when new radio button click event handler.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void RadioChecked(object sender, RoutedEventArgs e)
        {
            if (sender is RadioButtonBox senderButton)
            {
                // Only checking a radio changes the selection; unchecking has no handler.
                this.SelectedItem = senderButton.Item;
            }
        }

        /// <summary>
        /// Sets the radio stack panel visibility.
        /// </summary>
        /// <param name="visibility">Visibility value.</param>
        private void SetRadioStackPanelVisibility(Visibility visibility)
        {
            if (this.radioStackPanel != null)
            {
                this.radioStackPanel.Visibility = visibility;
            }
        }

        /// <summary>
        /// Sets the combo visibility.
        /// </summary>
        /// <param name="visibility">Visibility value.</param>
        private void SetComboVisibility(Visibility visibility)
        {
            if (this.combo != null)
            {
                this.combo.Visibility = visibility;
            }
        }
    }
}
