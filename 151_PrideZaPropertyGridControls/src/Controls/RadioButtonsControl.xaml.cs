/*
 * Builds a row of radio buttons from ItemsSource and keeps them in step with SelectedItem in both
 * directions. Whenever ItemsSource is replaced, the panel is rebuilt from scratch. Checking a
 * button writes the matching option into SelectedItem. Setting SelectedItem from outside checks
 * the matching button.
 */
using GALVENO.DataModel;
using PrideZa.PropertyGrid.Controls.BuildingBlocks;
using PrideZa.PropertyGrid.Types;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace PrideZa.PropertyGrid.Controls.Controls;

/// <summary>
/// Interaction logic for RadioButtonsControl.xaml.
/// </summary>
public partial class RadioButtonsControl : PGRadioButtonsControl<object, string>
{
    /// <summary>
    /// A new value calls SelectRadioButton, which checks the button whose option equals it.
    /// </summary>
    public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
        nameof(SelectedItem),
        typeof(RadioButtonsPropertyOption<object, string>),
        typeof(RadioButtonsControl),
        new PropertyMetadata(SelectedItemPropertyChanged));

    /// <summary>
    /// A new value calls UpdateRadioButtonsPanel, which rebuilds every button.
    /// </summary>
    public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
        nameof(ItemsSource),
        typeof(IReadOnlyList<RadioButtonsPropertyOption<object, string>>),
        typeof(RadioButtonsControl),
        new PropertyMetadata(ItemsSourcePropertyChanged));

    /// <summary>
    /// Initializes a new instance of the <see cref="RadioButtonsControl"/> class.
    /// </summary>
    public RadioButtonsControl()
    {
        this.InitializeComponent();
    }

    public RadioButtonsPropertyOption<object, string> SelectedItem
    {
        get { return (RadioButtonsPropertyOption<object, string>)this.GetValue(SelectedItemProperty); }
        set { this.SetValue(SelectedItemProperty, value); }
    }

    public IReadOnlyList<RadioButtonsPropertyOption<object, string>> ItemsSource
    {
        get { return (IReadOnlyList<RadioButtonsPropertyOption<object, string>>)this.GetValue(ItemsSourceProperty); }
        set { this.SetValue(ItemsSourceProperty, value); }
    }

    /// <summary>
    /// A null ItemsSource leaves the panel in UpdateRadioButtonsPanel without any options.
    /// </summary>
    private static void ItemsSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        => ((RadioButtonsControl)d).UpdateRadioButtonsPanel((IReadOnlyList<RadioButtonsPropertyOption<object, string>>)e.NewValue);

    private void UpdateRadioButtonsPanel(IReadOnlyList<RadioButtonsPropertyOption<object, string>> options)
    {
        this.radioButtonsPanel.ColumnDefinitions.Clear();

        // The Checked handlers are detached before the children are cleared, so buttons that have
        // been removed no longer write into SelectedItem.
        foreach (var child in this.radioButtonsPanel.Children.OfType<PGRadioButton>())
        {
            child.Checked -= this.RadioButton_Checked;
        }

        this.radioButtonsPanel.Children.Clear();

        // A null list counts as zero options, so the panel stays empty.
        for (int i = 0; i < (options?.Count ?? 0); ++i)
        {
            // Each option gets its own auto-width column, and button i is placed in column i
            // further down.
            ColumnDefinition columnDefinition = new ColumnDefinition()
            {
                Width = GridLength.Auto,
                SharedSizeGroup = "sharedSize"
            };

            this.radioButtonsPanel.ColumnDefinitions.Add(columnDefinition);
            // All buttons share one GroupName, so checking one unchecks the others.
            PGRadioButton radio = new PGRadioButton()
            {
                Content = options[i],
                GroupName = "Options",
                // The held selection is shown before the handler is attached, so it is not written back.
                IsChecked = options[i].Equals(this.SelectedItem),
            };
            radio.Checked += RadioButton_Checked;
            this.radioButtonsPanel.Children.Add(radio);

            Grid.SetColumn(radio, i);
            Grid.SetIsSharedSizeScope(radio, true);
        }
    }

    private void RadioButton_Checked(object sender, RoutedEventArgs e)
    {
        if (this.ItemsSource != null)
        {
            // The sender's Content is one of the option objects, so it is looked up again in
            // ItemsSource; First throws if no option equals it.
            this.SelectedItem = this.ItemsSource.First(option => option.Equals(((PGRadioButton)sender).Content));
        }
    }

    private static void SelectedItemPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        => ((RadioButtonsControl)d).SelectRadioButton((RadioButtonsPropertyOption<object, string>)e.NewValue);

    private void SelectRadioButton(RadioButtonsPropertyOption<object, string> newValue)
    {
        // FirstOrDefault yields null when the value is null or matches no button; in that case
        // nothing changes and the checked button stays as it was.
        PGRadioButton rb = this.radioButtonsPanel.Children.OfType<PGRadioButton>().FirstOrDefault(button => ((RadioButtonsPropertyOption<object, string>)button.Content).Equals(newValue));

        // ignore if already checked
        if (rb != null && rb.IsChecked == false)
        {
            rb.IsChecked = true;
        }
    }
}
