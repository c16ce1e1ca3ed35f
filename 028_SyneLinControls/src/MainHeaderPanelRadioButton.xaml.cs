/*
 * Follows the same pattern as MainHeaderPanelComboBox, for a set of choices. Dependency properties
 * hold the items, selection, value and display paths, group name, images, disabled tooltip and
 * item template for the control's markup to bind. Three private handlers re-raise the inner click,
 * check and uncheck as bubbling routed events of this control. No selection-changed event is
 * raised here, so a change of selection can be seen only through SelectedItem or SelectedValue.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace SyneLin.Controls
{
    /// <summary>
    /// Interaction logic for MainHeaderPanelRadioButton.xaml
    /// </summary>
    public partial class MainHeaderPanelRadioButton : UserControl
    {
		/// <summary>
		/// Null defaults and no change callbacks, so setting these values runs no code in this
		/// class.
		/// </summary>
		public static readonly DependencyProperty ItemsSourceProperty =
			DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(MainHeaderPanelRadioButton), new UIPropertyMetadata(null));
		public IEnumerable ItemsSource
		{
			get { return (IEnumerable)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}

		public static readonly DependencyProperty SelectedItemProperty =
			DependencyProperty.Register("SelectedItem", typeof(object), typeof(MainHeaderPanelRadioButton), new UIPropertyMetadata(null));
		public object SelectedItem
		{
			get { return GetValue(SelectedItemProperty); }
			set { SetValue(SelectedItemProperty, value); }
		}

		public static readonly DependencyProperty SelectedValueProperty =
			DependencyProperty.Register("SelectedValue", typeof(object), typeof(MainHeaderPanelRadioButton), new UIPropertyMetadata(null));
		public object SelectedValue
		{
			get { return GetValue(SelectedValueProperty); }
			set { SetValue(SelectedValueProperty, value); }
		}

		/// <summary>
		/// Plain PropertyMetadata with null defaults: the paths stay null until set, and this class
		/// never resolves them against the items.
		/// </summary>
		public static readonly DependencyProperty SelectedValuePathProperty =
			DependencyProperty.Register("SelectedValuePath", typeof(string), typeof(MainHeaderPanelRadioButton), new PropertyMetadata(null));
		public string SelectedValuePath
		{
			get { return (string)GetValue(SelectedValuePathProperty); }
			set { SetValue(SelectedValuePathProperty, value); }
		}

		public static readonly DependencyProperty DisplayMemberPathProperty =
			DependencyProperty.Register("DisplayMemberPath", typeof(string), typeof(MainHeaderPanelRadioButton), new PropertyMetadata(null));
		public string DisplayMemberPath
		{
			get { return (string)GetValue(DisplayMemberPathProperty); }
			set { SetValue(DisplayMemberPathProperty, value); }
		}

		/// <summary>
		/// Registered without metadata, so IsChecked defaults to false and the object-typed
		/// properties below default to null.
		/// </summary>
		public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool), typeof(MainHeaderPanelRadioButton));
		public bool IsChecked
		{
			get { return (bool)GetValue(IsCheckedProperty); }
			set { SetValue(IsCheckedProperty, value); }
		}

		public static readonly DependencyProperty DisplayImageProperty = DependencyProperty.Register("DisplayImage", typeof(object), typeof(MainHeaderPanelRadioButton));
		public object DisplayImage
		{
			get { return GetValue(DisplayImageProperty); }
			set { SetValue(DisplayImageProperty, value); }
		}

		/// <summary>
		/// Typed object, so any value is accepted without conversion; a consumer that needs a
		/// string must convert it.
		/// </summary>
		public static readonly DependencyProperty GroupNameProperty = DependencyProperty.Register("GroupName", typeof(object), typeof(MainHeaderPanelRadioButton));
		public object GroupName
		{
			get { return GetValue(GroupNameProperty); }
			set { SetValue(GroupNameProperty, value); }
		}

		/// <summary>
		/// Nothing in this class switches to the disabled tooltip, the disabled image or
		/// DataItemTemplate; they take effect only through bindings that read them.
		/// </summary>
		public static readonly DependencyProperty DisabledTooltipProperty = DependencyProperty.Register("DisabledTooltip", typeof(object), typeof(MainHeaderPanelRadioButton));
		public object DisabledTooltip
		{
			get { return GetValue(DisabledTooltipProperty); }
			set { SetValue(DisabledTooltipProperty, value); }
		}

		public static readonly DependencyProperty DisabledDisplayImageProperty = DependencyProperty.Register("DisabledDisplayImage", typeof(object), typeof(MainHeaderPanelRadioButton));
		public object DisabledDisplayImage
		{
			get { return GetValue(DisabledDisplayImageProperty); }
			set { SetValue(DisabledDisplayImageProperty, value); }
		}

		public static readonly DependencyProperty DataItemTemplateProperty =
			DependencyProperty.Register("DataItemTemplate", typeof(DataTemplate), typeof(MainHeaderPanelRadioButton), new PropertyMetadata(null));
		public DataTemplate DataItemTemplate
		{
			get { return (DataTemplate)GetValue(DataItemTemplateProperty); }
			set { SetValue(DataItemTemplateProperty, value); }
		}

		/// <summary>
		/// These event names match the ones on MainHeaderPanelComboBox but are registered against
		/// this type, so they are distinct events, and a handler for one does not receive the
		/// other.
		/// </summary>
		public static readonly RoutedEvent CheckBoxClickEvent = EventManager.RegisterRoutedEvent("CheckBoxClick", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MainHeaderPanelRadioButton));
		public event RoutedEventHandler CheckBoxClick
		{
			add { AddHandler(CheckBoxClickEvent, value); }
			remove { RemoveHandler(CheckBoxClickEvent, value); }
		}

		public static readonly RoutedEvent CheckBoxCheckedEvent = EventManager.RegisterRoutedEvent("CheckBoxChecked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MainHeaderPanelRadioButton));
		public event RoutedEventHandler CheckBoxChecked
		{
			add { AddHandler(CheckBoxCheckedEvent, value); }
			remove { RemoveHandler(CheckBoxCheckedEvent, value); }
		}

		public static readonly RoutedEvent CheckBoxUnCheckedEvent = EventManager.RegisterRoutedEvent("CheckBoxUnChecked", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MainHeaderPanelRadioButton));
		public event RoutedEventHandler CheckBoxUnChecked
		{
			add { AddHandler(CheckBoxUnCheckedEvent, value); }
			remove { RemoveHandler(CheckBoxUnCheckedEvent, value); }
		}

		public MainHeaderPanelRadioButton()
        {
            InitializeComponent();
        }

		/// <summary>
		/// Each handler drops the inner event's arguments and raises a new event whose Source
		/// becomes this control.
		/// </summary>
		private void MainHeaderPanelCheckBox_Click(object sender, RoutedEventArgs e)
		{
			RoutedEventArgs newEventArgs = new(CheckBoxClickEvent);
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
    }
}
