/*
 * A user control that shows a description line above an add button, a delete button and six more
 * numbered buttons, two to seven. Commands and command parameters for add, delete and buttons two
 * to five arrive as dependency properties. Each one's change callback copies the new value
 * straight onto its button. Labels, tooltips, enabled and visible states are plain CLR properties
 * that write through to the named buttons, and only tooltip text is cached in fields. Button
 * clicks are re-raised as the control's own events, and on Loaded the add and delete buttons are
 * collapsed unless a handler or command is already attached. A value converter formats a value
 * into a pattern string to build description text.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace SyneLin.Controls
{
  /// <summary>
  /// Interaction logic for HeaderTableControl.xaml
  /// </summary>
  public partial class HeaderTableControl : UserControl
  {
    /// <summary>
    /// Defaults to string.Empty, so OnDescriptionChanged only runs once a different value is
    /// assigned; until then myDescription keeps its own initial text.
    /// </summary>
    public static readonly DependencyProperty DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(HeaderTableControl),
      new UIPropertyMetadata(string.Empty, OnDescriptionChanged));

    /// <summary>
    /// Each command and parameter pair below follows one pattern: default null, and a change
    /// callback that assigns the new value to one button's Command or CommandParameter. Callbacks
    /// fire only on change, so a command set directly on the button survives until this property
    /// receives a different value.
    /// </summary>
    public static readonly DependencyProperty AddCommandProperty = DependencyProperty.Register("AddCommand", typeof(ICommand), typeof(HeaderTableControl),
      new UIPropertyMetadata(null, OnAddCmdChanged));
    public static readonly DependencyProperty AddCommandParamProperty = DependencyProperty.Register("AddCommandParam", typeof(object), typeof(HeaderTableControl),
      new UIPropertyMetadata(null, OnAddCmdParamChanged));

    /// <summary>
    /// The delete pair targets myDelButton; its command also decides, together with OnDeleteClick,
    /// whether UserControl_Loaded keeps that button visible.
    /// </summary>
    public static readonly DependencyProperty DeleteCommandProperty = DependencyProperty.Register("DeleteCommand", typeof(ICommand), typeof(HeaderTableControl),
      new UIPropertyMetadata(null, OnDeleteCmdChanged));
    public static readonly DependencyProperty DeleteCommandParamProperty = DependencyProperty.Register("DeleteCommandParam", typeof(object), typeof(HeaderTableControl),
      new UIPropertyMetadata(null, OnDeleteCmdParamChanged));

    /// <summary>
    /// Only buttons two to five get command properties; buttons six and seven are reached through
    /// OnSixClick and OnSevenClick or through their public accessors.
    /// </summary>
    public static readonly DependencyProperty ButtonTwoCommandProperty = DependencyProperty.Register("ButtonTwoCommand", typeof(ICommand), typeof(HeaderTableControl),
      new UIPropertyMetadata(null, OnButtonTwoCmdChanged));
    public static readonly DependencyProperty ButtonTwoCommandParamProperty = DependencyProperty.Register("ButtonTwoCommandParam", typeof(object), typeof(HeaderTableControl),
     new UIPropertyMetadata(null, OnButtonTwoCmdParamChanged));

    public static readonly DependencyProperty ButtonThreeCommandProperty = DependencyProperty.Register("ButtonThreeCommand", typeof(ICommand), typeof(HeaderTableControl),
      new UIPropertyMetadata(null, OnButtonThreeCmdChanged));
    public static readonly DependencyProperty ButtonThreeCommandParamProperty = DependencyProperty.Register("ButtonThreeCommandParam", typeof(object), typeof(HeaderTableControl),
     new UIPropertyMetadata(null, OnButtonThreeCmdParamChanged));

    public static readonly DependencyProperty ButtonFourCommandProperty = DependencyProperty.Register("ButtonFourCommand", typeof(ICommand), typeof(HeaderTableControl),
      new UIPropertyMetadata(null, OnButtonFourCmdChanged));
    public static readonly DependencyProperty ButtonFourCommandParamProperty = DependencyProperty.Register("ButtonFourCommandParam", typeof(object), typeof(HeaderTableControl),
     new UIPropertyMetadata(null, OnButtonFourCmdParamChanged));

    public static readonly DependencyProperty ButtonFiveCommandProperty = DependencyProperty.Register("ButtonFiveCommand", typeof(ICommand), typeof(HeaderTableControl),
      new UIPropertyMetadata(null, OnButtonFiveCmdChanged));
    public static readonly DependencyProperty ButtonFiveCommandParamProperty = DependencyProperty.Register("ButtonFiveCommandParam", typeof(object), typeof(HeaderTableControl),
     new UIPropertyMetadata(null, OnButtonFiveCmdParamChanged));

    #region Properties

    /// <summary>
    /// Setting this wrapper goes through SetValue, so a binding on Description and
    /// OnDescriptionChanged both see the change.
    /// </summary>
    public string Description
    {
      get { return (string)GetValue(DescriptionProperty); }
      set { SetValue(DescriptionProperty, value); }
    }

    public ICommand AddCommand
    {
      get { return (ICommand)GetValue(AddCommandProperty); }
      set { SetValue(AddCommandProperty, value); }
    }

    public string AddCommandParam
    {
      get { return (string)GetValue(AddCommandParamProperty); }
      set { SetValue(AddCommandParamProperty, value); }
    }

    public ICommand DeleteCommand
    {
      get { return (ICommand)GetValue(DeleteCommandProperty); }
      set { SetValue(DeleteCommandProperty, value); }
    }

    public string DeleteCommandParam
    {
      get { return (string)GetValue(DeleteCommandParamProperty); }
      set { SetValue(DeleteCommandParamProperty, value); }
    }

    public ICommand ButtonTwoCommand
    {
      get { return (ICommand)GetValue(ButtonTwoCommandProperty); }
      set { SetValue(ButtonTwoCommandProperty, value); }
    }

    /// <summary>
    /// Reaches the button through the public ButtonTwo accessor, which returns myButtonTwo, so the
    /// command lands on the same button that ButtonTwoText labels and IsEnabledTwo toggles. The
    /// cast of d holds because the property is registered with HeaderTableControl as owner.
    /// </summary>
    static void OnButtonTwoCmdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((d as HeaderTableControl).ButtonTwo as ButtonBase).Command = (ICommand)e.NewValue;
    }

    public object ButtonTwoCommandParam
    {
      get { return (object)GetValue(ButtonTwoCommandParamProperty); }
      set { SetValue(ButtonTwoCommandParamProperty, value); }
    }

    /// <summary>
    /// The raw NewValue is forwarded, so setting the property back to null also clears the
    /// parameter on the button.
    /// </summary>
    static void OnButtonTwoCmdParamChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((d as HeaderTableControl).ButtonTwo as ButtonBase).CommandParameter = e.NewValue;
    }

    public ICommand ButtonThreeCommand
    {
      get { return (ICommand)GetValue(ButtonThreeCommandProperty); }
      set { SetValue(ButtonThreeCommandProperty, value); }
    }

    static void OnButtonThreeCmdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((d as HeaderTableControl).ButtonThree as ButtonBase).Command = (ICommand)e.NewValue;
    }

    public object ButtonThreeCommandParam
    {
      get { return (object)GetValue(ButtonThreeCommandParamProperty); }
      set { SetValue(ButtonThreeCommandParamProperty, value); }
    }

    static void OnButtonThreeCmdParamChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((d as HeaderTableControl).ButtonThree as ButtonBase).CommandParameter = e.NewValue;
    }

    public ICommand ButtonFourCommand
    {
      get { return (ICommand)GetValue(ButtonFourCommandProperty); }
      set { SetValue(ButtonFourCommandProperty, value); }
    }

    static void OnButtonFourCmdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((d as HeaderTableControl).ButtonFour as ButtonBase).Command = (ICommand)e.NewValue;
    }

    public object ButtonFourCommandParam
    {
      get { return (object)GetValue(ButtonFourCommandParamProperty); }
      set { SetValue(ButtonFourCommandParamProperty, value); }
    }

    static void OnButtonFourCmdParamChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((d as HeaderTableControl).ButtonFour as ButtonBase).CommandParameter = e.NewValue;
    }

    public ICommand ButtonFiveCommand
    {
      get { return (ICommand)GetValue(ButtonFiveCommandProperty); }
      set { SetValue(ButtonFiveCommandProperty, value); }
    }

    static void OnButtonFiveCmdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((d as HeaderTableControl).ButtonFive as ButtonBase).Command = (ICommand)e.NewValue;
    }

    public object ButtonFiveCommandParam
    {
      get { return (object)GetValue(ButtonFiveCommandParamProperty); }
      set { SetValue(ButtonFiveCommandParamProperty, value); }
    }

    static void OnButtonFiveCmdParamChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((d as HeaderTableControl).ButtonFive as ButtonBase).CommandParameter = e.NewValue;
    }
    #endregion

    /// <summary>
    /// Each event is raised by its private click handler below with this control as sender, so
    /// subscribers learn which button was pressed only from which event fired.
    /// </summary>
    public event RoutedEventHandler OnAddClick;
    public event RoutedEventHandler OnDeleteClick;
    public event RoutedEventHandler OnTwoClick;
    public event RoutedEventHandler OnThreeClick;
    public event RoutedEventHandler OnFourClick;
    public event RoutedEventHandler OnFiveClick;
    public event RoutedEventHandler OnSixClick;
    public event RoutedEventHandler OnSevenClick;

    /// <summary>
    /// InitializeComponent connects the named elements such as myAddButton and myDescription, so
    /// every setter and change callback that touches them depends on construction having reached
    /// this call.
    /// </summary>
    public HeaderTableControl()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Writes the text block directly, so the displayed text follows Description only through this
    /// callback.
    /// </summary>
    static void OnDescriptionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      (d as HeaderTableControl).myDescription.Text = (string)e.NewValue;
    }

    /// <summary>
    /// A command assigned here before the control loads also stops UserControl_Loaded from
    /// collapsing the add button.
    /// </summary>
    static void OnAddCmdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((d as HeaderTableControl).myAddButton as ButtonBase).Command = (ICommand)e.NewValue;
    }

    static void OnAddCmdParamChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((d as HeaderTableControl).myAddButton as ButtonBase).CommandParameter = e.NewValue;
    }

    static void OnDeleteCmdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((d as HeaderTableControl).myDelButton as ButtonBase).Command = (ICommand)e.NewValue;
    }

    static void OnDeleteCmdParamChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ((d as HeaderTableControl).myDelButton as ButtonBase).CommandParameter = e.NewValue;
    }

    #region Buttons

    /// <summary>
    /// Each tooltip field is used by the ToolTip property whose number matches the field's name,
    /// wherever the field is declared.
    /// </summary>
    string myTwoTT;

    /// <summary>
    /// Tooltip of B2 button
    /// </summary>
    public string ButtonTwoToolTip
    {
      // The text is stored before being handed to ControlUtil, so the getter returns exactly what
      // was last set instead of reading anything back from the button.
      set
      {
        myTwoTT = value;
        ControlUtil.SetToolTipWrapping(myButtonTwo, value, 400);
      }
      get
      {
        return myTwoTT;
      }
    }



    string myThreeTT;

    /// <summary>
    /// Tooltip of B6 button
    /// </summary>
    public string ButtonSixToolTip
    {
      // Uses mySixTT, declared further down; member order inside a class does not matter in C#.
      set
      {
        mySixTT = value;
        ControlUtil.SetToolTipWrapping(myButtonSix, value, 400);
      }
      get
      {
        return mySixTT;
      }
    }

    string myFourTT;

    /// <summary>
    /// Tooltip of B7 button
    /// </summary>
    public string ButtonSevenToolTip
    {
      set
      {
        mySevenTT = value;
        ControlUtil.SetToolTipWrapping(myButtonSeven, value, 400);
      }
      get
      {
        return mySevenTT;
      }
    }

    string myFiveTT;

    /// <summary>
    /// Short label name of B2 button
    /// </summary>
    public string ButtonTwoText
    {
      // A non-null label sets the content and makes the button visible, while null only collapses
      // it and leaves the old Content in place. Example: setting "Export" and then null hides the
      // button, yet the getter still returns "Export".
      set
      {
        if (value != null)
        {
          myButtonTwo.Content = (object)value;
          myButtonTwo.Visibility = Visibility.Visible;
        }
        else
          myButtonTwo.Visibility = Visibility.Collapsed;
      }
      // Reads the label from the button itself, so a label assigned through ButtonText or directly
      // to Content is reported here too.
      get
      {
        return myButtonTwo.Content.ToString();
      }
    }

    string mySixTT;

    string mySevenTT;


    /// <summary>
    /// Tooltip of B3 button
    /// </summary>
    public string ButtonThreeToolTip
    {
      set
      {
        myThreeTT = value;
        ControlUtil.SetToolTipWrapping(myButtonThree, value, 400);
      }
      get
      {
        return myThreeTT;
      }
    }

    /// <summary>
    /// Short label name of B3 button
    /// </summary>
    public string ButtonThreeText
    {
      // Same rule as ButtonTwoText: null hides button three but keeps its previous content for the
      // getter.
      set
      {
        if (value != null)
        {
          myButtonThree.Content = (object)value;
          myButtonThree.Visibility = Visibility.Visible;
        }
        else
          myButtonThree.Visibility = Visibility.Collapsed;
      }
      get
      {
        return myButtonThree.Content.ToString();
      }
    }

    /// <summary>
    /// Tooltip of B4 button
    /// </summary>
    public string ButtonFourToolTip
    {
      set
      {
        myFourTT = value;
        ControlUtil.SetToolTipWrapping(myButtonFour, value, 400);
      }
      get
      {
        return myFourTT;
      }
    }

    /// <summary>
    /// Short label name of B4 button
    /// </summary>
    public string ButtonFourText
    {
      set
      {
        if (value != null)
        {
          myButtonFour.Content = (object)value;
          myButtonFour.Visibility = Visibility.Visible;
        }
        else
          myButtonFour.Visibility = Visibility.Collapsed;
      }
      get
      {
        return myButtonFour.Content.ToString();
      }
    }

    /// <summary>
    /// Tooltip of B5 button
    /// </summary>
    public string ButtonFiveToolTip
    {
      set
      {
        myFiveTT = value;
        ControlUtil.SetToolTipWrapping(myButtonFive, value, 400);
      }
      get
      {
        return myFiveTT;
      }
    }

    /// <summary>
    /// Short label name of B5 button
    /// </summary>
    public string ButtonFiveText
    {
      set
      {
        if (value != null)
        {
          myButtonFive.Content = (object)value;
          myButtonFive.Visibility = Visibility.Visible;
        }
        else
          myButtonFive.Visibility = Visibility.Collapsed;
      }
      get
      {
        return myButtonFive.Content.ToString();
      }
    }

    /// <summary>
    /// Short label name of B6 button
    /// </summary>
    public string ButtonSixText
    {
      set
      {
        if (value != null)
        {
          myButtonSix.Content = (object)value;
          myButtonSix.Visibility = Visibility.Visible;
        }
        else
          myButtonSix.Visibility = Visibility.Collapsed;
      }
      get
      {
        return myButtonSix.Content.ToString();
      }
    }

    /// <summary>
    /// Short label name of B7 button
    /// </summary>
    public string ButtonSevenText
    {
      set
      {
        if (value != null)
        {
          myButtonSeven.Content = (object)value;
          myButtonSeven.Visibility = Visibility.Visible;
        }
        else
          myButtonSeven.Visibility = Visibility.Collapsed;
      }
      get
      {
        return myButtonSeven.Content.ToString();
      }
    }

    /// <summary>
    /// Short label name of B2 button
    /// </summary>
    public string ButtonText
    {
      // Sets the same content as ButtonTwoText but never touches Visibility, so a button collapsed
      // by ButtonTwoText = null stays hidden after a new label is set here.
      set
      {
        myButtonTwo.Content = (object)value;
      }

      get
      {
        return myButtonTwo.Content.ToString();
      }
    }

    /// <summary>
    /// Tooltip for button
    /// </summary>
    public string AddButtonToolTip
    {
      // The tooltip goes straight onto the button without caching; the getter calls ToString on
      // whatever ToolTipService returns, so it expects a tooltip to have been set first.
      set
      {
        ToolTipService.SetToolTip(myAddButton, value);
      }

      get
      {
        return ToolTipService.GetToolTip(myAddButton).ToString();
      }
    }

    /// <summary>
    /// Tooltip for button
    /// </summary>
    public string ButtonToolTip
    {
      // Also targets the add button, so ButtonToolTip and AddButtonToolTip read and overwrite one
      // and the same tooltip.
      set
      {
        ToolTipService.SetToolTip(myAddButton, value);
      }

      get
      {
        return ToolTipService.GetToolTip(myAddButton).ToString();
      }
    }

    /// <summary>
    /// Gets or sets whether the button Add is enabled.
    /// </summary>
    public bool IsEnabledAdd
    {
      set
      {
        myAddButton.IsEnabled = value;
      }

      get
      {
        return myAddButton.IsEnabled;
      }
    }

    /// <summary>
    /// Gets or sets whether the button Add is Visible.
    /// </summary>
    public bool IsVisibleAdd
    {
      // Setting true before the control loads can be undone by UserControl_Loaded, which collapses
      // the add button again if it has neither an OnAddClick subscriber nor a command at that
      // moment.
      set
      {
        myAddButton.Visibility = (value == true) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
      }

      get
      {
        return myAddButton.Visibility == System.Windows.Visibility.Visible;
      }
    }

    /// <summary>
    /// Goes through the public ButtonDelete accessor, which returns myDelButton, so this is the
    /// same button IsEnabledDelete and DeleteButtonToolTip act on.
    /// </summary>
    public bool IsVisibleDelete
    {
      set
      {
        ButtonDelete.Visibility = (value == true) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
      }

      get
      {
        return ButtonDelete.Visibility == System.Windows.Visibility.Visible;
      }
    }

    /// <summary>
    /// Tooltip for button
    /// </summary>
    public string DeleteButtonToolTip
    {
      // Like AddButtonToolTip, the getter needs a tooltip already set, since it calls ToString on
      // the returned value.
      set
      {
        ToolTipService.SetToolTip(myDelButton, value);
      }

      get
      {
        return ToolTipService.GetToolTip(myDelButton).ToString();
      }
    }

    /// <summary>
    /// Gets or sets whether the button Delete is enabled.
    /// </summary>
    public bool IsEnabledDelete
    {
      set
      {
        myDelButton.IsEnabled = value;
      }

      get
      {
        return myDelButton.IsEnabled;
      }
    }

    /// <summary>
    /// Gets or sets whether the button B3 is enabled.
    /// </summary>
    public bool IsEnabledThree
    {
      set
      {
        myButtonThree.IsEnabled = value;
      }

      get
      {
        return myButtonThree.IsEnabled;
      }
    }

    /// <summary>
    /// Gets or sets whether the button B2 is enabled.
    /// </summary>
    public bool IsEnabledTwo
    {
      set
      {
        myButtonTwo.IsEnabled = value;
      }

      get
      {
        return myButtonTwo.IsEnabled;
      }
    }

    /// <summary>
    /// Gets or sets whether the button B4 is enabled.
    /// </summary>
    public bool IsEnabledFour
    {
      set
      {
        myButtonFour.IsEnabled = value;
      }

      get
      {
        return myButtonFour.IsEnabled;
      }
    }

    /// <summary>
    /// Gets or sets whether the button B5 is enabled.
    /// </summary>
    public bool IsEnabledFive
    {
      set
      {
        myButtonFive.IsEnabled = value;
      }

      get
      {
        return myButtonFive.IsEnabled;
      }
    }

    /// <summary>
    /// Gets or sets whether the button B6 is enabled.
    /// </summary>
    public bool IsEnabledSix
    {
      set
      {
        myButtonSix.IsEnabled = value;
      }

      get
      {
        return myButtonSix.IsEnabled;
      }
    }

    /// <summary>
    /// Gets or sets whether the button B7 is enabled.
    /// </summary>
    public bool IsEnabledSeven
    {
      set
      {
        myButtonSeven.IsEnabled = value;
      }

      get
      {
        return myButtonSeven.IsEnabled;
      }
    }
    #endregion

    /// <summary>
    /// Forwards the inner click as OnAddClick with a new RoutedEventArgs; the original event
    /// arguments and their source are not passed on.
    /// </summary>
    private void myAddButton_Click(object sender, RoutedEventArgs e)
    {
      // Skips raising when nothing is subscribed; in that case, without a command, the add button
      // was already collapsed on Loaded.
      if (OnAddClick != null)
        OnAddClick(this, new RoutedEventArgs());
    }

    private void myDelButton_Click(object sender, RoutedEventArgs e)
    {
      if (OnDeleteClick != null)
        OnDeleteClick(this, new RoutedEventArgs());
    }

    /// <summary>
    /// Button two has both this event and ButtonTwoCommand as ways to react to a click.
    /// </summary>
    private void myButtonTwo_Click(object sender, RoutedEventArgs e)
    {
      if (OnTwoClick != null)
        OnTwoClick(this, new RoutedEventArgs());

    }

    /// <summary>
    /// Button B2 control
    /// </summary>
    public Telerik.Windows.Controls.RadButton ButtonTwo { get { return myButtonTwo; } }

    /// <summary>
    /// Button B3 control
    /// </summary>
    public Telerik.Windows.Controls.RadButton ButtonThree { get { return myButtonThree; } }

    /// <summary>
    /// Button B4 control
    /// </summary>
    public Telerik.Windows.Controls.RadButton ButtonFour { get { return myButtonFour; } }

    /// <summary>
    /// Button B5 control
    /// </summary>
    public Telerik.Windows.Controls.RadButton ButtonFive { get { return myButtonFive; } }

    /// <summary>
    /// Button B6 control
    /// </summary>
    public Telerik.Windows.Controls.RadButton ButtonSix { get { return myButtonSix; } }

    /// <summary>
    /// Button B7 control
    /// </summary>
    public Telerik.Windows.Controls.RadButton ButtonSeven { get { return myButtonSeven; } }

    /// <summary>
    /// Add button control
    /// </summary>
    public Telerik.Windows.Controls.RadButton ButtonAdd { get { return myAddButton; } }
    /// <summary>
    /// Delete button control
    /// </summary>
    public Telerik.Windows.Controls.RadButton ButtonDelete { get { return myDelButton; } }

    /// <summary>
    /// Applies the visibility rules whenever Loaded fires, so subscriptions or commands added
    /// afterwards do not bring a collapsed add or delete button back; only IsVisibleAdd or
    /// IsVisibleDelete can. Loaded can fire again when the control re-enters the visual tree, which
    /// reapplies the rules.
    /// </summary>
    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
      // Example: with OnAddClick unsubscribed and AddCommand never set, the add button is
      // collapsed here even if IsVisibleAdd was set to true earlier.
      if (OnAddClick == null && myAddButton.Command == null)
        myAddButton.Visibility = System.Windows.Visibility.Collapsed;
      if (OnDeleteClick == null && myDelButton.Command == null)
        myDelButton.Visibility = System.Windows.Visibility.Collapsed;
      // The height shrinks to a fixed 25 only when both buttons are collapsed. Example: with only
      // OnDeleteClick subscribed, add collapses, delete stays visible and Height is left
      // unchanged.
      if (myAddButton.Visibility == System.Windows.Visibility.Collapsed && myDelButton.Visibility == System.Windows.Visibility.Collapsed)
        this.Height = 25;
    }

    private void myButtonThree_Click(object sender, RoutedEventArgs e)
    {
      if (OnThreeClick != null)
        OnThreeClick(this, new RoutedEventArgs());
    }

    private void myButtonFour_Click(object sender, RoutedEventArgs e)
    {
      if (OnFourClick != null)
        OnFourClick(this, new RoutedEventArgs());
    }

    private void myButtonFive_Click(object sender, RoutedEventArgs e)
    {
      if (OnFiveClick != null)
        OnFiveClick(this, new RoutedEventArgs());
    }

    /// <summary>
    /// Button six has no command property, so this event is its only click outlet through the
    /// control's own API.
    /// </summary>
    private void myButtonSix_Click(object sender, RoutedEventArgs e)
    {
      if (OnSixClick != null)
        OnSixClick(this, new RoutedEventArgs());
    }

    private void myButtonSeven_Click(object sender, RoutedEventArgs e)
    {
      if (OnSevenClick != null)
        OnSevenClick(this, new RoutedEventArgs());
    }
  }

  /// <summary>
  /// Builds description text in bindings by formatting the bound value into the converter
  /// parameter.
  /// </summary>
  public class HeaderTableControlDescriptionConverter : IValueConverter
  {
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // The parameter must be a string: another type fails the cast, and null makes the Contains
      // call below throw.
      string param = (string)parameter;
      // A pattern without a {0} placeholder gets one appended after a space, so the value always
      // appears. Example: parameter "Rows:" with value 12 gives "Rows: 12", while "{0} rows
      // selected" with value 3 gives "3 rows selected".
      if (!param.Contains("{0}"))
        param = param + " {0}";

      // This overload formats with the current culture, not the culture argument, and a null value
      // becomes an empty string. A pattern that uses any other index, such as {1}, throws
      // FormatException because only one argument is supplied.
      return String.Format(param, value);
    }

    /// <summary>
    /// Converting back is not supported, so a binding that uses this converter must stay one-way.
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new NotSupportedException();
    }
  }
}
