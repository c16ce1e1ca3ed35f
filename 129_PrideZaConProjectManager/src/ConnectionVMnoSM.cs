/*
 * Loads one connection project file into a bindable view model for a project list. The constructor
 * stores the path and the type used for the ".selection" XML, then calls UpdateVM. UpdateVM first
 * runs OpenIdeaProject, which extracts the project into a new temp folder and reads its first
 * connection. Only then does it read the selection file, check summary, load-import info and
 * thumbnail, because those paths depend on the projTempDir and connection ID that OpenIdeaProject
 * sets. Renaming writes back into that temp folder, and Dispose deletes the folder held in
 * projTempDir.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Serialization;
using CI.ArchiveTools;
using GALVENO.Common;
using GALVENO.DataModel;
using ConModeler.Data;
using SyneLin;
using SyneLin.Common;
using SyneLin.MPRL;
using SyneLin.OpenModel.Connection;
using SyneLin.IdeaProject;
using PrideZa.Mvvm.Vm;

namespace PrideZa.ConProjectManager;

public class ConnectionVMnoSM : BindableBase, IConnectionVM, IDisposable
{
    private string name;
    private string date;
    private string fileName;
    private string selectionFileName;
    private string extrensionFileName;
    /// <summary>
    /// Readonly so bindings keep the same instance; UpdateVM clears and refills it instead of
    /// replacing it.
    /// </summary>
    private readonly ObservableCollection<ItemResults> myResults = new();
    private ConDataContract con;
    /// <summary>
    /// NotDone, Success or Fail; UpdateVM sets it from the check summary, and CalculateFlag maps it
    /// to an icon.
    /// </summary>
    private CheckStatus myCheckStatus;
    private ConnData myConnData;
    /// <summary>
    /// Path of the first "Data.ws*" file found by OpenIdeaProject; the Name setter writes the data
    /// contract back to it.
    /// </summary>
    private string chkFileC;
    /// <summary>
    /// Extraction folder created by OpenIdeaProject. Thumbnails, summaries and load-import files
    /// are read from it, renames recompress it into the project file, and Dispose deletes it.
    /// </summary>
    private string projTempDir;
    private bool isIOMInMKP_OK;
    private bool projectIsOpenned;
    private string myUpdateInfo;
    private SelectionProject selectionProject;
    private readonly string node = string.Empty;
    private readonly string members = string.Empty;
    /// <summary>
    /// Passed to XmlSerializer for the ".selection" file. The result is cast with "as", so a type
    /// that is not a SelectionProject leaves selectionProject null, and the name then comes from
    /// the connection header.
    /// </summary>
    private Type projectType;

    public ConnectionVMnoSM(string connFilename, Type projType)
    {
        FileName = connFilename;
        projectType = projType;
        UpdateVM();
    }

    /// <summary>
    /// Rebuilds all displayed state from disk; each call extracts into a new temp folder, because
    /// OpenIdeaProject generates a fresh folder name every time.
    /// </summary>
    public void UpdateVM()
    {
        myResults.Clear();
        try
        {
            extrensionFileName = Path.GetExtension(FileName).ToLower();
            // For example "C:\p\Joint1.ideacon" gives "C:\p\Joint1.selection";
            // GetSelectionFileName uses the same rule.
            selectionFileName = Path.ChangeExtension(FileName, ".selection");
            OpenIdeaProject();
            if (File.Exists(selectionFileName))
            {
                using var fs = new FileStream(selectionFileName, FileMode.Open, FileAccess.Read);
                using var reader = new StreamReader(fs, Encoding.Unicode);
                var s = new XmlSerializer(projectType);
                selectionProject = s.Deserialize(reader) as SelectionProject;
                // Name priority is the selection description first, else the connection header
                // name; if neither was loaded, name keeps its previous value.
                if (selectionProject != null)
                {
                    name = selectionProject.Description;
                }
                else if (myConnData != null)
                {
                    name = myConnData.Header.Name;
                }
            }
            else if (myConnData != null)
            {
                name = myConnData.Header.Name;
            }

            if (myConnData != null)
            {
                var miniatureFile = Path.Combine(projTempDir, "Thumbnails", myConnData.Header.ConnectionID + ".png");
                var ccXmlFile = Path.Combine(projTempDir, DefaultFileNames.SummaryDirectory, myConnData.Header.ConnectionID + ".xml");
                Date = File.GetLastWriteTime(FileName).ToString();
                // Status starts NotDone and becomes Success only when both the summary XML and
                // "<FileName>.Archiv" exist. An empty summary drops it back to NotDone, and any
                // failed item makes it Fail, which later items cannot undo. For items passed,
                // failed, passed the result is Fail, and all three still go into Results.
                myCheckStatus = CheckStatus.NotDone;
                if (File.Exists(ccXmlFile) && File.Exists(fileName + ".Archiv"))
                {
                    myCheckStatus = CheckStatus.Success;
                    using var fs = new FileStream(ccXmlFile, FileMode.Open, FileAccess.Read);
                    using var reader = new StreamReader(fs, Encoding.Unicode);
                    var s = new XmlSerializer(typeof(ConnectionCheckRes));
                    var opts = s.Deserialize(reader) as ConnectionCheckRes;
                    if (!opts.CheckResSummary.Any())
                    {
                        myCheckStatus = CheckStatus.NotDone;
                    }

                    foreach (var item in opts.CheckResSummary)
                    {
                        if (!item.CheckStatus)
                        {
                            if (myCheckStatus == CheckStatus.NotDone || myCheckStatus == CheckStatus.Success)
                            {
                                myCheckStatus = CheckStatus.Fail;
                            }
                        }

                        myResults.Add(new ItemResults(item.Name, item.CheckStatus, item.UnityCheckMessage));
                    }
                }

                // Load-import info is optional; myUpdateInfo is reset first so text from a
                // previous call does not linger once the file is gone.
                var ccXmlFileImport = Path.Combine(projTempDir, DefaultFileNames.LoadsImportDirectory, myConnData.Header.ConnectionID + ".xml");
                myUpdateInfo = "";
                if (File.Exists(ccXmlFileImport))
                {
                    using (FileStream fs = new FileStream(ccXmlFileImport, FileMode.Open, FileAccess.Read))
                    {
                        using (var reader = new StreamReader(fs, Encoding.Unicode))
                        {
                            var s = new XmlSerializer(typeof(ConnectionLoadInfo));
                            var opts = s.Deserialize(reader) as ConnectionLoadInfo;
                            // Description is treated as a path. The text is the
                            // Loadswereimportedfrom resource, a newline and that path, plus the
                            // ErrorFilenotexist resource when the path does not exist on disk.
                            myUpdateInfo = ConProjectManager.Properties.Resources.Loadswereimportedfrom + "\n" + opts.Description;
                            if (!File.Exists(opts.Description))
                            {
                                myUpdateInfo += ConProjectManager.Properties.Resources.ErrorFilenotexist;
                            }
                        }
                    }
                }

                if (File.Exists(miniatureFile))
                {
                    // The whole thumbnail file is read into memory and the stream closed before
                    // decoding, so no handle stays open on the file.
                    var s = new FileStream(miniatureFile, FileMode.Open, System.IO.FileAccess.Read);
                    byte[] bindata = new byte[s.Length];
                    s.Read(bindata, 0, Convert.ToInt32(s.Length));
                    s.Close();
                    MiniatureApp = ConvertToBitMapImage(bindata);
                }
                else
                {
                    // Without a thumbnail a packaged default preview is shown, and the name is
                    // reset to the header name even when a selection description was loaded.
                    MiniatureApp = new BitmapImage(new Uri("pack://application:,,,/CI.MainAppResources;component/Images/CCM_preview.png"));
                    name = myConnData.Header.Name;
                }
            }
            else
            {
                // With no connection data (a non-".ideacon" file or a failed extraction) only the
                // file date is filled in; name keeps whatever was set above.
                Date = File.GetLastWriteTime(FileName).ToString();
            }
        }
        catch (Exception e)
        {
            _ = "Error : " + e.Message + " Line: " + e.StackTrace;
            // Any failure falls back to the file name, e.g. "C:\p\Joint1.ideacon" becomes
            // "Joint1"; the notifications below still run.
            name = Path.GetFileNameWithoutExtension(FileName);
        }

        RaisePropertyChanged("MiniatureApp");
        RaisePropertyChanged("Results");
        RaisePropertyChanged("CalculateFlag");
        RaisePropertyChanged("UpdateInfo");
        RaisePropertyChanged("VisibleResults");
        RaisePropertyChanged("");

        // Set even after a failure, so once UpdateVM has run VisibleCalculation depends only on
        // IsAnylysed; Dispose clears it again.
        projectIsOpenned = true;
    }

    /// <summary>
    /// Returns null for null or empty bytes. Otherwise it decodes with OnLoad caching, which reads
    /// the whole image during EndInit, so the MemoryStream can be disposed when the method returns.
    /// </summary>
    [SuppressMessage("Microsoft.Interoperability", "CA1405:COMVisibleTypeBaseTypesShouldBeCOMVisible")]
    public static BitmapImage ConvertToBitMapImage(byte[] bytes)
    {
        if (bytes == null)
        {
            return null;
        }

        if (bytes.Length == 0)
        {
            return null;
        }

        var image = new BitmapImage();
        using var mem = new MemoryStream(bytes);
        mem.Position = 0;
        image.BeginInit();
        image.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
        image.CacheOption = BitmapCacheOption.OnLoad;
        image.UriSource = null;
        image.StreamSource = mem;
        image.EndInit();

        return image;
    }

    private BitmapImage _MiniatureApp;

    public BitmapImage MiniatureApp
    {
        get
        {
            return _MiniatureApp;
        }

        set
        {
            _MiniatureApp = value;
            RaisePropertyChanged("MiniatureApp");
        }
    }

    public ObservableCollection<ItemResults> Results
    {
        get { return myResults; }
    }

    private bool isAnylysed;

    /// <summary>
    /// Setting this refreshes VisibleResults and VisibleCalculation, which are derived from it.
    /// StartAnalysis sets it to true, which hides the results and shows the calculation panel.
    /// </summary>
    public bool IsAnylysed
    {
        get { return isAnylysed; }
        set
        {
            isAnylysed = value;
            RaisePropertyChanged("VisibleResults");
            RaisePropertyChanged("VisibleCalculation");
        }
    }

    /// <summary>
    /// Image for the selection's design code; null when no selection was loaded or the code has no
    /// case below. Each read creates a new BitmapImage.
    /// </summary>
    public ImageSource CountryFlag
    {
        get
        {
            if (selectionProject == null)
            {
                return null;
            }

            switch (selectionProject.DesignCode)
            {
                case DesignCodeDefinition.EN:
                {
                    return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/eu.png", UriKind.RelativeOrAbsolute));
                }

                case DesignCodeDefinition.AISC:
                {
                    return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/us.png", UriKind.RelativeOrAbsolute));
                }

                case DesignCodeDefinition.CAN_S16:
                {
                    return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ca.png", UriKind.RelativeOrAbsolute));
                }

                case DesignCodeDefinition.CH:
                {
                    return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/switzerland_64.png", UriKind.RelativeOrAbsolute));
                }

                case DesignCodeDefinition.AUS:
                {
                    return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/au.png", UriKind.RelativeOrAbsolute));
                }

                case DesignCodeDefinition.RUS:
                {
                    return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/ru.png", UriKind.RelativeOrAbsolute));
                }

                case DesignCodeDefinition.CHN:
                {
                    return new BitmapImage(new Uri("/SyneLin.WsBase;component/Images/Flag/cn.png", UriKind.RelativeOrAbsolute));
                }

                default:
                {
                    return null;
                }
            }
        }
    }

    public ImageSource IsIOMInMKP_OKFlag
    {
        get
        {
            if (IsIOMInMKP_OK)
            {
                return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/onebit_34.png", UriKind.RelativeOrAbsolute));
            }

            return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/onebit_35.png", UriKind.RelativeOrAbsolute));
        }
    }

    /// <summary>
    /// Maps myCheckStatus to an icon; Success and Fail use the same two images as IsIOMInMKP_OKFlag
    /// and ItemResults.Icon.
    /// </summary>
    public ImageSource CalculateFlag
    {
        get
        {
            switch (myCheckStatus)
            {
                case CheckStatus.NotDone:
                    {
                        return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/onebit_37.png", UriKind.RelativeOrAbsolute));
                    }

                case CheckStatus.Success:
                    {
                        return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/onebit_34.png", UriKind.RelativeOrAbsolute));
                    }

                case CheckStatus.Fail:
                    {
                        return new BitmapImage(new Uri("/PrideZa.ConProjectManager;component/Pictures/onebit_35.png", UriKind.RelativeOrAbsolute));
                    }

                default:
                    {
                        return null;
                    }
            }
        }
    }

    public string UpdateInfo
    {
        get
        {
            return myUpdateInfo;
        }

        set
        {
            myUpdateInfo = value;
            RaisePropertyChanged("UpdateInfo");
        }
    }

    /// <summary>
    /// Returns the empty node field when no selection was loaded; otherwise it returns the Node
    /// text from the selection's ISelectionProjectDescription view.
    /// </summary>
    public string NodeName
    {
        get
        {
            return selectionProject == null ? node : ((ISelectionProjectDescription)selectionProject).Node;
        }
    }

    public Visibility VisibleResults
    {
        get
        {
            if (IsAnylysed)
            {
                return Visibility.Collapsed;
            }

            return Visibility.Visible;
        }
    }

    /// <summary>
    /// Collapsed before UpdateVM has run and after Dispose; otherwise visible only while IsAnylysed
    /// is true. Apart from that first check, VisibleResults is its opposite.
    /// </summary>
    public Visibility VisibleCalculation
    {
        get
        {
            if (!projectIsOpenned)
            {
                return Visibility.Collapsed;
            }

            if (IsAnylysed)
            {
                return Visibility.Visible;
            }

            return Visibility.Collapsed;
        }
    }

    public string MembersName
    {
        get
        {
            return selectionProject == null ? members : ((ISelectionProjectDescription)selectionProject).Members;
        }
    }

    /// <summary>
    /// A rename updates the selection description and the header, then writes the data XML into the
    /// temp folder and recompresses that folder over the project file. The XML must be written
    /// before compressing or the archive keeps the old name. Parts that were not loaded
    /// (selectionProject or myConnData) are skipped.
    /// </summary>
    public string Name
    {
        get
        {
            return name;
        }

        set
        {
            // An unchanged value skips the write-back and the recompression entirely.
            if (name != value)
            {
                name = value;
                if (selectionProject != null)
                {
                    selectionProject.Description = value;
                }

                if (myConnData != null)
                {
                    myConnData.Header.Name = name;
                    DataSerializer<ConDataContract>.WriteXML(chkFileC, con);

                    var compressor = new ProjectCompressor();
                    compressor.Compress(projTempDir, fileName, "-t7z", false);
                }

                RaisePropertyChanged("Name");
            }
        }
    }

    internal void StartAnalysis()
    {
        IsAnylysed = true;
    }

    private void OpenIdeaProject()
    {
        try
        {
            var nameProject = Path.GetFileNameWithoutExtension(fileName);
            // The folder name is the project file name plus the first 8 characters of a new GUID,
            // e.g. "Joint1" + "3f9a0c2e", so repeated opens of the same file do not collide.
            projTempDir = IdeaProject.MainTempDirectory + @"\" + nameProject + Guid.NewGuid().ToString().Substring(0, 8);

            var syneLinProject = new IdeaProject((IMprlManager)null);
            IdeaProjectTools.ExtractProjectToDir(fileName, projTempDir);
            syneLinProject.DeleteTempDirOnClose = true;
            var pathToModelerData = Path.Combine(projTempDir, DefaultFileNames.ModelerDataDirectory);
            // Index 0 throws when no "Data.ws*" file exists; the catch below swallows it, leaving
            // con and myConnData as they were.
            chkFileC = Directory.GetFiles(pathToModelerData, "Data.ws*", SearchOption.TopDirectoryOnly)[0];
            // Only ".ideacon" files, in any letter case, have their connection data read; other
            // extensions leave myConnData unchanged.
            if (string.Equals(Path.GetExtension(fileName), ".ideacon", System.StringComparison.OrdinalIgnoreCase))
            {
                using var fs = File.OpenRead(chkFileC);
                con = DataSerializer<ConDataContract>.ReadXML(fs);
                // Only the first connection in the contract is shown; a contract with none leaves
                // myConnData unchanged.
                if (con.Connections.Any())
                {
                    var pair = con.Connections.FirstOrDefault();
                    myConnData = pair.Value;
                }
            }
        }
        catch (Exception ex)
        {
            _ = ex;
        }
    }

    private static void ExtraxtToDir(ref IdeaProject ideaProject, string projectFileName, string projectWorkingDir)
    {
    }

    public string Date
    {
        get
        {
            return date;
        }

        set
        {
            date = value;
            RaisePropertyChanged("Date");
        }
    }

    public string FileName
    {
        get
        {
            return fileName;
        }

        set
        {
            fileName = value;
            RaisePropertyChanged("FileName");
        }
    }

    public bool IsIOMInMKP_OK
    {
        get
        {
            return isIOMInMKP_OK;
        }

        set
        {
            isIOMInMKP_OK = value;
            RaisePropertyChanged("IsIOMInMKP_OKFlag");
        }
    }

    public string GetSelectionFileName()
    {
        // Same rule UpdateVM uses for selectionFileName, computed from the current FileName.
        return Path.ChangeExtension(FileName, ".selection");
    }

    /// <summary>
    /// Dispose
    /// </summary>
    public void Dispose()
    {
        // Deletes the whole extraction folder recursively; any exception from the delete is
        // swallowed so the remaining cleanup still runs.
        if (projTempDir != null || projTempDir != string.Empty)
        {
            try
            {
                if (Directory.Exists(projTempDir))
                {
                    Directory.Delete(projTempDir, true);
                }
            }
            catch (Exception)
            {
            }
        }

        myResults.Clear();
        _MiniatureApp = null;
        projectIsOpenned = false;
    }

    /// <summary>
    /// Gets or sets the connection ID
    /// </summary>
    public int Id
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the design code ID, please see DesignCodeDefinition.cs
    /// </summary>
    public int DesignCode
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets user data mapped to the connection.
    /// </summary>
    public object UserData
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the members of the connection.
    /// </summary>
    public IList<SelectedItem> Members
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Gets the nodes of the connection.
    /// </summary>
    public IList<SelectedItem> Nodes
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Get <see cref="IModelItem"/> that belongs to this connection.
    /// </summary>
    public IModelItem ModelItem
    {
        get
        {
            return null;
        }
    }
}
