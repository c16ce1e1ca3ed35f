/*
 * Builds a window that checks for a running, visible Robot instance and gets a RobotPrideZaClient
 * for it. If Robot is not visible, the window shows an error and closes. It also exposes InfoMsg
 * through INotifyPropertyChanged, and because DataContext is the window itself, XAML bindings can
 * use it directly.
 */
using RobotConnectionLink;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows;

namespace RobotConnectionToIdeaOpenModelWPF {
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged {
        private const string LoggerName = "RobotConnectionLink";
        System.Collections.Generic.IList<int> nodeSelection = new System.Collections.Generic.List<int>();
        System.Collections.Generic.IList<int> memberSelection = new System.Collections.Generic.List<int>();
        public MainWindow(bool noWindow) { }

        public MainWindow() {
            InitializeComponent();
            DataContext = this;
            // Runs the button handler's Robot check as soon as the UI is built; the null arguments
            // are ignored by that handler.
            Button_Click(null,null);
        }
        private void Button_Click(object sender, RoutedEventArgs e) {
            try {
                // GetActiveObject throws when no Robot.Application object is registered as
                // running, which sends control to the catch block.
                RobotOM.RobotApplication robapp = (RobotOM.RobotApplication)Marshal.GetActiveObject("Robot.Application");
                if (robapp.Visible == 0) {
                    // The message joins the resource text with ProgramVersion and Version, both
                    // read from the Robot COM object.
                    MessageBox.Show(string.Concat(RobotConnectionToIdeaOpenModelWPF.Properties.Resources.RobotIsNotStarted, ",  ProgramVersion : ", robapp.ProgramVersion, ",  Version : ", robapp.Version.ToString()), RobotConnectionToIdeaOpenModelWPF.Properties.Resources.Error);
                    Close();
                    return;
                }
                RobotPrideZaClient client = RobotPrideZaClient.GetClient(robapp);
            }
            catch (Exception ) {

            }
        }

        public void CloseRobotApp() {
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public bool UseSelection { get { return true; } }

        string txt;
        /// <summary>
        /// Setting InfoMsg raises PropertyChanged with its name so that bound controls refresh.
        /// </summary>
        public string InfoMsg { get { return txt; } set{txt=value; OnPropertyChanged("InfoMsg");} }


        private void Button_Click_1(object sender, RoutedEventArgs e) {
            Close();
        }
    }

}
