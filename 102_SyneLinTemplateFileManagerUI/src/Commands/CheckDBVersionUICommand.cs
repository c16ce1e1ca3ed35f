/*
 * Decides whether the bundled template database should be installed, and installs it. It reads the
 * available version and a list of export files from setup.txt under the ExportedTemplates folder
 * next to the executable, and compares that version with the one the manager reports as installed.
 * Install then extracts and installs each listed file on a background task while a borderless busy
 * window blocks the caller through ShowDialog.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;
using SyneLin.TemplateFileManager.Service;
using SyneLin.Templates;
using SyneLin.TemplateFileManagerUI.Properties;
using SyneLin.TemplateFileManagerUI.Tools;
using SyneLin.TemplateFileManagerUI.View;
using SyneLin.TemplateFileManagerUI.VM;
using PrideZa.Mvvm.Command;

namespace SyneLin.TemplateFileManagerUI.Commands
{
    /// <summary>
    /// Check current DB version
    /// If version is older then template update pack then update dialog is shown
    /// </summary>
    /// <seealso cref="PrideZa.Mvvm.Command.CommandBase" />
    internal class CheckDBVersionUICommand : CommandBase
    {
        /// <summary>
        /// When overridden in a derived class, defines the method to be called when the command is invoked.
        /// </summary>
        /// <param name="parameter">Data used by the command.  If the command does not require data to be passed, this object can be set to null.</param>
        public override void Execute(object parameter)
        {
            Window owner = parameter as Window;
            int installedVersion = TemplateFilesManager.Instance.GetInstalledVersion();

            // Stays -1 if setup.txt is absent, so no install happens unless the installed version
            // is below -1.
            int newVersionAvailable = -1;
            IList<string> newVersionExpFiles = null;

            // Get Version and Export file list
            GetInstallFileInfo(out newVersionAvailable, out newVersionExpFiles);


            if (newVersionAvailable > installedVersion)
            {
                // A positive installed version means a database already exists, so the user must
                // confirm replacing it; zero or less is treated as first initialization and
                // installs silently.
                if (installedVersion > 0)
                {
                    MessageBoxResult res = MessageBox.Show(owner, Resources.NewDB, Resources.TemplateManager, MessageBoxButton.YesNo, MessageBoxImage.Question);
                    if (res == MessageBoxResult.Yes)
                    {
                        Install(newVersionAvailable, newVersionExpFiles);
                    }
                    return;
                }
                else
                {
                    // For first initialization we will not ask
                    Install(newVersionAvailable, newVersionExpFiles);
                }
            }
        }

        private void Install(int version, IList<string> installList)
        {
            Window info = new Window();
            info.Title = Resources.Initialising;

            IAmBusyControl iAmBusyControl = new IAmBusyControl();
            // The busy window is closed only from the task continuation, so every path through the
            // task must reach it or ShowDialog never returns.
            IAmBusyVM iAmBusyVm = new IAmBusyVM((context) =>
            {
                // The installs run on a thread-pool task so the busy window stays responsive while
                // it is shown modally.
                System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    // For each file prepare temp directory ...
                    // Expand the files and install them
                    // each file should have tfm.exp name inside
                    foreach (string item in installList)
                    {
                        // Each export file gets its own temporary directory, so the fixed inner
                        // name tfm.exp cannot collide between files.
                        string dir = ExportFileHelper.CreateTempDirectory();

                        ExportFileHelper.ExtractExportFile(dir, GetInstallFileFullName(item.Trim()));

                        // Every file is installed with the same version number from setup.txt.
                        TemplateFilesManager.Instance.InstallDB(System.IO.Path.Combine(dir, "tfm.exp"), null, version);

                        if (System.IO.Directory.Exists(dir))
                        {
                            System.IO.Directory.Delete(dir, true);
                        }
                    }

                }).ContinueWith((r) =>
                {
                    // The continuation runs off the UI thread, so closing the window and showing
                    // errors are marshalled through the window's Dispatcher.
                    info.Dispatcher.Invoke(() =>
                    {
                        info.Close();
                        if (r.IsFaulted)
                        {
                            // GetBaseException unwraps the task's AggregateException to the
                            // innermost exception, whose message is shown.
                            MessageBox.Show(r.Exception.GetBaseException().Message, Resources.TemplateManager, MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    });
                });
            });

            iAmBusyVm.BusyContent = Resources.InitDB;

            info.Content = iAmBusyControl;
            info.DataContext = iAmBusyVm;

            info.Width = 300;
            info.Height = 150;
            info.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            info.WindowStyle = WindowStyle.None;
            info.ShowDialog();
        }

        /// <summary>
        /// Returns false only when setup.txt is missing; expFiles is never null afterwards, so
        /// callers can iterate it safely.
        /// </summary>
        private bool GetInstallFileInfo(out int version, out IList<string> expFiles)
        {
            string setupTxt = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExportedTemplates", "setup.txt");

            expFiles = new System.Collections.Generic.List<string>();
            version = -1;

            if (!System.IO.File.Exists(setupTxt))
            {
                return false;
            }

            
            using (System.IO.StreamReader sr = new System.IO.StreamReader(setupTxt))
            {
                string readLine;

                bool filesFound = false;

                while ((readLine = sr.ReadLine()) != null)
                {

                    // The number is taken from the text right after the 8-character marker; for
                    // "Version: 5" the substring is " 5", which TryParse accepts, giving 5. On an
                    // unparsable value TryParse leaves version at 0.
                    if (readLine.Contains("Version:"))
                    {
                        version = -1;
                        int ind = readLine.IndexOf("Version:");
                        int.TryParse(readLine.Substring(ind+8), out version);
                    }

                    // The check comes before the "Files:" test, so the marker line itself is
                    // skipped and only the lines after it are collected. Trimming happens later,
                    // in Install.
                    if (filesFound)
                    {
                        expFiles.Add(readLine);
                    }

                    if (readLine.Contains("Files:"))
                    {
                        filesFound = true;
                    }
                }
            }

            return true;
        }

        private string GetInstallFileFullName(string filename)
        {
            return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExportedTemplates", filename);
        }
    }
}
