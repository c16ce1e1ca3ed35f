/*
 * Hosts the installer's main window. It wraps the link list in a LinksVM, shows that through a
 * LinksView, and applies style, icon, title and height from the resources and App.CurrentSettings.
 * Closing the window cancels a status check that is still running.
 */
using GALVENO.Common.Tools;
using SyneLin.Common;
using SyneLin.LinkInstaller.Model;
using SyneLin.LinkInstaller.V;
using SyneLin.LinkInstaller.VM;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SyneLin.LinkInstaller
{
    /// <summary>
    /// Interakční logika pro MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        LinksVM vm;
        public MainWindow()
        {
            InitializeComponent();

            var data = InstallerData.CreateMockData();
            vm = new LinksVM(data.Links);
            LinksView boundView = new LinksView();
            boundView.DataContext = vm;
            mainGrid.Children.Add(boundView);

            //window adjustments
            this.Style = (Style)Application.Current.FindResource("BlackMainWindow");
            this.Icon = App.CurrentSettings.WindowIcon;
            this.Title = App.CurrentSettings.WindowTitle;
            using (var hwndSource = new HwndSource(new HwndSourceParameters()))
            {
                Matrix matrix = hwndSource.CompositionTarget.TransformFromDevice;
                // Height is 70 percent of the primary screen height, passed through the
                // device-to-DIP matrix. For a 1000-unit screen at 150 percent scaling, that is 700
                // before the transform and about 467 after it. Only the Y component is applied.
                Vector size = matrix.Transform(new Vector(800, SystemParameters.PrimaryScreenHeight * 0.7));
                this.Height = size.Y;
            }
        }

        public override void OnApplyTemplate()
        {
            Panel titlePanel = (Panel)this.Template.FindName("PART_Title", this);
            if (titlePanel != null)
            {
                ImageBrush brush = new ImageBrush();
                brush.ImageSource = new BitmapImage(new Uri("pack://application:,,,/SyneLin.Controls;component/Images/top.png"));
                // Only a template that defines a PART_Title panel gets the image background.
                titlePanel.Background = brush;
            }
            base.OnApplyTemplate();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            if (vm.IsBusy)
            {
                // Cancellation is only requested; checks already running still finish.
                vm.Cancel();
            }

            vm = null;
        }
    }
}
