/*
 * Static helpers for a connection workflow around project working directories. They deserialize
 * projects from XML, prepare or reopen a working-directory project, and build a structural model
 * from an open model with optional results. They also drive the BIM wizard to write a connection
 * project file, extract a packed project to read its first connection, and map design-code strings
 * to country codes. LoadResources and UpdateColors set up WPF resources and the Telerik theme. The
 * only shared state is isResLoaded, which limits LoadResources to one full run per process.
 */
using GALVENO;
using GALVENO.Common;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Result;
using SyneLin.Common;
using SyneLin.OpenModel.Connection;
using SyneLin.StucturalModelFromOpenModel;
using SyneLin.Wizard;
using PrideZa;
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Media;
using ConModeler.Data;
using GALVENO.Services.Common;
using CI.StructModelPresentation.Journal.Factory;
using SyneLin.BimToConnections.Service;
using SyneLin.OpenModel.Message;
using SyneLin.WsLibCssService;
using SyneLin.WsLibCssService.LibraryEntities;

using SyneLin.StructModel.Libraries.ConstructionStage;
using SyneLin.StructModel.Libraries;
using SyneLin.StructModel.Libraries.LoadCase;
using SyneLin.StructModel;
using SyneLin.MPRL;
using SyneLin.IdeaProject;
using Telerik.Windows.Controls;

namespace SyneLin.ConnectionHelper
{
    public static class ConnectionHelp
    {
        /// <summary>
        /// Set only as the last step of LoadResources, so a load that throws part-way leaves it
        /// false and the next call starts again.
        /// </summary>
        private static bool isResLoaded = false;

