/*
 * Turns model data read through StructuralModelFromRfem5 into a ServiceInputData bundle, and sets
 * up WPF resources, UI culture and country codes for the process. GetServiceInputParam creates a
 * new project folder and builds a structural model database and a K2 analysis model inside it. It
 * fills them from the live model or from a file, then wraps them with a ProjectResultManager.
 * GetGenerator creates a generator by reflection from a DLL next to the executing assembly.
 * LoadResources uses a static flag so its dictionaries are merged into Application.Current only
 * once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using GALVENO;
using GALVENO.Common;
using CI.MainAppResources;
using GALVENO.Results;
using GALVENO.Services.Common;
using GALVENO.StructModel;
using GALVENO.UI.Common;
using GALVENO.UI.DataModel.ExternalWindow;
using SyneLin.MPRL;
using PrideZa.Diagnostics;
using PrideZa;
using PrideZa.ConnectionRESTObjects;
using mprl_belt;
using SyneLin.MprlManager;
using AnalysisModel;
using PrideZa.ConnectionLink;
using RFEM5Support;

namespace RfemToIdeaWizard
{
    public abstract class RfemToIdeaBase
    {
        public const string LoggerName = "RfemToIdea";
        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger(
            "rfemtoidea.wizard.rfemtoideabase",
            LoggerCreationOptions.None);

        #region Structural model
        // 25.2 We do not use .dll dependencies in plugin, keep this solution.
        protected static IStructModelGenerator GetGenerator()
        {
            ideaLogger.LogDebug("GetGenerator start");
            // The DLL is loaded from this assembly's own folder, and a missing file makes LoadFrom
            // throw.
            string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            var generatorAssembly = Assembly.LoadFrom(Path.Combine(dir, "SyneLin.StucturalModelFromOpenModel.dll"));
            // With ignoreCase true the type name matches in any letter case. CreateInstance
            // returns null when no type matches, so the method then returns null.
            var generator = (IStructModelGenerator)generatorAssembly.CreateInstance("SyneLin.StucturalModelFromOpenModel.IDEAOpenFormatModelGenerator", true);
            return generator;
        }

        protected IServiceInputParam GetServiceInputParam(
            StructuralModelFromRfem5 structuralModelFromRfem,
            string fileName,
            string language,
            TypeOfSelectedObject typeOfSelectedObject,
            IList<int> selectedObjects,
            IList<int> extraNodes,
            out IntPtr ownerWindow)
        {
            ideaLogger.LogDebug("GetServiceInputParam start");
            // ownerWindow starts at zero and is handed by ref to the conversion, which may set it.
            ownerWindow = IntPtr.Zero;
            IMprlManager mprlManager = new MprlManager();
            
            SyneLin.IdeaProject ip = new SyneLin.IdeaProject(mprlManager);
            // New() returns the working folder where the model database, the analysis results and
            // the result manager are all placed.
            string path = ip.New();

            IStructuralModel sm = null;
            AnalysisModel.IAnalysisModel resultModel = null;

            sm = new StructuralModel(
                    System.IO.Path.Combine(path, DefaultFileNames.StructModelDatabase),
                    mprlManager,
                    null,
                    null,
                    false);

            // This cast requires StructuralModel to implement IAnalysisModelManagerProvider, or it
            // throws InvalidCastException.
            IAnalysisModelManager analysisModelManager = ((IAnalysisModelManagerProvider)sm).AnalysisModelManagerData;

            AnalysisModelDescriptor analysisModelDescriptor = new AnalysisModelDescriptor();
            analysisModelDescriptor.RelativePath = DefaultFileNames.K2SolverRelativeResultLocation;
            string fullAnalysisModelResult = Path.Combine(path, DefaultFileNames.AnalysisModelDirectory, analysisModelDescriptor.RelativePath);

            // Registering the descriptor records the K2 result location with the model. The
            // analysis model is then opened at
            // path\AnalysisModelDirectory\K2SolverRelativeResultLocation.
            analysisModelManager.AddDescriptor(analysisModelDescriptor);

            resultModel = AnalysisModelK2.GetInstance(fullAnalysisModelResult);

            string structModelFileName = Path.Combine(path, DefaultFileNames.StructModelDatabase);

            ideaLogger.LogInformation("RfemToIdea - ServiceInputParam - start conversion from rfem");

            // A null converter is replaced with a new one, so callers may pass null.
            if (structuralModelFromRfem == null)
            {
                structuralModelFromRfem = new StructuralModelFromRfem5();
            }

            // A null or empty fileName reads the live model and applies the language first. Any
            // other value reads the named file and does not call SetCurrentLang.
            if (string.IsNullOrEmpty(fileName))
            {
                structuralModelFromRfem.SetCurrentLang(language);
                structuralModelFromRfem.UpdateStructuralModel(
                                 sm,
                                 resultModel,
                                 typeOfSelectedObject,
                                 selectedObjects,
                                 extraNodes,
                                 true,
                                 false,
                                 ref ownerWindow);
            }
            else
            {
                structuralModelFromRfem.UpdateStructuralModelFromFile(
                                                 fileName,
                                                 sm,
                                                 resultModel,
                                                 typeOfSelectedObject,
                                                 selectedObjects,
                                                 extraNodes,
                                                 true,
                                                 false,
                                                 ref ownerWindow);
            }

            ideaLogger.LogInformation("RfemToIdea - ServiceInputParam - end conversion from rfem");

            ServiceInputData serviceInputParam = new ServiceInputData
            {
                StructuralModel = sm,
                StructModelWorkingDirectory = path,
            };

            SolverResultManagerFactory mf = new SolverResultManagerFactory(serviceInputParam);

            // The result manager reopens K2 analysis models by path and gets solver result
            // managers from mf.Create, which was built from this same serviceInputParam.
            serviceInputParam.ProjectResultManager = new ProjectResultManager(
                      DefaultFileNames.GetAnalysisModelDir(path),
                      path2 => AnalysisModelK2.GetInstance(path2.ToString()),
                      mf.Create,
                      (IAnalysisModelManagerProvider)sm);

            ideaLogger.LogDebug("RfemToIdea - ServiceInputParam - end");
            return serviceInputParam;
        }

        /// <summary>
        /// Loads resources, styles, brushes for stand-alone windows
        /// </summary>
        static bool isResLoaded = false;
        protected static void LoadResources()
        {
          ideaLogger.LogDebug("LoadResources start");
            // isResLoaded is set only after all six dictionaries are merged. If an exception
            // happens part way, the flag stays false and the next call merges the whole list again
            // from the start.
            if (!isResLoaded)
            {
                List<string> resNames = new List<string>();

                resNames.Add("CI.MainAppResources;component/Themes/Silver.xaml");
                resNames.Add("CI.MainAppResources;component/Converters/Converters.xaml");

                resNames.Add("CI.CommonUI;component/CommonUIDictionary.xaml");
                resNames.Add("CI.CommonUI;component/CommonUIComboBoxDictionary.xaml");

                resNames.Add("SyneLin.WsBase;component/Controls/Ws/StyleCommon.xaml");
                resNames.Add("CI.CommonUI;component/UI/Styles/StyleWPF.xaml");

                foreach (string resName in resNames)
                {
                    // Each name is a relative pack URI into another assembly, so that assembly
                    // must be loadable when this runs.
                    ResourceHelper.MergeDictionary(Application.Current.Resources.MergedDictionaries, resName, UriKind.Relative);
                }

                isResLoaded = true;
            }
        }
        #endregion

        protected CountryCode GetCountryCode(string countryCode)
        {
            ideaLogger.LogDebug($"GetCountryCode start, countryCode = {countryCode}.");
            // Null or empty maps to CYEN, the same as "ECEN".
            if (string.IsNullOrEmpty(countryCode))
            {
                return CountryCode.CYEN;
            }

            // Codes are matched case-sensitively, so "ecen" reaches the default branch and throws
            // NotSupportedException.
            switch (countryCode)
            {
                case "ECEN":
                    return CountryCode.CYEN;

                case "AISC":
                    return CountryCode.CYSY;

                case "SIA":
                    return CountryCode.CYSN;

                default:
                    throw new NotSupportedException($"Unexpected country code value \"{countryCode}\".");
            }
        }

        public static void SetLanguage(string lang)
        {
            ideaLogger.LogDebug("SetLanguage start");
            // Unknown or null codes keep en-US; e.g. "DEU" gives de-DE and "XYZ" gives en-US.
            string cul = "en-US";
            if (lang == "CSY")
            {
                cul = "cs-CZ";
            }
            else if (lang == "SKY")
            {
                cul = "sk-SK";
            }
            else if (lang == "DEU")
            {
                cul = "de-DE";
            }
            else if (lang == "ENU")
            {
                cul = "en-US";
            }
            else if (lang == "ITA")
            {
                cul = "en-US";
            }
            else if (lang == "NLD")
            {
                cul = "nl-NL";
            }
            try
            {
                // Only the calling thread's UI culture changes; other threads keep their own.
                Thread.CurrentThread?.SetCurrentUICulture(new System.Globalization.CultureInfo(cul));
            }
            catch (Exception ex)
            {
                // If creating or setting the culture fails, it is logged at debug level and the
                // thread keeps its previous culture.
                ideaLogger.LogDebug("SetLanguage failed with error", ex);
            }
        }

    }
}
