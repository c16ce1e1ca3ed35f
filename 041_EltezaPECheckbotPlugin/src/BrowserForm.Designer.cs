using Elteza.PE.Checkbot.Plugin.Handlers;

namespace Elteza.PE.Checkbot.Plugin
{
    partial class BrowserForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private async void InitializeComponent()
        {
            this.Browser = new CefSharp.WinForms.ChromiumWebBrowser();
            this.LoadingLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Browser
            // 
            this.Browser.ActivateBrowserOnCreation = true;
            this.Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Browser.Location = new System.Drawing.Point(0, 0);
            this.Browser.Name = "Browser";
            this.Browser.Size = new System.Drawing.Size(1582, 853);
            this.Browser.TabIndex = 0;
            this.Browser.Text = "chromiumWebBrowser1";
            this.Browser.DownloadHandler = new DownloadHandler();

            // 
            // LoadingLabel
            //         
            this.LoadingLabel.Text = "Loading...";
            this.LoadingLabel.AutoSize = true;

            // 
            // BrowserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1582, 853);
            this.Controls.Add(this.Browser);
            this.Controls.Add(this.LoadingLabel);
            this.Name = "BrowserForm";
            this.Text = this.Text = "ELTEZA Profis Engineering for PrideZa Checkbot" + Plugin.PROFIS_ENV;
            this.Icon = LoadIcon("ELTEZA.ico");
            this.Load += new System.EventHandler(this.BrowserForm_Load);
            this.ResumeLayout(false);

        }

        private System.Drawing.Icon LoadIcon(string iconPath)
        {
            try
            {
                using (var stream = new System.IO.FileStream(iconPath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    return new System.Drawing.Icon(stream);
                }
            }
            catch
            {
                return null;
            }
        }

        #endregion
    }
}
