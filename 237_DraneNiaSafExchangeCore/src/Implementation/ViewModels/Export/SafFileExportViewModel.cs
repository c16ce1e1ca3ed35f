using MvvmCross.ViewModels;

namespace DraneNia.SafExchange.Core.Implementation.ViewModels.Export
{
    /// <summary>
    /// View model of the SAF file export view (097's SafFileExportView).
    /// </summary>
    public class SafFileExportViewModel : MvxViewModel
    {
        private bool isDevelopmentMode;

        /// <summary>
        /// Development mode, switched on and off by the view (Ctrl+Shift+D).
        /// </summary>
        public bool IsDevelopmentMode
        {
            get => this.isDevelopmentMode;
            set => this.SetProperty(ref this.isDevelopmentMode, value);
        }
    }
}
