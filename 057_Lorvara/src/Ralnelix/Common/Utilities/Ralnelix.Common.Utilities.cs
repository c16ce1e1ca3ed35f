using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Diagnostics;

namespace Ralnelix.Common.Utilities
{
    /// <summary>
    /// This class defines  application specific variables and methods
    /// </summary>
    public static class General
    {
        /// <summary>
        /// Define revit version
        /// </summary>
        public static int RevitAppVersion = 2010;

        /// <summary>
        /// Plain file name with no folder; the same name is joined to the assembly folder for the
        /// shipped copy and to the roaming user folder for the working copy.
        /// </summary>
        public const string ParamDefFileName = "TORTETRA.ESA_PT.Data.parm";

        #region Application Specific Folders and File paths

        internal const string companyName = "RALNELIX";
        internal const string r2sAppFolderName = "Revit to Tortetra Engineer";
        internal const string revit2013FolderName = "Revit 2013";
        internal const string revit2014FolderName = "Revit 2014";
        internal const string revit2015FolderName = "Revit 2015";
        internal const string revit2016FolderName = "Revit 2016";
        internal const string revit2017FolderName = "Revit 2017";
        internal const string databasesFolderName = "Databases";
        internal const string templatesFolderName = "Templates";
        internal const string mappingRulesFolderName = "Mapping Rules";
        internal const string appDocsFolderName = "Docs";
        internal const string helpDocsFolderName = "Help";
        private const string revitFamiliesFolderName = "Revit Families";
        private const string beamRectionTagFamiliesFolderName = "Beam Reaction Tag";
        private const string beamStartRectionTagFamilyName = "Start Reaction Tag.rfa";
        private const string beamEndRectionTagFamilyName = "End Reaction Tag.rfa";
        internal const string userMappingFileName = "User Mappings.User.xml";
        private const string documentSectionsFileName = "Sections.Document.xml";
        private const string documentMaterialsFileName = "Materials.Document.xml";
        private const string familyMappingFileName = "FamilyMapping.xml";
        private const string releaseNotesFileName = "RALNELIX Revit Tortetra Engineer Link Release Notes.pdf";
        private const string gettingStartedFileName = "RALNELIX Revit Tortetra Engineer Link Getting Started.pdf";
        private const string helpFileName = "RALNELIX Revit Tortetra Engineer Link Help.pdf";
        private const string mappingTablesDbSchemaFileName = "MappingTablesDB.xsd";
        private const string sectionFormCodesHtmlFileName = "Section_FormCode.pdf";
        private const string bestPracticesDocFileName = "RALNELIX Revit Tortetra Engineer Link Best Practices.pdf";
        private const string checkListDocFileName = "RALNELIX Revit Tortetra Engineer Link Check List.pdf";
        #endregion

        #region Default Section and Family Names
        public const string DefaultMetricSteelSection = "UB356x127x39";
        public const string DefaultImperialSteelSection = "W30X357";
        public const string DefaultConcreteSection = "RECT";
        public const string DefaultMetricSteelFamily = "UB-Universal Beams";
        public const string DefaultImperialSteelFamily = "W-Wide Flange";
        public const string DefaultConcreteFamily = "Concrete-Rectangular Beam";
        #endregion


