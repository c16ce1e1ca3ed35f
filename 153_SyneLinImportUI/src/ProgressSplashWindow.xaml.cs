using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Threading;

namespace SyneLin.ImportUI
{
    /// <summary>
    /// Window with progress indication. 
    /// It can be used as a inactive progress indication when the the duration time is unknown.
    /// </summary>
    public partial class ProgressSplashWindow : Window
    {
        //These constants are for hiding X button on the window.
        //They are used in SetWindowLong(...) function for changing this setting.
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;
        private const int GWL_HWNDPARENT = -8;

        //This function is necessary for getting value of widow settings
        //We need this value to be able to change them
        [DllImport("user32.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        //Function for changing window settings
        [DllImport("user32.dll")]
        private static extern int SetWindowLong(IntPtr hwnd, int index, int newStyle);

        //Brings the window to the top of the Z order.
        [DllImport("user32.dll")]
        private static extern int BringWindowToTop(int hWnd);

        //Auto rest event for pausing code untill loading of window is completed.
        //AutoResetEvent is used on this place to remain reference for OnLoad function.
        private AutoResetEvent startEvent;

        bool _isFirstTimeLoaded = true;

        private IntPtr ownerHandle = IntPtr.Zero;

        /// <summary>
        /// Constructor of the progress splash screen.
        /// </summary>
        /// <param name="text">The text above the animation - usually progress description.</param>
        /// <param name="header">The header of the splash screen.</param>
        /// <param name="showCancelButton">Indicates whether the cancel button should appear.</param>
        /// <param name="startEvent">The AutoResetEvent will be set when the window is loaded - null if you don't need to wait for window initialization.</param>
        public ProgressSplashWindow(string text, string header, bool showCancelButton = false, AutoResetEvent startEvent = null)
        {
            //This line is for ui automation recognize this class if need be.
            SetValue(AutomationProperties.AutomationIdProperty, "progressSplashScreenWindow");

            this.startEvent = startEvent;

            // Clears any earlier signal, so a waiter reusing this event is released only by this
            // window's Loaded handler.
            if (startEvent != null)
                startEvent.Reset();

            _isFirstTimeLoaded = true;
            ownerHandle = IntPtr.Zero;

            // Must run before the text blocks and the cancel button are touched, because they are
            // created here.
            InitializeComponent();
            

            textBlock1.Text = text;
            textBlock2.Text = header;

            // Collapsed rather than Hidden, so the button takes no space and the height-sized
            // window shrinks.
            if (!showCancelButton)
                CancelButtonVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Creates splash window with owner parameter.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="header"></param>
        /// <param name="showCancelButton"></param>
        /// <param name="ownerHandle"></param>
        public ProgressSplashWindow(string text, string header, bool showCancelButton, IntPtr ownerHandle)
        {
            // With this overload startEvent stays null, so the Loaded handler signals no one.
            _isFirstTimeLoaded = true;
            this.ownerHandle = ownerHandle;
            InitializeComponent();

            textBlock1.Text = text;
            textBlock2.Text = header;

            if (!showCancelButton)
                CancelButtonVisibility = Visibility.Collapsed;
        }       

        /// <summary>
        /// Sets the progress message below the animation - the part of the splash window.
        /// </summary>
        /// <param name="message">The messge.</param>
        public void SetProgressMessage(string message)
        {
            // Queued asynchronously on the window's thread, so any thread may call this, and the
            // text changes only after this returns. The message must not be null, because the
            // callback calls ToString on it.
            Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                new DispatcherOperationCallback(delegate(object s)
                {
                    textBlock3.Text = s.ToString();
                    return null;
                }), message);
        }

        /// <summary>
        /// Sets the progress message for a percentage.
        /// </summary>
        /// <param name="percent">The percentage.</param>
        public void SetPercentMessage(double percent)
        {
            // NaN clears the message instead of showing a number.
            if (double.IsNaN(percent))
            {
                SetProgressMessage("");
            }
            else
            {
                // percent is a fraction. The cast truncates toward zero, so 0.456 shows "45%" and
                // 1.0 shows "100%".
                int percentInt = (int)(percent * 100);
                SetProgressMessage(string.Format("{0}%", percentInt));
            }
        }

        /// <summary>
        /// Sets the text in the header area.
        /// </summary>
        /// <param name="message">The message.</param>
        public void SetHeader(string message)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                new DispatcherOperationCallback(delegate(object s)
                {
                    textBlock2.Text = s.ToString();
                    return null;
                }), message);
        }

