/*
 * Window that hosts the Chromium browser. The constructor builds the controls and then hands the
 * form to the plugin, which attaches authentication to Browser. Disposing the form also ends the
 * application's message loop.
 */
using CefSharp.WinForms;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Elteza.PE.Checkbot.Plugin
{
    internal partial class BrowserForm : Form
    {
        private IContainer components;
        public ChromiumWebBrowser Browser;
        public Label LoadingLabel;

        public BrowserForm(Plugin plugin)
        {
            InitializeComponent();
            plugin.BrowserFormLoaded(this);
        }

        private void BrowserForm_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
            // Closing this form ends Application.Run in Entrypoint, so the plugin session ends
            // with it.
            Application.Exit();
        }
    }
}