        #region Section Form Codes
        public const string RectangleSection = "RECTANGULAR";
        public const string CircleSection = "ROUND";
        public const string ISection = "I";
        public const string XSection = "X";
        public const string ZSection = "Z";
        public const string OSection = "O";
        public const string CSection = "C";
        public const string TSection = "T";
        public const string LSection = "L";
        public const string OvalSection = "OVAL";
        public const string TubeSection = "TUBE";
        public const string USection = "U";
        public const string AsymmetricISection = "ASYMMETRIC I";
        public const string AsymmetricOSection = "ASYMMETRIC O";
        public const string LShapedConcreteSection = "L SHAPED";
        public const string Rect2Section = "2 RECT";
        public const string Rect3Section = "3 RECT";
        public const string BoxSection = "BOX";
        public const string Box1Section = "BOX1";
        public const string CircularSection = "CIRCULAR";
        #endregion
        /// <summary>
        /// This method finds a given process and tries to kill it.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static bool FindAndKillProcess(string name)
        {
            // Takes a snapshot of running processes; any process that starts after this call is
            // not considered.
            Process[] processes = Process.GetProcesses();
            foreach (Process clsProcess in processes)
            {
                // Reading MainModule throws for processes this one may not inspect, such as system
                // processes or those of a different bitness, and Kill throws if the process has
                // already exited. Each process is tried alone so one failure does not stop the
                // scan.
                try
                {
                    // The match is on the InternalName in the module's version resource, not on
                    // the process name or file name, and it ignores case. A process with no
                    // version resource is skipped through the catch below.
                    if (clsProcess.MainModule.FileVersionInfo.InternalName.ToLower().Equals(name.ToLower()))
                    {
                        // Every process that matches is killed, not only the first one. Kill asks
                        // for termination and returns without waiting for the process to exit.
                        clsProcess.Kill();
                    }
                }
                catch (Exception)
                {
                    // Do nothing
                }
            }
            // The result is always false, whether or not anything matched or was killed, so
            // callers cannot use it to learn the outcome.
            return false;
        }

        #region Dynamic Directory Locations Based On Revit Version

        /// <summary>
        /// This property gets the folder path where the executing assembly (dll) is located.
        /// </summary>
        public static string ApplicationPath
        {
            get
            {
                // The trailing backslash is kept for callers that concatenate file names directly.
                // Path.Combine accepts it and adds no second separator.
                return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\";
            }
        }

        /// <summary>
        /// This folder contains the help and documentation files
        /// </summary>
        public static string ApplicationDocumentsFolder
        {
            get
            {
                return Path.Combine(ApplicationPath, appDocsFolderName);
            }
        }

        /// <summary>
        /// This folder contains the help files
        /// </summary>
        public static string ApplicationHelpDocumentsFolder
        {
            get
            {
                return Path.Combine(ApplicationPath, helpDocsFolderName);
            }
        }

        /// <summary>
        /// This property gets the path to the release notes file
        /// </summary>
        public static string ApplicationReleaseNotesFilePath
        {
            get
            {
                return Path.Combine(ApplicationDocumentsFolder, releaseNotesFileName);
            }
        }

        /// <summary>
        /// This property gets the path to the getting started file
        /// </summary>
        public static string ApplicationGettingStartedFilePath
        {
            get
            {
                return Path.Combine(ApplicationDocumentsFolder, gettingStartedFileName);
            }
        }

        /// <summary>
        /// This property gets the path to the help file
        /// </summary>
        public static string ApplicationHelpFilePath
        {
            get
            {
                return Path.Combine(ApplicationHelpDocumentsFolder, helpFileName);
            }
        }

        /// <summary>
        /// This property gets the path to the parameter definitions file in the application folder
        /// </summary>
        public static string ApplicationParameterDefinionsFilePath
        {
            get
            {
                return Path.Combine(ApplicationPath, ParamDefFileName);
            }
        }

        /// <summary>
        /// This property gets the path to the best practices doc file
        /// </summary>
        public static string BestPracticesDocFilePath
        {
            get
            {
                return Path.Combine(ApplicationDocumentsFolder, bestPracticesDocFileName);
            }
        }

        /// <summary>
        /// This property gets the path to the check list doc file
        /// </summary>
        public static string CheckListDocFilePath
        {
            get
            {
                return Path.Combine(ApplicationDocumentsFolder, checkListDocFileName);
            }
        }

        /// <summary>
        /// This property gets the path to the file containing section form codes
        /// </summary>
        public static string SectionFormCodesHtmlFilePath
        {
            get
            {
                return Path.Combine(ApplicationDocumentsFolder, sectionFormCodesHtmlFileName);
            }
        }

        /// <summary>
        /// This property gets the path to the schema file for the Mapping Tables Database file
        /// </summary>
        public static string MappingTablesDbSchemaFilePath
        {
            get
            {
                return Path.Combine(ApplicationPath, mappingTablesDbSchemaFileName);
            }
        }

