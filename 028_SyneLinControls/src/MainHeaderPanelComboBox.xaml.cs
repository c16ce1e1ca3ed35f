/*
 * Wraps inner controls in a user control and exposes them in two ways. Dependency properties hold
 * the items, selection, selected value, check state and image for the control's markup to bind
 * against. The private handlers turn each inner click, check, uncheck and selection change into a
 * bubbling routed event raised by this control, so parents can listen on it by name.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.Controls
{
    /// <summary>
    /// Interaction logic for MainHeaderPanelComboBox.xaml
    /// </summary>
    public partial class MainHeaderPanelComboBox : UserControl
    {
		/// <summary>
		/// Registered with a null default and no change callback, so setting ItemsSource,
		/// SelectedItem or SelectedValue runs no code in this class.
		/// </summary>
		public static readonly DependencyProperty ItemsSourceProperty = 
			DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(MainHeaderPanelComboBox), new UIPropertyMetadata(null));
		public IEnumerable ItemsSource
		{
			get { return (IEnumerable)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}

		public static readonly DependencyProperty SelectedItemProperty =
			DependencyProperty.Register("SelectedItem", typeof(object), typeof(MainHeaderPanelComboBox), new UIPropertyMetadata(null));
		public object SelectedItem
		{
			get { return GetValue(SelectedItemProperty); }
			set { SetValue(SelectedItemProperty, value); }
		}

		public static readonly DependencyProperty SelectedValueProperty =
			DependencyProperty.Register("SelectedValue", typeof(object), typeof(MainHeaderPanelComboBox), new UIPropertyMetadata(null));
		public object SelectedValue
		{
			get { return GetValue(SelectedValueProperty); }
			set { SetValue(SelectedValueProperty, value); }
		}

		/// <summary>
		/// Registered without metadata, so IsChecked defaults to false and DisplayImage defaults to
		/// null.
		/// </summary>
		public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool), typeof(MainHeaderPanelComboBox));
		public bool IsChecked
		{
			get { return (bool)GetValue(IsCheckedProperty); }
			set { SetValue(IsCheckedProperty, value); }
		}

		public static readonly DependencyProperty DisplayImageProperty = DependencyProperty.Register("DisplayImage", typeof(object), typeof(MainHeaderPanelComboBox));
		public object DisplayImage
		{
			get { return GetValue(DisplayImageProperty); }
			set { SetValue(DisplayImageProperty, value); }
		}

		/// <summary>
		/// Bubble routing lets any ancestor handle these events through an attached or class
		/// handler, not only code that holds a reference to this control.
		/// </summary>
		public static readonly RoutedEvent CheckBoxClickEvent = EventManager.RegisterRoutedEvent("CheckBoxClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MainHeaderPanelComboBox));
		public event RoutedEventHandler CheckBoxClick
		{
			add { AddHandler(CheckBoxClickEvent, value); }
			remove { RemoveHandler(CheckBoxClickEvent, value); }
		}

		public static readonly RoutedEvent CheckBoxCheckedEvent = EventManager.RegisterRoutedEvent("CheckBoxChecked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MainHeaderPanelComboBox));
		public event RoutedEventHandler CheckBoxChecked
		{
			add { AddHandler(CheckBoxCheckedEvent, value); }
			remove { RemoveHandler(CheckBoxCheckedEvent, value); }
		}

		public static readonly RoutedEvent CheckBoxUnCheckedEvent = EventManager.RegisterRoutedEvent("CheckBoxUnChecked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MainHeaderPanelComboBox));
		public event RoutedEventHandler CheckBoxUnChecked
		{
			add { AddHandler(CheckBoxUnCheckedEvent, value); }
			remove { RemoveHandler(CheckBoxUnCheckedEvent, value); }
		}

		public static readonly RoutedEvent ComboBoxSelectionChangedEvent = EventManager.RegisterRoutedEvent("ComboBoxSelectionChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MainHeaderPanelComboBox));
		public event RoutedEventHandler ComboBoxSelectionChanged
		{
			add { AddHandler(ComboBoxSelectionChangedEvent, value); }
			remove { RemoveHandler(ComboBoxSelectionChangedEvent, value); }
		}

		public MainHeaderPanelComboBox()
        {
            InitializeComponent();
        }

		/// <summary>
		/// The inner event's arguments are not forwarded. The new args carry only the routed event,
		/// and RaiseEvent makes this control the Source, so handlers read state such as IsChecked
		/// from the control.
		/// </summary>
		private void MainHeaderPanelCheckBox_Click(object sender, RoutedEventArgs e)
		{
			RoutedEventArgs newEventArgs = new RoutedEventArgs(CheckBoxClickEvent);
			RaiseEvent(newEventArgs);
		}
	
		private void mainHeaderPanelCheckBox_Checked(object sender, RoutedEventArgs e)
		{
			RoutedEventArgs newEventArgs = new RoutedEventArgs(CheckBoxCheckedEvent);
			RaiseEvent(newEventArgs);
		}

		private void mainHeaderPanelCheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			RoutedEventArgs newEventArgs = new RoutedEventArgs(CheckBoxUnCheckedEvent);
			RaiseEvent(newEventArgs);
		}
		/// <summary>
		/// Handlers get no added or removed items; they can read SelectedItem or SelectedValue from
		/// the control.
		/// </summary>
		private void SelectorComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			RoutedEventArgs newEventArgs = new RoutedEventArgs(ComboBoxSelectionChangedEvent);
			RaiseEvent(newEventArgs);
		}
	}
}
