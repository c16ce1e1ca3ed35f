/*
 * Reads a semicolon-separated settings file into private fields, then runs one action for each
 * SETTINGS entry, in file order. Most actions build an XML import-settings string, save it beside
 * the IOM model file, and open the model through ConnectionLink, together with an optional results
 * file and template. Other actions fetch a protocol archive, test cross-sections, or open an
 * existing project through GetIdeaProjekt to update or recalculate a connection or a steel member.
 * StartConnectionAsync must run first, because every action reads the fields it fills. OUTPUTFILE
 * is shared state: several open calls replace it through an out parameter, so later actions in the
 * same run see the new value.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using SyneLin;
using SyneLin.ConnectionHelper;
using SyneLin.ConnectionLink;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Connection;
using SyneLin.WsLibCssService.LibraryEntities;
using SyneLin.IdeaProject;
using PrideZa;
using PrideZa.BIMLink;

namespace IOM_RalviTro
{
    /// <summary>
    /// Holds everything read from one settings file. Each instance is driven by a single
    /// StartConnectionAsync call.
    /// </summary>
    class IOM_Connection
    {
        #region Properties
        /// <summary>
        /// Path of the settings file. It is given to the constructor and read only in
        /// StartConnectionAsync.
        /// </summary>
        private string fileName;
        /// <summary>
        /// Action names, upper-cased as they are read. Unlike the other keys, repeated SETTINGS
        /// lines accumulate instead of overwriting, so "SETTINGS;protocol" followed by
        /// "SETTINGS;recalculate" runs both actions, in that order.
        /// </summary>
        List<string> SETTINGS = new List<string>();

        /// <summary>
        /// Target connection file. OpenAlnoRixInternal and OpenIdeaSMemberInternal also assign it
        /// through their out parameter, so its value can change between actions.
        /// </summary>
        private string OUTPUTFILE;
        private string PROJECTNAME;
        /// <summary>
        /// Upper-cased template path. It is used only when a file exists at that path.
        /// </summary>
        private string TEMPLATE;
        private string AUTHOR;
        private string DATE;
        /// <summary>
        /// Path of the model file. The names of the results file ("R" suffix) and the saved import
        /// settings ("_S" suffix) are derived from it.
        /// </summary>
        private string IOM;
        private bool USEWIZARD = false;
        private bool OnePageWizard = true;
        private bool WAITFOREXIT = false;
        //Export flags
        private bool EXPORTALLLINEARCOMBINATION = false;
        /// <summary>
        /// Directory of an existing project. It is opened by GetIdeaProjekt and by
        /// StartIDEA_SMember.
        /// </summary>
        private string PROJECTDIRECTORY;
        /// <summary>
        /// Substructure index passed to OpenIdeaSMemberInternal. It defaults to 0 unless set in the
        /// settings file.
        /// </summary>
        private int currentsubstructureid;
        /// <summary>
        /// Connection index passed to OpenAlnoRixInternal by the update and recalculate actions. It
        /// defaults to 0.
        /// </summary>
        private int currentid;
        /// <summary>
        /// Design code sent to the connection settings. The import path upper-cases it, while the
        /// recalculate and update paths pass it as read.
        /// </summary>
        private string DESIGNCODE = "ECEN";
            
        //IOM
        IIOMSettings structuralSettings = new IOMSettings { CountryCode = SyneLin.OpenModel.CountryCode.ECEN };
        public List<Point3D> myPoint3D = new List<Point3D>();
        public Dictionary<string, LoadCase> myLoadCases = new Dictionary<string, LoadCase>();
        private IDictionary<string, Material> dictMaterial = new Dictionary<string, Material>();
        private IDictionary<string, CrossSectionParameter> dictCrossSectionParameter = new Dictionary<string, CrossSectionParameter>();
        private IDictionary<long, string> dictNotRecognizedCSS = new Dictionary<long, string>();
        public IDictionary<string, IList<Guid>> NonConformity { get; set; }

        #endregion Properties

        

        /// <summary>
        /// Only stores the path and resets both indices; the file itself is not read until
        /// StartConnectionAsync.
        /// </summary>
        public IOM_Connection(string fileName)
        {
            this.fileName = fileName;
            currentsubstructureid = 0;
            currentid = 0;
        }

        /// <summary>
        /// Start IDEA IOM Connection API
        /// </summary>
				public async Task StartConnectionAsync()
        {
            // If the settings file is missing, no fields are loaded and SETTINGS stays empty, so
            // the loop below runs nothing.
            if (File.Exists(fileName))
            {
                var path = Path.GetDirectoryName(fileName);
                foreach (string line in System.IO.File.ReadAllLines(fileName))
                {
                    // Skips blank and very short lines, such as "" or "//".
                    if (line.Length < 3)
                        continue;

                    // The key is the first field and the value the second. A recognised key with
                    // no ';' makes index 1 throw an IndexOutOfRangeException.
                    string[] dataelementen = line.Split(';');
                    // A line whose first field is exactly "//" is treated as a comment, for
                    // example "//;OUTPUTFILE;x".
                    if (dataelementen[0] != "//")
                        switch (dataelementen[0].ToUpper())
                        {
                            case "SETTINGS":
                                SETTINGS.Add(dataelementen[1].ToUpper());
                                break;
                            case "USEWIZARD":
                                // Convert.ToBoolean accepts "true" or "false" in any letter case;
                                // any other text throws a FormatException.
                                USEWIZARD = Convert.ToBoolean(dataelementen[1]);
                                break;
                            case "WAITFOREXIT":
                                WAITFOREXIT = Convert.ToBoolean(dataelementen[1]);
                                break;
                            case "OUTPUTFILE":
                                OUTPUTFILE = dataelementen[1];
                                break;
                            case "DESIGNCODE":
                                DESIGNCODE = dataelementen[1];
                                break;
                            case "PROJECTNAME":
                                PROJECTNAME = dataelementen[1];
                                break;
                            case "AUTHOR":
                                AUTHOR = dataelementen[1];
                                break;
                            case "DATE":
                                // All spaces are removed from the date, so "12 05 2020" becomes
                                // "12052020".
                                DATE = dataelementen[1].Replace(" ", "");
                                break;
                            case "IOM":
                                IOM = dataelementen[1];
                                break;
                            case "EXPORTALLLINEARCOMBINATION":
                                EXPORTALLLINEARCOMBINATION = Convert.ToBoolean(dataelementen[1]);
                                break;
                            case "TEMPLATE":
                                TEMPLATE = dataelementen[1].ToUpper();
                                break;
                            case "ONEPAGEWIZARD":
                                OnePageWizard = Convert.ToBoolean(dataelementen[1]);
                                break;
                            case "PROJECTDIRECTORY":
                                PROJECTDIRECTORY = dataelementen[1];
                                break;
                            case "CURRENT-SUBSTRUCTURE-ID":
                                // Convert.ToInt32 throws on text that is not a number.
                                currentsubstructureid = Convert.ToInt32(dataelementen[1]);
                                break;
                            case "CURRENT-ID":
                                currentid = Convert.ToInt32(dataelementen[1]);
                                break;
                            default:
                                break;
                        }
                }
            }

            // Actions run one after another, and each asynchronous one is awaited before the next
            // starts.
            foreach (string set in SETTINGS)
            {
                switch (set)
                {
                    // Both INTERNAL_UPDATE and PROTOCOL share the import method, which branches on
                    // the action name.
                    case "INTERNAL_UPDATE":
                        await StartIDEA_ConnectionAsync(set);
                        break;
                    case "PROTOCOL":
                        await StartIDEA_ConnectionAsync(set);
                        break;
                    case "RECALCULATE":
                        RecalculateIDEA_Connection(set);
                        break;
                    case "INTERNAL_SMEMBERUPDATE":
                        // Runs synchronously; see StartIDEA_SMember.
                        StartIDEA_SMember(set);
                        break;
                    case "CSSTEST":
                        await TestIDEA_CSSAsync();
                        break;
                    default:
                        // Any other name, NEWPROJECT included, takes the full import path. For
                        // NEWPROJECT, an existing output file is deleted first.
                        await StartIDEA_ConnectionAsync(set);
                        break;
                }
            }
        }

        /// <summary>
        ///  Test of CSS Materials
        /// </summary>
        private async Task TestIDEA_CSSAsync()
        {
            // The link is created asynchronously and disposed at the end of the using block.
            using (ConnectionLink connectionLink = await ConnectionLink.CreateInstanceAsync())
            {
                List<string> lines = new List<string>();

                // Reads the IOM file as lines rather than as a model stream. The test's result
                // lines then replace the contents of OUTPUTFILE.
                foreach (string line in File.ReadAllLines(IOM))
                {
                    lines.Add(line);
                }
                IList<string> result=null;
                connectionLink.TestValidCSSInIDEADatabase(lines, out result);

                File.WriteAllLines(OUTPUTFILE, result);
            }
        }

        /// <summary>
        /// Recalculate of connection
        /// </summary>
        private void RecalculateIDEA_Connection(string set)
        {
            // Builds settings with the wizard turned off and the design code locked, so the
            // recalculation runs without user input.
            IdeaConImportSettings connectionApiSettings = new IdeaConImportSettings();
            connectionApiSettings.ConnectionFileName = OUTPUTFILE;

            connectionApiSettings.CanChangeDesignCodeInWizard = false;
            connectionApiSettings.DesignCode = DESIGNCODE;

            connectionApiSettings.UseWizard = false;
            connectionApiSettings.StartPrideZaApp = false;

            using (PrideZa.BIMLink.BIMLinkIDEA bimlinkIDEA = new PrideZa.BIMLink.BIMLinkIDEA())
            {
                // Captures the file name before OpenAlnoRixInternal can replace OUTPUTFILE through
                // its out parameter, so the calculation uses the name as it was on entry.
                string connectionApiFilename = connectionApiSettings.ConnectionFileName;
                var project = GetIdeaProjekt();
                // currentid selects which connection in the opened project is processed.
                bimlinkIDEA.OpenAlnoRixInternal(connectionApiSettings, null, project, this.currentid, out OUTPUTFILE);
                bimlinkIDEA.CalculateAlnoRix(connectionApiFilename, connectionApiSettings);
            }
        }

        /// <summary>
        /// Start IDEA IOM Connection API
        /// </summary>
        private async Task StartIDEA_ConnectionAsync(string set)
        {

            char[] charsToTrim = { ',', '.', ' ' };
            string filename = this.IOM;

            using (FileStream TEMPLATE = null)
            {
                // The existing output is deleted only for NEWPROJECT, compared case-insensitively;
                // every other action keeps it.
                if ((System.IO.File.Exists(OUTPUTFILE) && string.Equals(set, "NEWPROJECT", StringComparison.CurrentCultureIgnoreCase)))
                {
                    System.IO.File.Delete(OUTPUTFILE);
                }

                MemoryStream template = null;

                string connectionApplicationParam = string.Empty;
                // The XML is built by string concatenation. The header declares utf-16, which
                // matches the encoding used for both the file and the stream below.
                connectionApplicationParam += "<?xml version=\"1.0\" encoding=\"utf-16\"?>";
                connectionApplicationParam += "<IdeaConImportSettings>";
                connectionApplicationParam += "<UseWizard>" + this.USEWIZARD.ToString().ToLower() + "</UseWizard>";
                connectionApplicationParam += "<OnePageWizard>" + this.OnePageWizard.ToString().ToLower() + "</OnePageWizard>";
                connectionApplicationParam += "<DefaultBoltAssembly>M12 4.6</DefaultBoltAssembly>";
                // When both the template and the output file exist, the remaining elements are not
                // written and only the closing element is added.
                if (System.IO.File.Exists(this.TEMPLATE) && System.IO.File.Exists(this.OUTPUTFILE))
                {
                    connectionApplicationParam += "</IdeaConImportSettings>";
                }
                else
                {
                    connectionApplicationParam += "<ExportAllLinearCombination>" + this.EXPORTALLLINEARCOMBINATION.ToString().ToLower() + "</ExportAllLinearCombination>";
                    connectionApplicationParam += "<ConnectionFileName>" + this.OUTPUTFILE + "</ConnectionFileName>";
                    connectionApplicationParam += "<WaitForExit>" + this.WAITFOREXIT.ToString().ToLower() + "</WaitForExit>";
                    connectionApplicationParam += "<DesignCode>" + this.DESIGNCODE.ToString().ToUpper() + "</DesignCode>";
                    connectionApplicationParam += "</IdeaConImportSettings>";
                }
                // Saves a copy of the settings beside the model file, so "model.xml" gives
                // "model.xml_S". This happens before the branch, so every action that comes
                // through here writes it.
                System.IO.File.WriteAllText(filename + "_S", connectionApplicationParam, Encoding.Unicode);
                if (!String.IsNullOrEmpty(connectionApplicationParam))
                {
                    // The string is never empty at this point, so the stream is always created.
                    // UnicodeEncoding.GetBytes writes no byte-order mark.
                    template = new MemoryStream();
                    UnicodeEncoding uniEncoding = new UnicodeEncoding();
                    template.Write(uniEncoding.GetBytes(connectionApplicationParam), 0, uniEncoding.GetByteCount(connectionApplicationParam));
                    template.Flush();
                    // Rewinds the stream so the reader starts at the first byte and not at the end
                    // left by Write.
                    template.Seek(0, SeekOrigin.Begin);
                }

                // PROTOCOL only requests the protocol archive for OUTPUTFILE; the settings stream
                // is not passed on.
                if (set == "PROTOCOL")
                {
                    using (ConnectionLink connectionLink = await ConnectionLink.CreateInstanceAsync())
                    {
                        connectionLink.GetProtocolArchiveForProject(this.OUTPUTFILE);
                    }
                }
                else if (set == "INTERNAL_UPDATE")
                {
                    // Updates a connection inside an existing project rather than importing the
                    // model file.
                    using (PrideZa.BIMLink.BIMLinkIDEA linkIDEA = new PrideZa.BIMLink.BIMLinkIDEA())
                    {
                        IdeaConImportSettings connectionApiSettings = new IdeaConImportSettings();
                        connectionApiSettings.ConnectionFileName = OUTPUTFILE;
                        connectionApiSettings.CanChangeDesignCodeInWizard = false;
                        connectionApiSettings.DesignCode = DESIGNCODE;
                        var project = this.GetIdeaProjekt();
                        // currentid selects the connection to update, and OUTPUTFILE may be
                        // replaced through the out parameter.
                        linkIDEA.OpenAlnoRixInternal(connectionApiSettings, null, project, this.currentid, out OUTPUTFILE);

                        // NOTE: this releases the project without deleting the complete temp directory.
                        (project as SyneLin.IdeaProject.IdeaProject).DeleteTempDirOnClose = false;
                        (project as SyneLin.IdeaProject.IdeaProject).Close();
                    }
                }
                else
                {
                    using (ConnectionLink myConnectionLink = await ConnectionLink.CreateInstanceAsync())
                    {
                        // A missing model file is only reported; execution continues to the
                        // FileStream constructor below.
                        if (!System.IO.File.Exists(filename))
                        {
                            Console.WriteLine("The filename " + filename + "  is ivalid!");
                        }
                        FileStream IOMSTREAM = new FileStream(filename, FileMode.Open, FileAccess.Read);
                        FileStream IOMRESULTSSTREAM = null;
                        // The results file is optional and is found by suffix, so "model.xml"
                        // looks for "model.xmlR". When it is absent, null is passed.
                        if (System.IO.File.Exists(filename + "R"))
                        {
                            IOMRESULTSSTREAM = new FileStream(filename + "R", FileMode.Open, FileAccess.Read);
                        }

                        FileStream templateFileStream = null;
                        if (System.IO.File.Exists(this.TEMPLATE))
                        {
                            templateFileStream = new FileStream(this.TEMPLATE, FileMode.Open, FileAccess.Read);
                        }
                        // Passes the model stream, the optional results and template streams, and
                        // the settings stream. USEWIZARD is also passed directly, alongside its
                        // copy inside the XML.
                        myConnectionLink.OpenAlnoRixViaSTAThread(IOMSTREAM, IOMRESULTSSTREAM, null, templateFileStream, template, USEWIZARD);
                    }
                }
            }
        }


        /// <summary>
        /// Opens the project stored in the project directory.
        /// </summary>
        IIdeaProject GetIdeaProjekt()
        {
            // Builds a project object bound to a new manager. The library repository and service
            // input are then attached before it is returned.
            var mgr = new SyneLin.MprlManager.MprlManager();
            var ip = new SyneLin.IdeaProject.IdeaProject(mgr);
            ILibEntityRepository repoUser = null;
            ProjectLocationInfo locInfo = new ProjectLocationInfo();
            // Prepares the location info for PROJECTDIRECTORY; the ProjectInfo path below is
            // derived from it.
            ProjectsDirectoryStructureHelper.InitProjectDir(locInfo, this.PROJECTDIRECTORY, null);
            WsLibEntityReposFactory factory = new WsLibEntityReposFactory(mgr);

            // NOTE: path to the ProjectInfo.ideaCon file including file name
            string projectInfoFile = ProjectsDirectoryStructureHelper.GetProjectInfoFullPath(locInfo);
            PrideZa.ProjectInfo projectInfo = null;
            // ProjectInfo is read only when its file exists. Otherwise it stays null and CEN is
            // used as the country code.
            if (File.Exists(projectInfoFile))
            {
                // NOTE: reads the project information from the ProjectInfo.ideaCon file
                projectInfo = ProjectInfoTools.Get(locInfo);
            }

            // The user library repository is created only when a project directory is given;
            // otherwise repoUser stays null.
            if (!String.IsNullOrEmpty(this.PROJECTDIRECTORY))
            {
                // NOTE: projectInfo can be NULL if there is no information about project, 
                // It is normal case. 
                // Default value for the countryCode in the ConnectionApplication.exe is *CEN*
                string projectDir = Path.Combine(this.PROJECTDIRECTORY, SyneLin.Constants.LibraryEntityDir);
                repoUser = factory.Get(projectDir, projectInfo != null ? projectInfo.CountryCode : GALVENO.CountryCode.CEN);
            }

            // Opens the project even when repoUser is null.
            var serviceInput = IdeaProjectTools.OpenProjectFromDir(this.PROJECTDIRECTORY, mgr, repoUser, null, false);

            (ip as SyneLin.IdeaProject.IdeaProject).ServiceInputParam = serviceInput;
            (ip as SyneLin.IdeaProject.IdeaProject).LibraryEntityRepository = repoUser;

            // The caller owns the returned project. The update path closes it, keeping the temp
            // directory.
            return ip;
        }


        /// <summary>
        /// Start IDEA SMemberlink Connection API
        /// </summary>
        private void StartIDEA_SMember(string set)
        {
            char[] charsToTrim = { ',', '.', ' ' };
            string filename = this.IOM;

            using (BIMLinkIDEA bimlink = new BIMLinkIDEA())
            {
                // The output file is deleted only when the action name is NEWPROJECT, compared
                // case-insensitively.
                if (File.Exists(this.OUTPUTFILE) && string.Equals(set, "NEWPROJECT", StringComparison.CurrentCultureIgnoreCase))
                    File.Delete(this.OUTPUTFILE);

                //Load Protocol Resource information
                ConnectionHelp.LoadResources(null);

                if (set == "PROTOCOL")
                {
                    bimlink.GetProtocolArchiveForProject(this.OUTPUTFILE);
                }
                else
                {
                    // Sets only the target file name in the member import settings.
                    IdeaSMemberImportSettings connectionApiSettings = new IdeaSMemberImportSettings();
                    connectionApiSettings.ConnectionFileName = OUTPUTFILE;

                    var currentsubstructureidindex = this.currentsubstructureid;

                    var mgr = new SyneLin.MprlManager.MprlManager();
                    var openProject = new SyneLin.IdeaProject.IdeaProject(mgr);
                    WsLibEntityReposFactory factory = new WsLibEntityReposFactory(mgr);
                    ILibEntityRepository repoUser = null;
                    if (!String.IsNullOrEmpty(this.PROJECTDIRECTORY))
                    {
                        string projectDir = Path.Combine(this.PROJECTDIRECTORY, SyneLin.Constants.LibraryEntityDir);
                        // Always uses CEN as the country code here, unlike GetIdeaProjekt, which
                        // prefers the code stored in ProjectInfo.
                        repoUser = factory.Get(projectDir, GALVENO.CountryCode.CEN);
                    }
                    // Opens the project the same way GetIdeaProjekt does, but also attaches the
                    // repository and service input directly.
                    var serviceInput = SyneLin.IdeaProject.IdeaProjectTools.OpenProjectFromDir(this.PROJECTDIRECTORY, mgr, repoUser, null, false);

                    (openProject as SyneLin.IdeaProject.IdeaProject).LibraryEntityRepository = repoUser;
                    (openProject as SyneLin.IdeaProject.IdeaProject).ServiceInputParam = serviceInput;

                    // currentsubstructureid selects the substructure, and OUTPUTFILE may be
                    // replaced through the out parameter.
                    bimlink.OpenIdeaSMemberInternal(connectionApiSettings, null, openProject, currentsubstructureidindex, out OUTPUTFILE);

                    // NOTE: this releases the project without deleting the complete temp directory.
                    (openProject as SyneLin.IdeaProject.IdeaProject).DeleteTempDirOnClose = false;
                    (openProject as SyneLin.IdeaProject.IdeaProject).Close();
                }
            }
        }
    }
}