        /// <summary>
        /// This function returns the revit to sen TDX file path
        /// </summary>
        /// <param name="senMajorVersion">List of TDX files is dependent on the Tortetra Engineer Version</param>
        /// <param name="analysisResultsType">All or Filtered Analysis results</param>
        /// <returns>Revit to Tortetra Tdx File Path</returns>
        public static string GetRevitTdxFilePath(int senMajorVersion, AnalysisResultsType analysisResultsType)
        {
            string revitTdxFile = string.Empty;

            // A version of 9 or lower gets the single older table file, whatever results type is
            // asked for.
            if (senMajorVersion <= 9)
            {
                revitTdxFile = Path.Combine(ApplicationPath, "REVIT.TDX");
            }
            else if (senMajorVersion >= 9.5)
            {
                // The results type matters only here, for version 10 and above. Because
                // senMajorVersion is an int, the 9.5 test is the same as 10 or more, so every int
                // reaches one of the two branches and the empty result is never returned.
                switch (analysisResultsType)
                {
                    case AnalysisResultsType.All:
                        revitTdxFile = Path.Combine(ApplicationPath, "REVIT_SEN2010_ALC.TDX");
                        break;
                    case AnalysisResultsType.Filtered:
                        revitTdxFile = Path.Combine(ApplicationPath, "REVIT_SEN2010_FLC.TDX");
                        break;
                    // None and any value outside the enum both fall back to the table file without
                    // load-case results.
                    case AnalysisResultsType.None:
                    default:
                        revitTdxFile = Path.Combine(ApplicationPath, "REVIT_SEN2010.TDX");
                        break;
                }
            }

            return revitTdxFile;
        }

         /// <summary>
        /// This method returns the appropriate db file based on the version of tortetra engineer.
        /// </summary>
        /// <param name="senMajorVersion"></param>
        /// <returns></returns>
        public static string GetSenNationalCodesDbFilePath(int senMajorVersion)
        {
            // This is the default for any version not matched below, which includes 10 and lower
            // and also zero or negative input.
            string sioNationalDbPath = Path.Combine(ApplicationPath, "SeptNationalCodesDB.xml");
            // Any version from 15 upward reuses the 2015 file until a newer branch is added above
            // this one.
            if (senMajorVersion >= 15)
            {
                sioNationalDbPath = Path.Combine(ApplicationPath, "SeptNationalCodesDB_Sen2015.xml");
            }
            else if (senMajorVersion == 14)
            {
                sioNationalDbPath = Path.Combine(ApplicationPath, "SeptNationalCodesDB_Sen2014.xml");
            }
            else if (senMajorVersion == 13)
            {
                sioNationalDbPath = Path.Combine(ApplicationPath, "SeptNationalCodesDB_Sen2013.xml");
            }
            else if (senMajorVersion == 12)
            {
                sioNationalDbPath = Path.Combine(ApplicationPath, "SeptNationalCodesDB_Sen2012.xml");
            }
            else if (senMajorVersion == 11)
            {
                sioNationalDbPath = Path.Combine(ApplicationPath, "SeptNationalCodesDB_Sen2011.xml");
            }

            return sioNationalDbPath;
        }

        /// <summary>
        /// This method returns the appropriate sen template folder path based on the version of tortetra engineer.
        /// </summary>
        /// <param name="senMajorVersion"></param>
        /// <returns></returns>
        public static string GetSenTemplatesFolder(int senMajorVersion)
        {
            // A version below 11 gets the shared Templates root itself, with no Sen subfolder.
            // Version 15 and later share the 2015 folder; for example, 16 resolves to
            // Templates\Sen\2015.
            string sioTemplatesFolderPath = TemplatesFolder;
            if (senMajorVersion >= 15)
            {
                sioTemplatesFolderPath = Path.Combine(sioTemplatesFolderPath, "Sen\\2015");
            }
            else if (senMajorVersion == 14)
            {
                sioTemplatesFolderPath = Path.Combine(sioTemplatesFolderPath, "Sen\\2014");
            }
            else if (senMajorVersion == 13)
            {
                sioTemplatesFolderPath = Path.Combine(sioTemplatesFolderPath, "Sen\\2013");
            }
            else if (senMajorVersion == 12)
            {
                sioTemplatesFolderPath = Path.Combine(sioTemplatesFolderPath, "Sen\\2012");
            }
            else if (senMajorVersion == 11)
            {
                sioTemplatesFolderPath = Path.Combine(sioTemplatesFolderPath, "Sen\\2011");
            }

            return sioTemplatesFolderPath;
        }

