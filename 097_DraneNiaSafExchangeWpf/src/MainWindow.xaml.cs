/*
 * Code-behind for the main window. It creates a MainWindowMvx helper, copies that helper's fonts
 * and colours into the Telerik Material palette, and forwards the window's Loaded and Closing
 * events to the helper.
 */
using Telerik.Windows.Controls;
using DraneNia.Kernel.MvvmCross.Wpf.Window;

namespace DraneNia.SafExchange.Wpf
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        private readonly MainWindowMvx wpfMvx;

        public MainWindow()
        {
            this.InitializeComponent();
            // The external service is passed as a factory and not resolved here, so resolving it
            // from the IoC container is left to the helper.
            this.wpfMvx = new SafExchangeMainWindowMvx(this, () => MvvmCross.Mvx.IoCProvider.Resolve<Core.Contracts.Application.ISafExchangeExternal>());
            // The palette settings come after the helper is built, because every value is read
            // from it.
            MaterialPalette.Palette.FontFamily = this.wpfMvx.FontFamily;
            MaterialPalette.Palette.FontSizeS = this.wpfMvx.FontSizeS;
            MaterialPalette.Palette.FontSize = this.wpfMvx.FontSize;
            MaterialPalette.Palette.FontSizeL = this.wpfMvx.FontSizeL;
            MaterialPalette.Palette.MainColor = this.wpfMvx.CreatePalletColor(this.wpfMvx.BimGreyColorName);
            MaterialPalette.Palette.AlternativeColor = this.wpfMvx.CreatePalletColor(this.wpfMvx.TortetraLightColorName);
            MaterialPalette.Palette.PrimaryNormalColor = this.wpfMvx.CreatePalletColor(this.wpfMvx.PrimaryNormalColor);
        }

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs routedEventArgs)
        {
            this.wpfMvx.Window_Loaded(sender, routedEventArgs);
        }

        private void MvxWindow_Closing(object sender, System.ComponentModel.CancelEventArgs cancelEventArgs)
        {
            this.wpfMvx.MvxWindow_Closing(sender, cancelEventArgs);
        }
    }
}
