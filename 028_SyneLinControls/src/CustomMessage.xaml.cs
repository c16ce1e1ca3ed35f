/*
 * Shows a topmost message window with an icon, a configurable set of buttons, optional text or
 * combo input and a details area that can be toggled. Callers set Design, Buttons, InputType and
 * the input properties before the window loads, and UserControl_Loaded applies them in that order.
 * A button click sets IsResult (true for OK or Yes, false for No, null for Cancel) and calls
 * GoOnResult, which raises OnResult once and closes the window. If the window is closed any other
 * way, OnClosing sets the results to null and raises OnResult instead. ClosingByButtons keeps
 * these two paths from both reporting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using GALVENO.UI.Common.Dialogs.Metro;
using PrideZa.Diagnostics;


using Telerik.Windows.Controls;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;

namespace SyneLin.Controls;

public partial class ControlMessage
{
    #region Fields

    /// <summary>
    /// GoOnResult sets this to true just before Close, so OnClosing knows the result has already
    /// been reported.
    /// </summary>
    internal bool ClosingByButtons { get; set; }

    private const string ICONS_PATH = "/SyneLin.Controls;component/Message/Icon/";

    private static readonly IIdeaLogger ideaLogger =
        IdeaDiagnostics.GetLogger("common.gui.view.controlmessage");

    public MessageInputType InputType { get; set; }

    /// <summary>
    /// DetailsError_Click flips this flag, and the flag decides whether DetailsError is visible.
    /// </summary>
    public bool ShowDetails = false;

    private string myInputText;

    #endregion

    #region Constructors

    /// <summary>
    /// The combo values are set to null before InitializeComponent. With null, the ComboItemsSource
    /// setter skips its branch that would touch InputComboBox, which does not exist yet at that
    /// point.
    /// </summary>
    public ControlMessage()
    {
        InputType = MessageInputType.TextBlock;
        ComboSelectedItem = null;
        ComboItemsSource = null;
        Design = MessageDesign.Info;
        Buttons = MessageButtons.OK;

        InitializeComponent();

        // The border is set to zero for any theme except Office2016Theme. With no application
        // theme set, the XAML border stays.
        if (Telerik.Windows.Controls.StyleManager.ApplicationTheme != null &&
            Telerik.Windows.Controls.StyleManager.ApplicationTheme.GetType().Name != "Office2016Theme")
        {
            MessageBorder.BorderThickness = new Thickness(0);
        }// else keep default border for Office2016Theme :-)

        Topmost = true;
    }

    /// <summary>
    /// The chained constructor runs InitializeComponent first, so Message and Details can write
    /// straight into their text controls.
    /// </summary>
    public ControlMessage(string message, string details, MessageDesign design = MessageDesign.Info,
        MessageButtons buttons = MessageButtons.OK) : this()
    {
        this.Message = message;
        this.Details = details;
        this.Design = design;
        this.Buttons = buttons;
    }

    #endregion

    #region Properties

    public MessageDesign Design { get; set; }

    public MessageButtons Buttons { get; set; }

    /// <summary>
    /// No backing field is used; the value lives only in the TextBlock control.
    /// </summary>
    public string Message
    {
        get
        {
            return TextBlock.Text;
        }
        set
        {
            TextBlock.Text = value;
        }
    }

    public string Details
    {
        get
        {
            return DetailsError.Text;
        }
        set
        {
            DetailsError.Text = value;
        }
    }

    /// <summary>
    /// A non-null value makes InputTextBox visible, while null leaves its visibility alone. The
    /// stored text reaches the box only in InitializeInputType, and only when InputType is TextBox.
    /// </summary>
    public string InputText
    {
        get
        {
            return this.myInputText;
        }

        set
        {
            myInputText = value;

            if (value != null)
            {
                InputTextBox.Visibility = Visibility.Visible;
            }
        }
    }

    /// <summary>
    /// True means OK or Yes, false means No, and null means Cancel or a close without a button.
    /// </summary>
    public bool? IsResult { get; set; }

    public object ComboSelectedItem { get; set; }

    private IEnumerable<object> myComboItemsSource;
    /// <summary>
    /// As with InputText, a non-null value shows InputComboBox. The items are bound only at load,
    /// when InputType is ComboBox.
    /// </summary>
    public IEnumerable<object> ComboItemsSource
    {
        get { return myComboItemsSource; }
        set
        {
            myComboItemsSource = value;
            if (value != null)
            {
                InputComboBox.Visibility = Visibility.Visible;
            }
        }
    }

    #endregion

    #region Events

    public event EventHandler OnResult;

    /// <summary>
    /// The result is reported here only when the window was not closed through GoOnResult. Without
    /// this, closing from the title bar would leave subscribers waiting with no result.
    /// </summary>
    protected override void OnClosing(CancelEventArgs e)
    {
        ideaLogger.LogTrace("OnClosing start");

        base.OnClosing(e);

        if (ClosingByButtons)
        {
            ideaLogger.LogTrace("OnClosing end");
            return;
        }

        this.IsResult = null;
        this.Result = null;

        OnResult?.Invoke(this, EventArgs.Empty);

        ideaLogger.LogTrace("OnClosing end");
    }

    /// <summary>
    /// Read only for OK_Cancel, Yes_No and Yes_No_Cancel, where it moves the first focus to the
    /// Cancel or No button.
    /// </summary>
    public bool CancelFocus { get; set; }

    #endregion

    #region Methods

    #region Private

    /// <summary>
    /// InitializeInputType runs after InitializeButtons, so in ComboBox or TextBox mode the input
    /// control's Focus call comes last and overrides the button focus.
    /// </summary>
    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
        InitializeDesign();
        InitializeButtons();
        InitializeInputType();

        // Get owner's window
        Window ownerWindow = this.Owner as Window;

        if (ownerWindow != null)
        {
            ownerWindow.Focus();
        }

        this.Focus();
    }

    private void InitializeButtons()
    {
        OKButton.Content = Properties.Resources.OK;
        CancelButton.Content = Properties.Resources.Cancel;
        NoButton.Content = Properties.Resources.No;
        DetailsButton.Content = Properties.Resources.ShowDetails;

        // Yes_No and Yes_No_Cancel reuse OKButton with the Yes label, so Yes still runs
        // OKButton_Click. Nothing hides every button, so that window ends only through GoClose or
        // by closing it. A value with no case here leaves all four buttons as set in XAML.
        switch (Buttons)
        {
            case MessageButtons.OK:
                OKButton.Focus();
                NoButton.Visibility = Visibility.Collapsed;
                CancelButton.Visibility = Visibility.Collapsed;
                DetailsButton.Visibility = Visibility.Collapsed;
                break;
            case MessageButtons.Cancel:
                CancelButton.Focus();
                NoButton.Visibility = Visibility.Collapsed;
                OKButton.Visibility = Visibility.Collapsed;
                DetailsButton.Visibility = Visibility.Collapsed;
                break;
            case MessageButtons.OK_Cancel:
                if (CancelFocus)
                {
                    CancelButton.Focus();
                }
                else
                {
                    OKButton.Focus();
                }
                NoButton.Visibility = Visibility.Collapsed;
                DetailsButton.Visibility = Visibility.Collapsed;
                break;
            case MessageButtons.Yes_No:
                if (CancelFocus)
                {
                    NoButton.Focus();
                }
                else
                {
                    OKButton.Focus();
                }
                OKButton.Content = Properties.Resources.Yes;
                CancelButton.Visibility = Visibility.Collapsed;
                DetailsButton.Visibility = Visibility.Collapsed;
                break;
            case MessageButtons.Yes_No_Cancel:
                if (CancelFocus)
                {
                    CancelButton.Focus();
                }
                else
                {
                    OKButton.Focus();
                }
                OKButton.Content = Properties.Resources.Yes;
                DetailsButton.Visibility = Visibility.Collapsed;
                break;
            case MessageButtons.Nothing:
                OKButton.Visibility = Visibility.Collapsed;
                DetailsButton.Visibility = Visibility.Collapsed;
                NoButton.Visibility = Visibility.Collapsed;
                CancelButton.Visibility = Visibility.Collapsed;
                break;
            case MessageButtons.OK_Details:
                OKButton.Focus();
                // DetailsButton is focused second, so it ends up with the focus.
                DetailsButton.Focus();
                NoButton.Visibility = Visibility.Collapsed;
                CancelButton.Visibility = Visibility.Collapsed;
                break;
        }
    }

    private void InitializeDesign()
    {
        // A design with no case here leaves MessageIcon unchanged.
        switch (Design)
        {
            case MessageDesign.Info:
                this.setMessageIcon("info.png");
                break;
            case MessageDesign.Error:
                this.setMessageIcon("error.png");
                break;
            case MessageDesign.Warning:
                this.setMessageIcon("warning.png");
                break;
            case MessageDesign.Recycle:
                this.setMessageIcon("recycle.png");
                break;
            case MessageDesign.Help:
                this.setMessageIcon("Help.png");
                break;
            case MessageDesign.Confirm:
                this.setMessageIcon("Confirm.png");
                break;
            case MessageDesign.Wait:
                this.setMessageIcon("Wait.png");
                break;
        }
    }

    private void InitializeInputType()
    {
        switch (InputType)
        {
            case MessageInputType.TextBlock:
                InputComboBox.Visibility = Visibility.Collapsed;
                InputTextBox.Visibility = Visibility.Collapsed;
                break;

            // ComboBox and TextBox share one case and are told apart inside it. Each shows its own
            // control, hides the other and focuses it.
            case MessageInputType.ComboBox:
            case MessageInputType.TextBox:
                if (InputType == MessageInputType.ComboBox)
                {
                    InputComboBox.ItemsSource = ComboItemsSource;
                    InputComboBox.SelectedItem = ComboSelectedItem;

                    InputTextBox.Visibility = Visibility.Collapsed;
                    InputComboBox.Visibility = Visibility.Visible;
                    InputComboBox.Focus();
                }
                else
                {
                    InputTextBox.Text = InputText;
                    InputTextBox.Visibility = Visibility.Visible;
                    InputComboBox.Visibility = Visibility.Collapsed;
                    InputTextBox.Focus();
                }
                break;
        }
    }

    private void setMessageIcon(string imagePath)
    {
        // For example, "info.png" becomes "/SyneLin.Controls;component/Message/Icon/info.png".
        MessageIcon.Source = new BitmapImage(new Uri(ICONS_PATH + imagePath, UriKind.RelativeOrAbsolute));
    }

    private void OKButton_Click(object sender, RoutedEventArgs e)
    {
        // A visible text box wins whenever it holds text. Otherwise a visible combo with a
        // selection is used, and in every other case both outputs are cleared. An empty text box
        // in TextBox mode therefore gives InputText null. Assigning a non-null InputText here runs
        // its setter, which makes InputTextBox visible.
        if (InputTextBox.Visibility == Visibility.Visible && InputTextBox.Text.Length > 0)
        {
            this.InputText = InputTextBox.Text;
        }
        else if (InputComboBox.Visibility == Visibility.Visible && InputComboBox.SelectedItem != null)
        {
            this.InputText = InputComboBox.SelectedItem.ToString();
            this.ComboSelectedItem = InputComboBox.SelectedItem;
        }
        else
        {
            this.InputText = null;
            this.ComboSelectedItem = null;
        }

        this.IsResult = true;
        GoOnResult();
    }

    private void DetailsError_Click(object sender, RoutedEventArgs e)
    {
        ShowDetails = !ShowDetails;
        DetailsError.Visibility = ShowDetails ? Visibility.Visible : Visibility.Collapsed;
    }

    private void NoButton_Click(object sender, RoutedEventArgs e)
    {
        this.IsResult = false;
        GoOnResult();
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        this.IsResult = null;
        GoOnResult();
    }

    /// <summary>
    /// Distributes the Key message directly to the OK Button
    /// </summary>
    /// <param name="sender">Event Sender object</param>
    /// <param name="e">Event argument</param>
    private void keyDown(object sender, KeyEventArgs e)
    {
        // Invoking through the automation peer raises the OK button's Click as a real press would,
        // so OKButton_Click runs.
        if (e.Key == Key.Enter)
        {
            (new ButtonAutomationPeer(this.OKButton).GetPattern(PatternInterface.Invoke) as IInvokeProvider).Invoke();
        }
    }
    #endregion

    #region Internal

    /// <summary>
    /// IsResult is left as it is, so subscribers see whatever value was set before this call.
    /// </summary>
    internal void GoClose()
    {
        GoOnResult();
    }

    private void GoOnResult()
    {
        this.ClosingByButtons = true;

        // OnResult is cleared before the handler runs, so it is raised at most once. Close runs
        // only when a handler is subscribed. Because ClosingByButtons is already true, the later
        // OnClosing does not report a second time.
        if (OnResult != null)
        {
            EventHandler delegOnResult = OnResult;
            OnResult = null;
            delegOnResult(this, new EventArgs());
            this.Close();
        }
    }

    #endregion

    #endregion
}