        /// <summary>
        /// This method gets the templates folder common to all users
        /// </summary>
        public static string TemplatesFolder
        {
            get
            {
                return Path.Combine(AllUsersR2SFolder, templatesFolderName);
            }
        }

        /// <summary>
        /// This method gets the r2s folder common to all users. In C:\ProgramData (generally) folder.
        /// </summary>
        public static string AllUsersR2SFolder
        {
            get
            {
                // The default folder name is built from the version number, so for example 2018
                // gives "...\Revit to Tortetra Engineer\Revit 2018". The branches below produce the
                // same text for 2013 to 2017, so the result depends only on RevitAppVersion,
                // whatever its value.
                string r2sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), companyName),
                                  Path.Combine(r2sAppFolderName, "Revit " + RevitAppVersion));

                // RevitAppVersion is a mutable static that starts at 2010. It must be set before
                // any path property is read, and every read rebuilds the path from its current
                // value; nothing is cached.
                if (RevitAppVersion == 2017)
                {
                    r2sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), companyName),
                                                            Path.Combine(r2sAppFolderName, revit2017FolderName));
                }
                else if (RevitAppVersion == 2016)
                {
                    r2sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), companyName),
                                                            Path.Combine(r2sAppFolderName, revit2016FolderName));
                }
                else if (RevitAppVersion == 2015)
                {
                    r2sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), companyName),
                                                            Path.Combine(r2sAppFolderName, revit2015FolderName));
                }
                else if (RevitAppVersion == 2014)
                {
                    r2sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), companyName),
                                                            Path.Combine(r2sAppFolderName, revit2014FolderName));
                }
                else if (RevitAppVersion == 2013)
                {
                    r2sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), companyName),
                                              Path.Combine(r2sAppFolderName, revit2013FolderName));
                }
                return r2sFolder;
            }
        }

        /// <summary>
        /// This method gets the user specific r2s folder in LocalAppData folder (folder that does not roam in domain environments).
        /// </summary>
        public static string CurrentUserR2SFolder
        {
            get
            {
                // Uses the same version rule as AllUsersR2SFolder, but under the per-user local
                // folder, which does not roam. The user databases, mapping rules and custom
                // families folders all hang off this path.
                string r2sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), companyName),
                                   Path.Combine(r2sAppFolderName, "Revit " + RevitAppVersion));

                if (RevitAppVersion == 2017)
                {
                    r2sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), companyName),
                                                            Path.Combine(r2sAppFolderName, revit2017FolderName));
                }
                else if (RevitAppVersion == 2016)
                {
                    r2sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), companyName),
                                                            Path.Combine(r2sAppFolderName, revit2016FolderName));
                }
                else if (RevitAppVersion == 2015)
                {
                    r2sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), companyName),
                                                            Path.Combine(r2sAppFolderName, revit2015FolderName));
                }
                else if (RevitAppVersion == 2014)
                {
                    r2sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), companyName),
                                                            Path.Combine(r2sAppFolderName, revit2014FolderName));
                }
                else if (RevitAppVersion == 2013)
                {
                    r2sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), companyName),
                                              Path.Combine(r2sAppFolderName, revit2013FolderName));
                }

                return r2sFolder;
            }
        }

        /// <summary>
        /// This method gets the user specific r2s folder in Application Data folder (folder that does roam in domain environments).
        /// </summary>
        public static string UserR2SFolder
        {
            get
            {
                // Uses the same version rule as the other two roots, but under the roaming
                // per-user folder. Only ExternalSharedParameterDefFile is built from this root.
                string r2sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), companyName),
                                 Path.Combine(r2sAppFolderName, "Revit " + RevitAppVersion));

                if (RevitAppVersion == 2017)
                {
                    r2sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), companyName),
                                                            Path.Combine(r2sAppFolderName, revit2017FolderName));
                }
                else if (RevitAppVersion == 2016)
                {
                    r2sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), companyName),
                                                            Path.Combine(r2sAppFolderName, revit2016FolderName));
                }
                else if (RevitAppVersion == 2015)
                {
                    r2sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), companyName),
                                                            Path.Combine(r2sAppFolderName, revit2015FolderName));
                }
                else if (RevitAppVersion == 2014)
                {
                    r2sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), companyName),
                                                            Path.Combine(r2sAppFolderName, revit2014FolderName));
                }
                else if (RevitAppVersion == 2013)
                {
                    r2sFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), companyName),
                          Path.Combine(r2sAppFolderName, revit2013FolderName));
                }

                return r2sFolder;
            }
        }

        /// <summary>
        /// This method gets the r2s databases folder common to all users. In C:\ProgramData (generally) folder.
        /// </summary>
        public static string CommonDatabasesFolder
        {
            get
            {
                // Shared by all users of the machine. Compare UserDatabaseFolder, which is per
                // user and in the non-roaming location.
                return Path.Combine(AllUsersR2SFolder, databasesFolderName);
            }
        }

        /// <summary>
        /// This method gets the user specific r2s Databases folder in LocalAppData folder (folder that does not roam in domain environments).
        /// </summary>
        public static string UserDatabaseFolder
        {
            get
            {
                return Path.Combine(CurrentUserR2SFolder, databasesFolderName);
            }
        }

        /// <summary>
        /// In the user directory, the default location to store Family Mapping rules
        /// </summary>
        public static string MappingRulesFolder
        {
            get
            {
                return Path.Combine(CurrentUserR2SFolder, mappingRulesFolderName);
            }
        }

        /// <summary>
        /// This method returns user family mappings file path.
        /// </summary>
        public static string FamilyMappingRulesFilePath
        {
            get
            {
                return Path.Combine(MappingRulesFolder, familyMappingFileName);
            }
        }

        /// <summary>
        /// This method returns the document specific materials file path.
        /// </summary>
        public static string DocumentMaterialsFilePath
        {
            get
            {
                return Path.Combine(UserDatabaseFolder, documentMaterialsFileName);
            }
        }

        /// <summary>
        /// This method returns the document specific sections file path.
        /// </summary>
        public static string DocumentSectionsFilePath
        {
            get
            {
                return Path.Combine(UserDatabaseFolder, documentSectionsFileName);
            }
        }

        /// <summary>
        /// This method returns the common user mappings file path.
        /// </summary>
        public static string CommonUserMappingsFilePath
        {
            get
            {
                // The user mappings file sits in the shared databases folder, so every user on the
                // machine reads and writes the same copy.
                return Path.Combine(CommonDatabasesFolder, userMappingFileName);
            }
        }

        public static string RevitFamiliesFolderName
        {
            get { return revitFamiliesFolderName; }
        }

        public static string BeamRectionTagFamiliesFolderName
        {
            get { return beamRectionTagFamiliesFolderName; }
        }

        public static string BeamStartRectionTagFamilyName
        {
            get { return beamStartRectionTagFamilyName; }
        }

        public static string BeamEndRectionTagFamilyName
        {
            get { return beamEndRectionTagFamilyName; }
        }

        /// <summary>
        /// Helper method that gets the custom revit families folder for the current user.
        /// </summary>
        public static string RevitCustomFamiliesFolder
        {
            get
            {
                return Path.Combine(CurrentUserR2SFolder, revitFamiliesFolderName);
            }
        }

        /// <summary>
        /// Gets the shared parameters definition text file which the application will use to enforce right parameters in Family.
        /// </summary>
        public static string ExternalSharedParameterDefFile
        {
            get
            {
                // Same file name as ApplicationParameterDefinionsFilePath but in the roaming user
                // folder, so the two paths refer to different copies of the file.
                return Path.Combine(UserR2SFolder, ParamDefFileName);
            }
        }
        #endregion
    }
}