        /// <summary>
        /// Returns null when the file is missing; otherwise it reads the file as UTF-16 text
        /// (Encoding.Unicode) with an XmlSerializer for typeOf, and the caller casts the result.
        /// Deserialization errors propagate to the caller.
        /// </summary>
        public static object ReadProjectFromFile(string fullFileName, Type typeOf)
        {
            if (!File.Exists(fullFileName))
            {
                return null;
            }
            using (FileStream fileStream = new FileStream(fullFileName, FileMode.Open, FileAccess.Read))
            {
                using (StreamReader sr = new StreamReader(fileStream, System.Text.Encoding.Unicode))
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeOf);
                    var project = serializer.Deserialize(sr);
                    fileStream.Close();
                    return project;
                }
            }
        }

        /// <summary>
        /// Prepares the working directory next to the input file, creates or reuses its project
        /// info, and opens the project once so its manifest modules get set. It then closes the
        /// project without deleting the folder and returns the folder's path.
        /// </summary>
        public static string InitServiceInputParam(CountryCode countryCode, string projectNameInp, string sourceAppName)
        {
            ProjectLocationInfo project = new ProjectLocationInfo();
            string wsProject = Path.GetDirectoryName(projectNameInp);
            char[] charsToTrim = {',', '.', ' '};
            // Trailing commas, dots and spaces are trimmed from the name: for
            // "C:\p\Frame..ideacon" the name without extension is "Frame." and becomes "Frame", so
            // the folder is "C:\p\" + PrideZaDir + "Frame".
            var fileName = Path.GetFileNameWithoutExtension(projectNameInp).TrimEnd(charsToTrim);
            wsProject = Path.Combine(wsProject, DefaultFileNames.PrideZaDir + fileName);
            ProjectsDirectoryStructureHelper.InitProjectDir(project, wsProject);
            string wsInfoFullPath = ProjectsDirectoryStructureHelper.GetProjectInfoFullPath(project);
            ProjectInfo wsInfo = null;
            // When project info already exists it is reused, and the countryCode argument is
            // ignored.
            if (File.Exists(wsInfoFullPath))
            {
                wsInfo = ProjectInfoTools.Get(project);
            }
            else
            {
                // Only a new project replaces a Null country code with Europe.
                if (countryCode == CountryCode.Null)
                {
                    countryCode = CountryCode.Europe;
                }
                wsInfo = ProjectInfoTools.Create(project, countryCode, OriginType.IProject, SourceAppType.IDEABIM, sourceAppName, null);
            }
            MprlManager.MprlManager mprlManagerWs = new MprlManager.MprlManager();
            IIdeaProject ideaProject = new IdeaProject((IMprlManager)mprlManagerWs);

            string projWorkingDir = wsProject;

            IWsLibEntityReposFactory tmpRepoFactory = new WsLibEntityReposFactory(mprlManagerWs);
            PrideZa.ILibEntityRepository repository = null;
            IServiceInputParam newServF;
            {
                if (!string.IsNullOrEmpty(projWorkingDir))
                {
                    // The library repository is built from the stored or newly created project
                    // info's country code; when the directory string is empty, a null repository
                    // is passed on instead.
                    string myLibraryEntityWorkingDir = System.IO.Path.Combine(projWorkingDir, SyneLin.ConnectionHelper.Constants.LibraryEntityDir);
                    repository = tmpRepoFactory.Get(myLibraryEntityWorkingDir, wsInfo.CountryCode);
                }

                // the project is opened from a working directory
                newServF = IdeaProjectTools.OpenProjectFromDir(projWorkingDir, mprlManagerWs, repository, null);
                (((object)ideaProject) as IdeaProject).ServiceInputParam = newServF;
                (((object)ideaProject) as IdeaProject).LibraryEntityRepository = repository;

                // if you open the project first time in the program the manifest is empty it will fasten the open in other cases
                newServF.StructuralModel.StructModelDBManifest.UpdateModule("IdeaStructuralModel", 32);
                newServF.StructuralModel.StructModelDBManifest.UpdateModule("IdeaConcrete", 1);
                newServF.StructuralModel.StructModelDBManifest.UpdateModule("IdeaPrestress", 0);
                newServF.StructuralModel.StructModelDBManifest.UpdateModule("IdeaSteel", 1);
                newServF.StructuralModel.StructModelDBManifest.UpdateModule("IdeaDetail", 1);
                // Keeping the temp dir on close is what leaves the returned folder on disk after
                // Close.
                ideaProject.DeleteTempDirOnClose = false;
                ideaProject.Close();
            }
            return wsProject;
        }

        /// <summary>
        /// Creates a fresh temporary project folder, builds the model in it from the open model,
        /// and optionally adds analysis results and a combination analysis model.
        /// </summary>
        public static IServiceInputParam GenerateStructureModel(IMprlManager mprl, IdeaProject newTempProject, SyneLin.OpenModel.OpenModel openModel, OpenModelResult result, IdeaConImportSettings importSettings)
        {
            string wsModelWorkingDir = newTempProject.New(null);
            IDEAOpenFormatModelGenerator modelGen = new IDEAOpenFormatModelGenerator();
            IServiceInputParam newServF = null;
            // Europe is the default, and any unmatched or null design code keeps it. Long names
            // are accepted here too: "CISC" and "Canada" both give Canada, while
            // GetInputDesignCode maps only the short codes.
            CountryCode countryCode = CountryCode.Europe;
            if (importSettings != null && (importSettings.DesignCode == "AISC" || importSettings.DesignCode == "American"))
                countryCode = CountryCode.US;
            if (importSettings != null && (importSettings.DesignCode == "CISC" || importSettings.DesignCode == "Canada"))
                countryCode = CountryCode.Canada;
            if (importSettings != null && (importSettings.DesignCode == "AUS" || importSettings.DesignCode == "Australia"))
                countryCode = CountryCode.Australia;
            if (importSettings != null && importSettings.DesignCode == "RUS")
                countryCode = CountryCode.RU;
            if (importSettings != null && importSettings.DesignCode == "CHN")
                countryCode = CountryCode.China;
            if (importSettings != null && importSettings.DesignCode == "India")
                countryCode = CountryCode.India;
            if (importSettings != null && importSettings.DesignCode == "HKG")
                countryCode = CountryCode.Hongkong;

            // The project name gets a new GUID on each call, so repeated calls do not collide.
            modelGen.OpenIdeaProjectFromIdeaOpenModel(openModel, "ConTempProj" + System.Guid.NewGuid().ToString(), out newServF, wsModelWorkingDir, mprl, countryCode);

            // Without a result there are no results to add and no attempt to load an analysis
            // model.
            if (result != null)
            {
                try
                {
                    modelGen.AddResultsIntoIdeaProjectFromIdeaOpenModelResult(result, newServF);
                }
                catch (Exception)
                {
                }
                // With no analysis model loaded, the first Combination descriptor is opened from
                // the analysis folder; with no descriptor the analysis model stays unset.
                if (newServF.AnalysisModel == null)
                {
                    var descriptor = newServF.StructuralModel.AnalysisModelManagerData.GetDescriptors(GALVENO.StructModel.AnalysisType.Combination).FirstOrDefault();
                    if (descriptor != null)
                    {
                        // The analysis model path is the working directory, then
                        // DefaultFileNames.AnalysisModelDirectory, then the descriptor's relative
                        // path.
                        string amRelPath = Path.Combine(newServF.StructModelWorkingDirectory, DefaultFileNames.AnalysisModelDirectory, descriptor.RelativePath);
                        newServF.AnalysisModel = AnalysisModel.AnalysisModelK2.GetInstance(amRelPath);
                    }
                }
            }
            return newServF;
        }

        /// <summary>
        /// Runs the BIM wizard to completion and writes the connection project to the file named by
        /// testFile. When destnationtestFile is given, it also copies that file and its .xml and
        /// .xmlR siblings there. The ref testFile is set to the final path.
        /// </summary>
        public static void GenerateConnection(Action<IIOMSettings, IDEAProgress> myCreateIOM,
            IIdeaProject ideaProject, string countryCode,
            List<int> selNodes, List<int> selBeams, List<int> mergBeams, string destnationtestFile, ref string testFile)
        {
            IDEAOpenFormatModelGenerator modelGen = new IDEAOpenFormatModelGenerator();
            BIMWizardVM wizardData = new BIMWizardVMConnection(null, ideaProject, 0, modelGen, null);
            // The wizard settings start with this path, and the FileStream below opens whatever
            // path they hold after Finish.
            wizardData.IIOMSettings.FileName = testFile;
            wizardData.InputDesignCode = CountryCode.Europe;
            BIMWizardVM.CreateIOM createIOM = new BIMWizardVM.CreateIOM(myCreateIOM);
            BIMWizardController myController = new BIMWizardController(wizardData, IDEAStructureType.Model, modelGen, createIOM);

            // The controller is attached to the wizard data before CreateIdeaProject and
            // InitIdeaProject run.
            wizardData.Controler = myController;
            myController.CreateIdeaProject();
            wizardData.InitIdeaProject();

            // Only the first two ids are read, so the list must hold at least two. Both ids must
            // match members in MembersList, because the results of FirstOrDefault are used without
            // a null check.
            if (mergBeams != null && mergBeams.Any())
            {
                //only two members are possible for moment
                int beam0 = mergBeams[0];
                int beam1 = mergBeams[1];

                BeamVM member0 = wizardData.MembersList.FirstOrDefault(c => c.Id == beam0);
                BeamVM member1 = wizardData.MembersList.FirstOrDefault(c => c.Id == beam1);
                // The two members are marked as the two parts of one continuous member and point
                // at each other.
                member0.MyMemberType = BeamVM.MemberTypeE.ContinuousPart1;
                member0.ConnectedBeam = member1;
                member1.MyMemberType = BeamVM.MemberTypeE.ContinuousPart2;
                member1.ConnectedBeam = member0;
            }
            myController.Finish();
            // FileMode.Create replaces any existing file at that path.
            using (FileStream fs = new FileStream(wizardData.IIOMSettings.FileName, FileMode.Create, FileAccess.Write))
            {
                // Wizard load cases, combinations and result classes are written into the
                // structural model first. Pending ModelChanges are then cleared and the model is
                // committed before the project is written.
                SaveWizardDataToSM(wizardData.IdeaProject.ServiceInputParam, wizardData);
                wizardData.IdeaProject.ServiceInputParam.StructuralModel.ModelChanges.Clear();
                wizardData.IdeaProject.ServiceInputParam.StructuralModel.Commit();
                // As in GenerateStructureModel, a missing analysis model is loaded from the first
                // combination descriptor, if one exists.
                if (wizardData.IdeaProject.ServiceInputParam.AnalysisModel == null)
                {
                    var manager = wizardData.IdeaProject.ServiceInputParam.StructuralModel.AnalysisModelManagerData;
                    if (manager != null)
                    {
                        var descriptor = manager.GetDescriptors(GALVENO.StructModel.AnalysisType.Combination).FirstOrDefault();
                        if (descriptor != null)
                        {
                            if (wizardData.IdeaProject.ServiceInputParam.AnalysisModel != null)
                                IdeaDiagnostics.GetLogger("SyneLin.ConnectionHelper.ConnectionHelp").LogWarning($"AM is not disposed");

                            string amRelPath = Path.Combine(wizardData.IdeaProject.ServiceInputParam.StructModelWorkingDirectory, DefaultFileNames.AnalysisModelDirectory, descriptor.RelativePath);
                            wizardData.IdeaProject.ServiceInputParam.AnalysisModel = AnalysisModel.AnalysisModelK2.GetInstance(amRelPath);
                        }
                    }
                }
                // Only the export-all-linear-combinations flag is taken from the wizard; every
                // other import setting keeps its default.
                var importSettings = new IdeaConImportSettings()
                {
                    ExportAllLinearCombination = ((BIMWizardVM)(wizardData as BIMWizardVMConnection)).ExportAllCombi,
                };
                ConnectionsFromStructModel.WriteConProj(wizardData.IdeaProject.ServiceInputParam, fs, importSettings);
                fs.Close();
                // fs.Name holds the full path of the written file.
                testFile = fs.Name;
                if (destnationtestFile != null)
                {
                    CopyTestFileFromTempAndRename(destnationtestFile, testFile);
                    // Path.ChangeExtension swaps only the extension: "C:\t\a.ideaCon" becomes
                    // "C:\t\a.xml". Each sibling must exist next to testFile, or File.Copy throws.
                    CopyTestFileFromTempAndRename(Path.ChangeExtension(destnationtestFile, "xml"), Path.ChangeExtension(testFile, "xml"));
                    CopyTestFileFromTempAndRename(Path.ChangeExtension(destnationtestFile, "xmlR"), Path.ChangeExtension(testFile, "xmlR"));
                    testFile = destnationtestFile;
                }
            }
            wizardData.CloseSM();
        }

        /// <summary>
        /// The destination comes first and the source second, the reverse of File.Copy's order. An
        /// existing destination is overwritten.
        /// </summary>
        public static void CopyTestFileFromTempAndRename(string destnationtestFile, string testFile)
        {
            File.Copy(testFile, destnationtestFile, true);
        }

        /// <summary>
        /// Writes the wizard's data into the structural model in a fixed order: load groups and
        /// load cases for the bridge type chosen by data.ProjectData.TypeBridge, then combinations,
        /// then result classes. Each later step reads containers the earlier steps filled. A null
        /// serviceInputParam does nothing.
        /// </summary>
        public static void SaveWizardDataToSM(IServiceInputParam serviceInputParam, BIMWizardVM data)
        {
            if (serviceInputParam == null)
            {
                return;
            }
            //kvoli stagam
            SyneLin.WsBase.ContainerItem constConteiner = null;
            GALVENO.StructModel.Loading.IResultClass currentRC = null;
            EventHandler rcChanging = null;
            // constConteiner is passed by ref and starts null; currentRC and rcChanging are passed
            // as null.
            GALVENO.StructModel.Loading.ResultClassProvider.SaveLoadGroupLoadCaseToSM(serviceInputParam, serviceInputParam.StructuralModel, data.AllLCList[data.ProjectData.TypeBridge],
                data.AllUserTypeOfBridge, data.ProjectData, ref constConteiner, currentRC, rcChanging, false);
            GALVENO.DataModel.IContainer<GALVENO.StructModel.Loading.ICombiInput> allCombiInputs = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Loading.ICombiInput>();
            GALVENO.DataModel.IContainer<IConstructionStage> allConstructionStage = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IConstructionStage>();
            GALVENO.StructModel.Loading.ResultClassProvider.SaveCombinationToSM(serviceInputParam, serviceInputParam.StructuralModel, allCombiInputs, allConstructionStage, data.AllCombiList, false);
            GALVENO.DataModel.IContainer<GALVENO.StructModel.Loading.IResultClass> allResultClasss = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Loading.IResultClass>();
            // The cache is built from the same structural model the result classes are written
            // into.
            GALVENO.Common.ResultClassProviderData cacheData = new GALVENO.Common.ResultClassProviderData(serviceInputParam.StructuralModel);
            GALVENO.StructModel.Loading.ResultClassProvider.WriteResultClassdataContract(serviceInputParam.StructuralModel, data.AllRCList, allCombiInputs, allResultClasss, cacheData, false);
        }

        /// <summary>
        /// Extracts a packed project to a unique temp folder. It sets chkFileC to the first
        /// "Data.ws*" file in the modeler data folder and, for .ideacon files, sets myConnData to
        /// the first stored connection.
        /// </summary>
        public static void OpenIdeaProject(string fileName, ref string chkFileC, ref ConnData myConnData)
        {
            try
            {
                string fileNameWithOut = Path.GetFileNameWithoutExtension(fileName);
                // The folder is MainTempDirectory, a backslash, the base file name, and the first
                // 8 characters of a new GUID, for example "Frame" followed by 8 hex digits.
                string mainTempDir = SyneLin.ConnectionHelper.IdeaProject.MainTempDirectory + "\\" + fileNameWithOut + System.Guid.NewGuid().ToString().Substring(0, 8); ;
                IIdeaProject tmpIdeaProj = new SyneLin.ConnectionHelper.IdeaProject();
                IdeaProjectTools.ExtractProjectToDir(fileName, mainTempDir);
                tmpIdeaProj.DeleteTempDirOnClose = true;
                {
                    string filemodeler = Path.Combine(mainTempDir, DefaultFileNames.ModelerDataDirectory);
                    // When no "Data.ws*" file exists, indexing [0] throws. The catch below ignores
                    // the exception, so both ref arguments keep their incoming values and Close is
                    // not reached.
                    chkFileC = Directory.GetFiles(filemodeler, "Data.ws*", SearchOption.TopDirectoryOnly)[0];
                    // The extension check ignores letter case.
                    if (string.Equals(Path.GetExtension(fileName), ".ideacon", System.StringComparison.OrdinalIgnoreCase))
                    {
                        using (FileStream reader = File.OpenRead(chkFileC))
                        {
                            ConDataContract myProject = DataSerializer<ConDataContract>.ReadXML(reader);
                            // When the project holds no connections, myConnData stays as it was
                            // passed in.
                            if (myProject.Connections.Any())
                            {
                                var res = myProject.Connections.FirstOrDefault();
                                myConnData = res.Value;
                            }
                        }
                    }
                    tmpIdeaProj.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// When the open model has origin settings, its country code wins. Otherwise only the short
        /// codes are mapped, so "AISC" gives US but "American" falls through to Europe.
        /// </summary>
        public static CountryCode GetInputDesignCode(IdeaConImportSettings importSettings, SyneLin.OpenModel.OpenModel openModel = null)
        {
            if (openModel != null && openModel.OriginSettings != null)
            {
                return GALVENO.Common.CountryCodeExtensions.GetCountryCode(openModel.OriginSettings.CountryCode).GetCountryCode();
            }
            else
            {
                if (importSettings != null && importSettings.DesignCode == "AISC")
                    return CountryCode.US;
                else
                if (importSettings != null && importSettings.DesignCode == "CISC")
                    return CountryCode.Canada;
                else
                if (importSettings != null && importSettings.DesignCode == "AUS")
                    return CountryCode.Australia;
                else
                if (importSettings != null && importSettings.DesignCode == "RUS")
                    return CountryCode.RU;
                else
                if (importSettings != null && importSettings.DesignCode == "CHN")
                    return CountryCode.China;
                else
                if (importSettings != null && importSettings.DesignCode == "India")
                    return CountryCode.India;
                else
                if (importSettings != null && importSettings.DesignCode == "HKG")
                    return CountryCode.Hongkong;
            }
            return CountryCode.Europe;
        }

        /// <summary>
        /// The export service needs OpenData to run before GetConnectionProject. The result is the
        /// connection project as a byte array.
        /// </summary>
        public static byte[] CreateConnectionProject(IServiceInputParam serviceInputParam, IdeaConImportSettings importSettings, List<int> selectedNodes, byte[] templateDataBuff, SyneLin.OpenModel.OpenModel openModel, MemoryStream picture)
        {
            ConnectionExportService connectionExportService = new ConnectionExportService(SyneLin.WsBase.SharedAppData.Container, serviceInputParam);
            connectionExportService.OpenData();
            return connectionExportService.GetConnectionProject(selectedNodes, importSettings, templateDataBuff, openModel,picture);
        }



        /// <summary>
        /// Adds a dictionary only when no merged dictionary's Source string contains uriString, and
        /// returns true only when it added one. Calling it twice with the same URI adds the
        /// dictionary once and returns false the second time.
        /// </summary>
        public static bool MergeDictionary(Collection<ResourceDictionary> dictionary, string uriString, UriKind uriKind)
        {
            if (!dictionary.Where(r => r.Source != null && r.Source.OriginalString.Contains(uriString)).Any())
            {
                dictionary.Add(new ResourceDictionary()
                {
                    Source = new Uri(uriString, uriKind)
                });
                return true;
            }
            return false;
        }

        public static void LoadResources(string my_brand)
        {
            if (!isResLoaded)
            {
                // When the code is hosted without a WPF application, one is created here so
                // Application.Current.Resources exists for the merges below.
                if (Application.Current == null)
                {
                    new IDEAApp();
                }

                // Every assembly is loaded from the folder of this assembly. The relative
                // "Name;component/..." URIs merged below refer to several of these assemblies by
                // name. LoadFrom throws when one of the unconditional files is missing.
                string strExecutingAssembly = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                Assembly assem1 = Assembly.LoadFrom(Path.Combine(strExecutingAssembly, "CI.MainAppResources.dll"));
                Assembly assem2 = Assembly.LoadFrom(Path.Combine(strExecutingAssembly, "CI.CommonUI.dll"));
                Assembly assem3 = Assembly.LoadFrom(Path.Combine(strExecutingAssembly, "SyneLin.WsBase.dll"));
                Assembly assem4 = Assembly.LoadFrom(Path.Combine(strExecutingAssembly, "SyneLin.WsCommon.dll"));
                Assembly assem5 = Assembly.LoadFrom(Path.Combine(strExecutingAssembly, "ConModeler.DataProviderService.dll"));

                //in case no shell was released
                if (File.Exists(Path.Combine(strExecutingAssembly, "Microsoft.Windows.Shell.dll")))
                {
                    Assembly assem6 = Assembly.LoadFrom(Path.Combine(strExecutingAssembly, "Microsoft.Windows.Shell.dll"));
                }
                if (File.Exists(Path.Combine(strExecutingAssembly, "SyneLin.BeamLink.dll")))
                {
                    Assembly assem6 = Assembly.LoadFrom(Path.Combine(strExecutingAssembly, "SyneLin.BeamLink.dll"));
                }
                Assembly assem7 = Assembly.LoadFrom(Path.Combine(strExecutingAssembly, "CI.ServicesCommon.dll"));
                Assembly assem_1 = Assembly.LoadFrom(Path.Combine(strExecutingAssembly, "PerstNetGenerics40.dll"));
                Assembly assem_2 = Assembly.LoadFrom(Path.Combine(strExecutingAssembly, "CI.BasicTypes.dll"));

                Assembly.LoadFrom(Path.Combine(strExecutingAssembly, "Telerik.Windows.Controls.dll"));
                Assembly.LoadFrom(Path.Combine(strExecutingAssembly, "Telerik.Windows.Controls.RibbonView.dll"));
                Assembly.LoadFrom(Path.Combine(strExecutingAssembly, "Telerik.Windows.Controls.GridView.dll"));
                Assembly.LoadFrom(Path.Combine(strExecutingAssembly, "Telerik.Windows.Controls.Docking.dll"));
                Assembly.LoadFrom(Path.Combine(strExecutingAssembly, "Telerik.Windows.Controls.Input.dll"));

                MergeDictionary(Application.Current.Resources.MergedDictionaries, "CI.MainAppResources;component/Converters/Converters.xaml", UriKind.Relative);
                MergeDictionary(Application.Current.Resources.MergedDictionaries, "CI.CommonUI;component/CommonUIDictionary.xaml", UriKind.Relative);
                MergeDictionary(Application.Current.Resources.MergedDictionaries, "CI.CommonUI;component/CommonUIComboBoxDictionary.xaml", UriKind.Relative);
                MergeDictionary(Application.Current.Resources.MergedDictionaries, "SyneLin.WsBase;component/Controls/Ws/StyleCommon.xaml", UriKind.Relative);
                // The brand comes from AlnoRix.exe.config in the same folder.
                GALVENO.UI.Common.Brand brand = GALVENO.UI.Common.AppSettingsHelper.GetBrand(Path.Combine(strExecutingAssembly, "AlnoRix.exe.config"));
                // "NOSHELL" is matched in any letter case and forces the Classic brand.
                if (!string.IsNullOrEmpty(my_brand) && my_brand.ToUpper() == "NOSHELL")
                {
                    brand = GALVENO.UI.Common.Brand.Classic;
                }

                // Classic gets only the base WPF styles. Any other brand also merges the Telerik
                // and color dictionaries and then applies the accent colors.
                if (brand == GALVENO.UI.Common.Brand.Classic)
                {
                    MergeDictionary(Application.Current.Resources.MergedDictionaries, "CI.CommonUI;component/UI/Styles/StyleWPF.xaml", UriKind.Relative);
                }
                else
                {
                    MergeDictionary(Application.Current.Resources.MergedDictionaries, "CI.CommonUI;component/UI/Styles/StyleWPF.xaml", UriKind.Relative);
                    MergeDictionary(Application.Current.Resources.MergedDictionaries, "SyneLin.WsBase;component/Controls/Ws/Telerik.xaml", UriKind.Relative);
                    MergeDictionary(Application.Current.Resources.MergedDictionaries, "SyneLin.WsBase;component/Controls/Ws/Colors.xaml", UriKind.Relative);
                    // UpdateColors reads the AccentColor resource, so it runs only after the
                    // dictionaries above are merged.
                    UpdateColors();
                }

                isResLoaded = true;
            }
        }

        /// <summary>
        /// Update brush color based on light color of brand
        /// </summary>
        public static void UpdateColors()
        {
            // The unboxing cast throws when the AccentColor key is absent or does not hold a
            // Color.
            UpdateColors((Color)Application.Current.Resources["AccentColor"]);
        }

        /// <summary>
        /// Update brush color based on light color of brand
        /// </summary>
        public static void UpdateColors(Color accentColor)
        {
            Color AccentMouseOverColor = Color.FromRgb(248, 144, 98);
            Color AccentPressedColor = Color.FromRgb(181, 105, 71);

            // The theme is assigned before its palette colors are set.
            StyleManager.ApplicationTheme = new Office2016Theme();
            Office2016Palette.Palette.AccentColor = accentColor;
            Office2016Palette.Palette.AccentFocusedColor = accentColor;
            Office2016Palette.Palette.AccentMouseOverColor = AccentMouseOverColor;
            Office2016Palette.Palette.AccentPressedColor = AccentPressedColor;
        }

        /// <summary>
        /// A minimal Application used only when none is running. OnExplicitShutdown keeps it alive
        /// when windows close, so it ends only when Shutdown is called.
        /// </summary>
        public class IDEAApp : Application
        {
            public IDEAApp() : base()
            {
                this.ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown;
            }
        }
    }
}
