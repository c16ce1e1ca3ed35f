// Stand-in for CefSharp.WinForms.ChromiumWebBrowser: a plain control that reports itself
// initialized once its window exists and loads nothing (LoadUrlAsync keeps the address only).
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control
    {
        public bool ActivateBrowserOnCreation { get; set; }
        public IDownloadHandler DownloadHandler { get; set; }
        public bool IsBrowserInitialized { get; private set; }
        public string Address { get; private set; }

        public event EventHandler IsBrowserInitializedChanged;

        public Task LoadUrlAsync(string url)
        {
            Address = url;
            return Task.FromResult(0);
        }

        public void Load(string url)
        {
            Address = url;
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!IsBrowserInitialized)
            {
                IsBrowserInitialized = true;
                IsBrowserInitializedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