        /// <summary>
        /// Sets the text in the first part of the splash window - visible above the progress animation.
        /// </summary>
        /// <param name="message">The message.</param>
        public void SetText(string message)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.Normal,
                new DispatcherOperationCallback(delegate(object s)
                {
                    textBlock1.Text = s.ToString();
                    return null;
                }), message);
        }

        /// <summary>
        /// The event to notify the cancel happend
        /// </summary>
        public event EventHandler CancellationEvent;

        /// <summary>
        /// Gets or sets the visibility of the cancel button.
        /// </summary>
        public Visibility CancelButtonVisibility
        {
            get { return this.cancelButton.Visibility; }
            set { this.cancelButton.Visibility = value; }
        }

        /// <summary>
        /// Brings the window on top.
        /// </summary>
        public void BringOnTop()
        {
            // Posted to the window's thread so the handle is read there. Callers on any thread
            // return at once.
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, new DispatcherOperationCallback(delegate(object s)
            {
                BringOnTop2();
                return null;
            }), null);
        }

        private void BringOnTop2()
        {

            IntPtr hWnd = (new WindowInteropHelper(this)).Handle;

            BringWindowToTop(hWnd.ToInt32());


        }
        /// <summary>
        /// Handles the Loaded event of the window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The event data.</param>
        void Window_Loaded(object sender, RoutedEventArgs e)
        {

            // Loaded can fire more than once during the window's lifetime. The owner is attached
            // only on the first one.
            if (_isFirstTimeLoaded)
            {
                SetOwnerWindow(this, ownerHandle);

                _isFirstTimeLoaded = false;
            }



            // The native handle exists by the time Loaded runs. Clearing only WS_SYSMENU removes
            // the close button and the system menu and keeps every other style bit.
            IntPtr hWnd = (new WindowInteropHelper(this)).Handle;

            //remove close (X) button
            SetWindowLong(hWnd, GWL_STYLE, GetWindowLong(hWnd, GWL_STYLE) & ~WS_SYSMENU);

            BringWindowToTop(hWnd.ToInt32());

            // Signalled last, so a waiting thread resumes only after the owner, the style and the
            // Z order have been applied.
            if (startEvent != null)
                startEvent.Set();
        }

        /// <summary>
        /// Raises the cancelation event.
        /// </summary>
        protected void RaiseCancelationEvent()
        {
            if (CancellationEvent != null)
                CancellationEvent(this, EventArgs.Empty);
        }


        /// <summary>
        /// Sets the default white background for the splash window.
        /// </summary>
        private void SetDefaultBackground()
        {
            this.Background = Brushes.White;
        }

        /// <summary>
        /// Handles the Click event of the cancelButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.RoutedEventArgs"/> instance containing the event data.</param>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            
            // The button is collapsed first, so one showing of it raises the event at most once.
            // Handlers run on the window's thread.
            CancelButtonVisibility = Visibility.Collapsed;
            RaiseCancelationEvent();


        }
    }

    /// <summary>
    /// A wrapper class only for the purpousess of splash screen animation update form worker thread.
    /// </summary>
    public class ProgressWraper
    {
        System.Windows.Controls.ProgressBar progressBar_;

        public ProgressWraper(ProgressBar progressBar)
        {
            progressBar_ = progressBar;
        }

        public ProgressWraper()
        {

        }

        public double Value
        {
            set
            {
                // The parameterless constructor leaves no bar, so setting Value then does nothing.
                if (progressBar_ != null)
                {
                    progressBar_.Value = value;
                    // Blocks on this thread's dispatcher until queued work of higher priority than
                    // Background, such as rendering, has run. The new value is therefore drawn
                    // before the setter returns. The setter must be called on the thread that owns
                    // progressBar_.
                    Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Background, (System.Threading.ThreadStart)(() => { }));
                }
            }
        }
    }
}
