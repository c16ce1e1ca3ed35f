/*
 * A welcome page whose button only raises CloseClicked, leaving the actual closing to the
 * subscriber; ShowAtStartup defaults to true.
 */
using System;
using System.Windows.Controls;
using System.Windows;
namespace SyneLin.Controls
{
    public partial class WelcomePage : UserControl
    {
        #region Properties
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(WelcomePage));
        public static readonly DependencyProperty ShowAtStartupProperty = DependencyProperty.Register("ShowAtStartup", typeof(bool), typeof(WelcomePage), new PropertyMetadata(true));
        
        #endregion
        #region Events
        public event EventHandler CloseClicked;
        #endregion
        public WelcomePage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides UserControl.Content with a separate dependency property registered on WelcomePage,
        /// so setting it through this property does not replace the control's own XAML content.
        /// </summary>
        public object Content
        {
            get { return (object)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        public bool ShowAtStartup
        {
            get { return (bool)GetValue(ShowAtStartupProperty); }
            set { SetValue(ShowAtStartupProperty, value); }
        }


        
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (CloseClicked != null)
                CloseClicked(this, EventArgs.Empty);
        }
    }
}
