namespace PrideZa.AppErrorHandler
{
    using System;
    using System.Windows;
    using System.Windows.Media;


    /// <summary>Manages the displaying of an invisible WPF window.</summary>
    public class InvisibleWpfWindowHelper : IDisposable
    {
        private Window wpfWindow;

        /// <summary>Gets the <see cref="Window"/> instance hidden part of the class.</summary>
        public Window Window => wpfWindow;

        /// <summary>Initializes a new instance of the <see cref="InvisibleWpfWindowHelper"/> class.</summary>
        public InvisibleWpfWindowHelper()
        {
            // A transparent, borderless 1x1 window at the screen origin, kept off the taskbar. It
            // is effectively invisible yet can serve through Window as an owner for dialogs.
            wpfWindow = new Window
            {
                AllowsTransparency = true,
                Background = Brushes.Transparent,
                WindowStyle = WindowStyle.None,
                Top = 0,
                Left = 0,
                Width = 1,
                Height = 1,
                ShowInTaskbar = false,
            };

            // Shown from the constructor, so the helper must be created on a WPF STA thread.
            this.wpfWindow.Show();
        }

        /// <summary>Releases unmanaged and - optionally - managed resources.</summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // The null check makes repeated Dispose calls close the window only once.
            if (disposing && this.wpfWindow != null)
            {
                this.wpfWindow.Close();
                this.wpfWindow = null;
            }
        }

        /// <summary>Finalizes an instance of the <see cref="InvisibleWpfWindowHelper"/> class.</summary>
        ~InvisibleWpfWindowHelper()
        {
            this.Dispose(disposing: false);
        }

        /// <inheritdoc />
        public void Dispose()
        {
            this.Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
