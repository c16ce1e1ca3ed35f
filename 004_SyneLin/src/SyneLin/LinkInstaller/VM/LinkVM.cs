using GALVENO.Common;
using System;
using System.IO;
using System.Resources;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using GALVENO.UI.Common;
using SyneLin.LinkInstaller.Model;
using PrideZa.NetSetupHelper.Tools;
using PrideZa.Mvvm.Command;
using PrideZa.Diagnostics;

namespace SyneLin.LinkInstaller.VM
{
  /// <summary>
  /// View model for one Link entry. Display text and the picture come from the Link, while the
  /// installed flags are set from outside.
  /// </summary>
  public class LinkVM : NotifyPropertyChangedImpl
  {
    private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("synelin.linkinstaller.linkvm") ;

    private Link source;
    private ResourceManager resman;

    private bool isInstalled;
    private bool appInstalled;

    private bool isInitialized = false;
    private string errMsg;

    public LinkVM( Link source )
    {
      this.source = source;
      this.resman = Properties.Resources.ResourceManager;
      this.InstallCommand = new DelegateCommand( OnInstallCmd );
      this.HyperLinkCommand = new DelegateCommand( OnHyperlinkCmd );

    }

    /// <summary>
    /// Gets link image.
    /// </summary>
    public BitmapImage Picture
    {
      get
      {
        // If source.Image is an absolute path, Path.Combine returns it unchanged.
        var uriBitmap = new Uri( Path.Combine(AppDomain.CurrentDomain.BaseDirectory, source.Image), UriKind.Absolute );

        BitmapImage biBmp = new BitmapImage();
        biBmp.BeginInit();
        // OnLoad reads the whole file at EndInit, so the image file is not held open afterwards.
        biBmp.CacheOption = BitmapCacheOption.OnLoad;
        // This bypasses WPF's image cache keyed by URI, so a file replaced on disk is shown. Every
        // get builds a new bitmap.
        biBmp.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
        biBmp.UriSource = uriBitmap;
        biBmp.EndInit();

        return biBmp;
      }
    }

    /// <summary>
    /// Gets link name.
    /// </summary>
    public string Name
    {
      // GetString returns null for a missing key, so the raw resource ID is shown instead.
      get
      {
        // Link name stored to resources.
        return resman.GetString(source.ResID_Name) ?? source.ResID_Name;
      }
    }

    /// <summary>
    /// Gets link description.
    /// </summary>
    public string Description
    {
      get
      {
        // Link description stored to resources.
        return resman.GetString(source.ResID_Description) ?? source.ResID_Description;
      }
    }

    /// <summary>
    /// Gets hyperlink description.
    /// </summary>
    public string HyperLinkDescription
    {
      get {
        // ResourceManager.GetString throws on a null key, so a null or blank ID yields an empty
        // string instead.
        if (string.IsNullOrWhiteSpace(source.ResID_HyperLinkDescription))
                return string.Empty;

        return resman.GetString(source.ResID_HyperLinkDescription) ?? source.ResID_HyperLinkDescription;
      }
    }

    /// <summary>
    /// Gets if install method is URL.
    /// </summary>
    public bool IsHyperlink
    {
      get { return source.Install_Method == Link.InstallMethod.URL; }
    }

    /// <summary>
    /// Gets or Sets if entry is initialized.
    /// During initialization, buttons are hidden.
    /// </summary>
    public bool IsInitialized
    {
      get { return isInitialized; }
      set { isInitialized = value; RaisePropertyChanged(nameof(IsInitialized)); }
    }

    /// <summary>
    /// Gets or Sets if link is installed.
    /// </summary>
    public bool IsInstalled
    {
      // The add-on counts as installed only while its target program is installed too.
      get { return isInstalled && appInstalled; }
      set
      {
        isInstalled = value;
        RaisePropertyChanged(nameof(IsInstalled));
        // ShowInstallBtn depends on this value.
        RaisePropertyChanged(nameof(ShowInstallBtn));
      }
    }

    /// <summary>
    /// Gets or Sets if target application for link is installed.
    /// </summary>
    public bool AppInstalled
    {
      get { return appInstalled; }
      set
      {
        appInstalled = value;
        RaisePropertyChanged(nameof(AppInstalled));
        // IsInstalled reads appInstalled, so its binding must be refreshed here as well.
        RaisePropertyChanged(nameof(IsInstalled));
        RaisePropertyChanged(nameof(ShowInstallBtn));
      }
    }

    /// <summary>
    /// Gets if install buttom should be shown.
    /// </summary>
    public bool ShowInstallBtn
    {
      get { return AppInstalled && !IsInstalled && !IsHyperlink; }
    }

    /// <summary>
    /// Gets or sets error message.
    /// </summary>
    public string ErrorMsg
    {
      get { return errMsg; }
      set { errMsg = value; RaisePropertyChanged(nameof(ErrorMsg)); RaisePropertyChanged(nameof(ShowError)); }
    }

    /// <summary>
    /// Gets if error message should be shown.
    /// </summary>
    public bool ShowError
    {
      get { return !string.IsNullOrWhiteSpace(ErrorMsg); }
    }

    /// <summary>
    /// Gets expression for check link status.
    /// </summary>
    public string CheckStatusCmdExpression
    {
      get { return source.CheckStatusCommand; }
    }

    /// <summary>
    /// Gets check status command arguments.
    /// </summary>
    public string CheckStatusCmdArguments
    {
      get { return source.CheckStatusCommandArgs; }
    }

    /// <summary>
    /// Gets an <see cref="ICommand"/> for Install command of link.
    /// </summary>
    public ICommand InstallCommand { get; set; }

    private void OnInstallCmd()
    {
      try
      {
        UIService.SetBusyState();

        var command = NetFolderHelper.FindNetFolder(AppDomain.CurrentDomain.BaseDirectory, source.InstallCommand);
        ideaLogger.LogInformation($"OnInstallCmd : source.InstallCommand : '{source.InstallCommand}' command : '{command}'");

        string stdOut, stdErr;
        // A null argument string is passed as an empty string.
        string arguments = string.IsNullOrEmpty(source.InstallCommandArgs) ? "" : source.InstallCommandArgs;
        GALVENO.Common.Tools.ProcessHelper.RunProcess(command, arguments, out stdOut, out stdErr);

        // Any stderr output is reported as an install failure, whatever the exit code. Status is
        // refreshed in both cases.
        if (!string.IsNullOrEmpty(stdErr))
        {
          ideaLogger.LogInformation("OnInstallCmd Failed : '" + stdErr +"'");
          MessageBox.Show(stdErr, Name + " - " + Properties.Resources.InstallLog, MessageBoxButton.OK);
        }


        // Update status of links.
        LinksVM.CheckStatus(this);
      }
      catch (Exception ex)
      {
        // An exception here skips the status refresh.
        MessageBox.Show(ex.Message ,Name ,MessageBoxButton.OK, MessageBoxImage.Error);
      }
    }

    /// <summary>
    /// Gets an <see cref="ICommand"/> for Hyperlink command of link.
    /// </summary>
    public ICommand HyperLinkCommand { get; set; }

    private void OnHyperlinkCmd()
    {
      if (source.URL != null)
      {
        try
        {
          // On .NET 6, UseShellExecute must be true for a URL to open in the default browser.
          System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(source.URL) { UseShellExecute = true });
        }
        catch { }
      }
    }
  }
}
