/*
 * Runs a multi-page wizard. NextPage and BackPage choose the next page id from the structure type
 * and the current id. GetPage builds each page once, stores it by id in myPages and passes it back
 * through a callback. Before the connection and member pages can be built, a project may have to
 * be created through the myCreateIOM delegate; this runs on a worker task, and the page is built
 * only after control returns to the UI dispatcher. CreateFrameData fills the material and
 * cross-section tables of the shared view model. OnChangePage keeps load-case items in step when
 * moving from the combination page to the result class page. Finish hands off to the view model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SyneLin.Controls;
using SyneLin.WsBase;
using System.Windows.Controls;
using System.IO;
using GALVENO;
using CI.ProjectUI;
using GALVENO.SceneDrw2D;
using System.Diagnostics;
using GALVENO.ControlLibraryWpf;
using SyneLin.OpenModel.Message;
using GALVENO.Services.Common;
using SyneLin.WsLibCssService;
using SyneLin.WsLibCssService.Service;
using GALVENO.StructModel;
using GALVENO.Services.SMServicesCommon.Setup;
using SyneLin.Wizard.Properties;
using System.Threading;
using System.Collections.Concurrent;
using GALVENO.ServicesCommon.Wpf;
using CI.ServicesPresentation;
using GALVENO.DataModel;
using GALVENO.ProjectData;
using SyneLin.Common;
using GALVENO.Geometry3D;
using GALVENO.Geometry2D;
using CI.IO.Common;
using GALVENO.StructModel.Libraries.CrossSection;
using PrideZa.IOM.VersionManager;
using PrideZa.Diagnostics;
using PrideZa.AppErrorHandler;
using System.Windows;
using System.Windows.Threading;
using Unity;

namespace SyneLin.Wizard
{
	/// <summary>
	/// All pages get the same myData instance in their constructors, so project, progress and
	/// material data set during one step can be seen by pages built later.
	/// </summary>
	public class BIMWizardController : IWizardController
    {

        #region Member

        /// <summary>
        /// Shared wizard state. The constructor writes the structure type, generator and IOM
        /// creator onto it, and CreateFrameData stores a new MaterialCSSWrapper on it.
        /// </summary>
        protected BIMWizardVM myData;
        /// <summary>
        /// Page cache keyed by page id. A page is built on its first request and reused on every
        /// later visit, so values entered on it stay in place while the user moves back and forth.
        /// </summary>
        protected Dictionary<string, IWizardPage> myPages;
        /// <summary>
        /// Picks both the page sequence used by NextPage and BackPage and the text FinishButton
        /// returns.
        /// </summary>
        protected IDEAStructureType structureType;
        protected IStructModelGenerator modelGenerator;
        protected IIOMVersionManager upgradeService;

        /// <summary>
        /// One layout instance, given to every page that GetPage builds.
        /// </summary>
        protected IWizardPageLayout myPageLayout;

        /// <summary>
        /// The page most recently handed to a caller. GetPage passes it to OnChangePage as the
        /// outgoing page before replacing it, and it is null until the first page is handed out.
        /// </summary>
        public IWizardPage ActPage {get;set;}

        /// <summary>
        /// Three flags given to the combination page when it is built. Because a List is a
        /// reference type, the page receives this same instance and not a copy.
        /// </summary>
        protected List<bool> expandCheckBoxCombinations = new List<bool> { true, true, true };
        /// <summary>
        /// Three flags given to the result class page when it is built, passed as the same list
        /// instance in the same way.
        /// </summary>
        protected List<bool> expandCheckBoxRC = new List<bool> { true, true, true };

        #endregion

        private static string IdeaInstallDir = string.Empty;
        /// <summary>
        /// Exposed read-only through IsCancel and IsFinish; both start as true.
        /// </summary>
        private bool isCancel = true;
        private bool isFinish = true;
        protected IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("idearswizard.bimwizardcontroller");

		/// <summary>
		/// A generator already set on data wins over the argument, because data.ModelGenerator is
		/// only filled when it is null. The structure type and myCreateIOM are always written onto
		/// data. A null myCreateIOM means there is no project-creation step: the connection and
		/// member pages then call back at once without building a project.
		/// </summary>
		public BIMWizardController(BIMWizardVM data, IDEAStructureType structureType, IStructModelGenerator modelGenerator = null, BIMWizardVM.CreateIOM myCreateIOM = null)
        {

            this.structureType = structureType;
            myPages = new Dictionary<string, IWizardPage>();

            myData = data;
            if (data.ModelGenerator == null && modelGenerator != null)
            {
                data.ModelGenerator = modelGenerator;
            }
            data.IDEAStructureType = structureType;
            this.modelGenerator = modelGenerator;

            myData.myCreateIOM = myCreateIOM;

            // The layout is built with the structure type, so it can adjust to the same type that
            // selects the page sequence.
            myPageLayout = new BIMWizardLayout(false);
            (myPageLayout as BIMWizardLayout).StructureType = structureType;

            // Creates the shared Unity container only when none exists, so a container set up
            // earlier keeps its registrations. CreateFrameData later passes this container to
            // MaterialCSSWrapper.
            if (WsBase.SharedAppData.Container == null)
            {
                WsBase.SharedAppData.Container = new Unity.UnityContainer().AddIdeaDiagnostics();
            }
            this.upgradeService = new PrideZa.IOM.VersionManager.IOMVersionManager();



		}

        public bool IsCancel
        {
            get
            {
                return isCancel;
            }
        }

        public bool IsFinish
        {
            get
            {
                return isFinish;
            }
        }


        /// <summary>
        /// The title is two spaces rather than an empty string.
        /// </summary>
        public string Title
        {
            get
            {
                return "  ";
            }
        }


        /// <summary>
        /// Label for the finish button, chosen by structure type. AlnoRixDesign, FenviRelConnection
        /// and SG share the connection design text, and any type not listed gets the generic Finish
        /// resource.
        /// </summary>
        public string FinishButton
        {
            get
            {
                switch (structureType)
                {
                    case IDEAStructureType.AlnoRix:
                        return Resources.IDEABIM;

                    case IDEAStructureType.AlnoRixDesign:
                    case IDEAStructureType.FenviRelConnection:
                    case IDEAStructureType.SG:
                        return Resources.ConnectionDesign;
                    case IDEAStructureType.SM:
                        return "SMemeber";
                       case IDEAStructureType.SMDesign:
                        return Resources.BeamDesign;

                    case IDEAStructureType.SKDesign:
                        return Resources.ColumnDesign;

                    case IDEAStructureType.DRDesign:
                        return Resources.DRDesignExport;
                    default:
                        return Resources.Finish;

                }
            }
        }



        #region Command

        /// <summary>
        /// Looks up a page without building it. Returns null for an id that GetPage has not yet
        /// built, or that produced no page.
        /// </summary>
        public IWizardPage GetExistPage(string id)
        {
            if (myPages.ContainsKey(id))
            {
                return myPages[id];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Answers through the callback, not a return value, and sometimes only later. When the
        /// connection or member page needs a project first, the callback runs after a worker task
        /// finishes and control has returned to the dispatcher. An id missing from the cache is
        /// built by the switch. An id that is already cached skips the switch and goes straight to
        /// the shared code at the end, which calls OnChangePage, sets ActPage and calls back.
        /// </summary>
        public virtual void GetPage(string id, Action<IWizardPage> callback)
        {
           if(!myPages.ContainsKey(id))
            {
                IWizardPage pg = null;

                switch (id)
                {

                    case "DesignCodePageControl":

                        // The design code page is sized 860 by 500; the load group, combination,
                        // result class and default pages use 860 by 600.
                        pg = new DesignCodePageBIMWizard(myData);
                        (pg as UserControl).Width = 860;
                        (pg as UserControl).Height = 500;

                        break;



                    case "FirstPageBIM":
                        // Gets the shared layout, but unlike the default branch, which also builds
                        // a FirstPageBIMWizard, it sets no size.
                        pg = new FirstPageBIMWizard(myData);
                        pg.PageLayout = myPageLayout;
                        break;

                    case "ConnectionPageControl":
                        // A missing project means the page cannot be built yet, because
                        // CreateFrameData reads myData.IdeaProject.
                        if (myData.IdeaProject == null)
                        {
                                    // With no project yet, the project is built on a worker thread
                                    // and the page is created in the callback, which runs back on
                                    // the UI dispatcher. If creation failed and IdeaProject is
                                    // still null, no page is handed back.
                                    ConnectionPageControl((b) =>
                                    {
                                        if (myData.IdeaProject == null)
                                        {
                                            callback(null);
                                            return;
                                        }
                                        ideaLogger.LogInformation("case ConnectionPageControl");
                                        pg = new ConnectionPageBIMWizard(this.myData as BIMWizardVM);
                                        if (pg != null)
                                        {
                                            // Added to the cache here because the return after the
                                            // deferred call skips the shared add at the end of
                                            // GetPage.
                                            myPages.Add(id, pg);
                                        }
                                        
                                        ActPage = pg;
                                        ActPage.PageLayout = myPageLayout;
                                        // Runs after ActPage is set, so the material and
                                        // cross-section tables are filled for the project that was
                                        // just created before the page reaches the caller.
                                        CreateFrameData(null);
                                        callback(pg);
                                    });
                            // Returns at once. The caller's callback runs later from the
                            // dispatcher, and for this first visit the shared code that calls
                            // OnChangePage is skipped.
                            return;
                        }
                        else
                        {
                            // The project already exists, so the page is built right away. The
                            // steps are the same as in the deferred branch: cache the page, set
                            // ActPage and the layout, fill the frame data, call back.
                            ideaLogger.LogInformation("case ConnectionPageControl");
                            pg = new ConnectionPageBIMWizard(this.myData as BIMWizardVM);
                            if (pg != null)
                            {
                                myPages.Add(id, pg);
                            }
                         
                            ActPage = pg;
                            ActPage.PageLayout = myPageLayout;
                            CreateFrameData(null);
                            callback(pg);
                            return;
                        }

                    case "SMemberPageControl":

                        // Same pattern as the connection page: with no project yet, creation runs
                        // on a worker task first and the page is built in the callback.
                        if (myData.IdeaProject == null)
                        {
                            SMemberPageControl((b) =>
                            {
                                // Creation failed or was skipped without producing a project, so
                                // the caller gets null and nothing is cached. A later request for
                                // this id tries again.
                                if (myData.IdeaProject == null)
                                {
                                    callback(null);
                                    return;
                                }
                                ideaLogger.LogInformation("case SMemberPageControl");
                                pg = new SMemberPageBIMWizard(myData as BIMWizardVM);
                                if (pg != null)
                                {
                                    myPages.Add(id, pg);
                                }

                                ActPage = pg;
                                ActPage.PageLayout = myPageLayout;
                                CreateFrameData(null);
                                callback(pg);
                            });
                            return;

                        }
                        else
                        {
                            // With the project already in place, the member page is built, cached
                            // and handed back synchronously.
                            ideaLogger.LogInformation("case SMemberPageControl");
                            pg = new SMemberPageBIMWizard(this.myData as BIMWizardVM);

                            if (pg != null)
                            {
                                myPages.Add(id, pg);
                            }

                            ActPage = pg;
                            ActPage.PageLayout = myPageLayout;
                            CreateFrameData(null);
                            callback(pg);
                            return;
                        }

                    case "FenviRelConnectionPageControl":
                        // Can return null when the IOM creator fails or the project already
                        // exists; no page is then handed back.
                        pg = this.FenviRelConnectionPageControl();
                        // Breaks instead of returning, so when a page was built, the shared code
                        // below adds it to myPages.
                        if (pg == null)
                        {
                            break;
                        }

                        ActPage = pg;
                        CreateFrameData(null);
                        ActPage.PageLayout = myPageLayout;
                        callback(pg);
                        break;

                    // Built from myData's load case list for TypeBridge.BridgeCombination, its
                    // phase list, its user bridge types, the project's bridge type and
                    // LastIdLoadGroup.
                    case "LoadGroupControl":
                        pg = new LoadGroupCaseControl();
                        ((pg as UserControl)).Width = 860;
                        ((pg as UserControl)).Height = 600;
                        (pg as LoadGroupCaseControl).Initialize(true, myData.AllLCList[TypeBridge.BridgeCombination], myData.AllPhaseList, myData.AllUserTypeOfBridge,
                        myData.ProjectData.TypeBridge, false, myData.LastIdLoadGroup);

                        pg.PageLayout = myPageLayout;
                        break;

             
                    case "CombinationControl":
                        // Gets the combination list, the BridgeCombination load cases, the phases,
                        // the expand flags and LastIdCombination from the wizard state.
                        pg = new CombinationInputControl();
                        (pg as UserControl).Width = 860;
                        (pg as UserControl).Height = 600;
                        TypeBridge tr = TypeBridge.BridgeCombination;

                         GALVENO.CountryCode c = myData.ProjectData.Code;
                        bool isSiaCode = (c.ToString() != "SIA");

                        (pg as CombinationInputControl).Initialize(isSiaCode, tr, myData.AllCombiList, myData.AllLCList[TypeBridge.BridgeCombination], myData.AllPhaseList,
                        expandCheckBoxCombinations, "Wizard", true, false, myData.LastIdCombination);
                        pg.PageLayout = myPageLayout;
                        break;

                    // Reads myData.IdeaProject with no null check, so this page can only be built
                    // once a project exists. In every sequence it is reached after the connection,
                    // member or first page.
                    case "ResultClassControl":
                        pg = new ResultClassControl();
                        (pg as UserControl).Width = 860;
                        (pg as UserControl).Height = 600;

                        // Reads every result class stored in the structural model; their keys give
                        // rcId.
                        var rcContainer=myData.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Loading.IResultClass>().GetElements();
                        int rcId = 0;
                        // The largest result class key, or 0 with none, is handed to the page
                        // below as rcId.
                        if(rcContainer.Any())
                        {
                            rcId = rcContainer.Keys.Max();
                        }

                     
                        // Uses the first provider dictionary stored in the model if there is one.
                        // Otherwise the loading factory supplies a new one, so the lines that
                        // follow always have a dictionary to read.
                        var container = myData.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Loading.IResultClassProviderDictionary>();
                        GALVENO.StructModel.Loading.IResultClassProviderDictionary resultClassProviderDictionary = null;
                        if (container.GetElements().Count > 0)
                        {
                            resultClassProviderDictionary = container.GetElements().First().Value;
                        }
                        else
                        {
                            resultClassProviderDictionary = myData.IdeaProject.ServiceInputParam.StructuralModel.LoadingFactory.CreateResultClassProviderDictionary();
                        }

                        // Collects the Id of every result class in the provider dictionary. For
                        // example, entries with Ids 3 and 7 give lst = [3, 7], and
                        // selectedResultClassId becomes 3, the first value in enumeration order.
                        List<int> lst = new List<int>();
                        foreach (var v in resultClassProviderDictionary.DictResultClass)
                        {
                            lst.Add(v.Value.Id);
                        }

                        // Stays 0 when the provider dictionary holds no result classes.
                        int selectedResultClassId = 0;
                        if (resultClassProviderDictionary.DictResultClass.Values.Any())
                        {
                            selectedResultClassId = resultClassProviderDictionary.DictResultClass.Values.FirstOrDefault().Id;
                        }

                        (pg as ResultClassControl).Initialize(myData.AllRCList, rcId, myData.AllCombiListForRc,
                                    selectedResultClassId,(TypeOfCombi_EC_UI ) TypeOfCombi.ECU , lst, expandCheckBoxRC);
                        pg.PageLayout = myPageLayout;
                        break;

                  
                    default:
                        pg = new FirstPageBIMWizard(myData);
                        (pg as UserControl).Width = 860;
                        (pg as UserControl).Height = 600;
                        pg.PageLayout = myPageLayout;

                        break;
                }
                // pg is null only when the FenviRelConnection branch failed to build its page;
                // nothing is cached then.
                if (pg != null)
                {
                    myPages.Add(id, pg);
                }
            }

            // Reached for every cached id and for pages built in this call that were not handed
            // back early. OnChangePage runs with the outgoing ActPage before ActPage is replaced,
            // so it can compare the old page with the new one.
            if (myPages.ContainsKey(id))
            {
                OnChangePage(ActPage, myPages[id]);

                ActPage = myPages[id];
                callback(myPages[id]);
            }
            else
            {
                // No page exists for the id, for example after a failed FenviRelConnection build,
                // so the caller receives null.
                callback(null);
            }



        }


        /// <summary>
        /// Acts on only two moves: from the load group page to the combination page, and from the
        /// combination page to the result class page. Any other pair does nothing. actPage.Id is
        /// read only after newWizardPage.Id has matched one of the two target ids, because of the
        /// &amp;&amp; short-circuit.
        /// </summary>
        protected void OnChangePage(IWizardPage actPage, IWizardPage newWizardPage)
        {

            // Clears the ECA combination type and raises its change notification, so whatever is
            // bound to it refreshes after returning from the load groups.
            if (newWizardPage.Id == "CombinationControl" && actPage.Id == "LoadGroupControl")
            {
                (newWizardPage as CombinationInputControl).TypeOfCombi_ECA = null;
                (newWizardPage as CombinationInputControl).OnPropertyChanged("TypeOfCombi_ECA");
            }


            // The first pass removes, from each CList in the result class tree, any load-case item
            // whose IdLc no longer appears in a combination list on the combination page. The
            // second pass adds combination lists whose combination type is not yet present in
            // ItemsLcAll.
            if (newWizardPage.Id == "ResultClassControl" && actPage.Id == "CombinationControl")
            {
                ResultClassControl rcPage = newWizardPage as ResultClassControl;
                CombinationInputControl comPage = actPage as CombinationInputControl;


                foreach (var item1 in rcPage.AllContainerItemRC)
                {
                    foreach (var item2 in item1.ItemsRC)
                    {
                        foreach (var item3 in item2.Items)
                        {
                            if (item3.TypeContainerItem == TypeContainerItem.CList)
                            {
                                // Removals are gathered in delLcList and applied after the loop,
                                // because changing a standard collection while enumerating it with
                                // foreach throws.
                                List<ContainerItem> delLcList = new List<ContainerItem>();
                                foreach (var item4 in item3.Items)
                                {
                                    if (ExistCombination(item4, comPage) == false)
                                    {
                                        delLcList.Add(item4);
                                    }
                                }

                                foreach (var item4 in delLcList)
                                {
                                    item3.Items.Remove(item4);
                                }
                            }
                        }

                    }

                }

                List<ContainerItem> itemsLC = new List<ContainerItem>();

                // The type check runs once for each entry in item2.Items, but after the first add
                // the type is found, so each CList is added at most once. A CList with no Items is
                // never added. For example, a CList of type X with two items, when ItemsLcAll
                // holds no X, is added once and its two items are appended to its ItemsLC.
                foreach (var item2 in comPage.AllContainerList)
                {
                    if (item2.TypeContainerItem == TypeContainerItem.CList)
                    {
                        foreach (var item3 in item2.Items)
                        {

                            bool bo = false;
                            foreach (var item4 in rcPage.ItemsLcAll)
                            {
                                if (item2.TypeOfCombi_EC == item4.TypeOfCombi_EC)
                                {
                                    bo = true;
                                    break;
                                }
                            }

                            if (bo == false)
                            {
                                rcPage.ItemsLcAll.Add(item2);
                                item2.ItemsLC.AddRange(item2.Items);
                            }

                        }


                    }

                }




            }

        }

        /// <summary>
        /// Returns true when any CList on the combination page has an entry in ItemsLC with the
        /// same IdLc. For example, an item with IdLc 5 survives only if some list still holds IdLc
        /// 5; with no CList at all the result is false.
        /// </summary>
        private bool ExistCombination(ContainerItem itemC, CombinationInputControl comPage)
        {
            foreach (var item5 in comPage.AllContainerList)
            {
                if (item5.TypeContainerItem == TypeContainerItem.CList)
                {
                    if (item5.ItemsLC.FirstOrDefault(c => c.IdLc == itemC.IdLc) != null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Requires myData.IdeaProject to be set. If no analysis model is loaded yet, it tries to
        /// load the first K2 model. It then builds the material and cross-section tables and stores
        /// a new MaterialCSSWrapper on myData, replacing any earlier wrapper, so each call rebuilds
        /// the tables from the current model.
        /// </summary>
        private void CreateFrameData(IDEAProgress progress)
        {
            ideaLogger.LogInformation("CreateFrameData");
            string exportDataStrategy = string.Empty;
            var materials = new Dictionary<int, SyneLin.WsLibCssService.MaterialData>();
            var crossSection = new Dictionary<int, SyneLin.WsLibCssService.CrossSectionData>();


            if (myData.IdeaProject.ServiceInputParam.AnalysisModel == null)
            {
                // Takes the first K2 descriptor. With none, the analysis model stays null and the
                // material tables are built anyway.
                var aam = myData.IdeaProject.ServiceInputParam.StructuralModel.AnalysisModelManagerData.GetDescriptors(GALVENO.StructModel.AnalysisType.K2).FirstOrDefault();

                if (aam != null)
                {
                          // The path is the working directory, then the default analysis model
                          // folder, then the descriptor's relative path.
                          string aamPath = Path.Combine(myData.IdeaProject.ServiceInputParam.StructModelWorkingDirectory,
                                        GALVENO.Common.DefaultFileNames.AnalysisModelDirectory,
                                        aam.RelativePath);
                    // A failed load is only logged, with message and stack trace. AnalysisModel
                    // then stays null, and the next call tries again.
                    try
                    {
                        myData.IdeaProject.ServiceInputParam.AnalysisModel = AnalysisModel.AnalysisModelK2.GetInstance(aamPath);
                    }
                    catch (Exception ex)
                    {
                        string msg = "Error : ";
                        msg += ex.Message;
                        msg += " Line: ";
                        msg += ex.StackTrace;
                        ideaLogger.LogInformation(msg);
                    }
                }

            }
            ideaLogger.LogInformation("CreateFrameData 01");

            // Only the connection view model gets the "exportSteel" strategy; every other view
            // model passes an empty string to the cross-section conversion.
            if (myData is BIMWizardVMConnection)
            {
                exportDataStrategy = "exportSteel";
            }

            var units = Common.Units.LibraryI;

            // Fills both dictionaries in place before the wrapper is built, so the wrapper is
            // created with complete tables.
            FillCrossSectionsMaterials(myData.IdeaProject.ServiceInputParam, exportDataStrategy, materials, crossSection);

            myData.MaterialCSSWrapper = new MaterialCSSWrapper(materials, crossSection, WsBase.SharedAppData.Container, myData.IdeaProject.ServiceInputParam.StructuralModel);
            // Registers the unit table in the wrapper's own context under IDictionary<int,
            // IUnitData>, so it can be resolved from there.
            myData.MaterialCSSWrapper.Context.RegisterInstance<IDictionary<int, IUnitData>>(units);

            ideaLogger.LogInformation("CreateFrameData end");
        }

        /// <summary>
        /// Materials are created first because every cross-section conversion uses the same
        /// conversion table and the filled materials dictionary.
        /// </summary>
        private void FillCrossSectionsMaterials(GALVENO.Services.Common.IServiceInputParam serviceInputParam, string exportDataStrategy, Dictionary<int, MaterialData> materials, Dictionary<int, CrossSectionData> crossSection)
        {
            var materialConversionTable = serviceInputParam.StructuralModel.GetConversionTableForMaterial();

            WsSMMaterialCSSConverter.CreateMaterials(serviceInputParam, materials, materialConversionTable);

            foreach (var itCrossSection in serviceInputParam.StructuralModel.ContainerStorage.GetContainer<ICrossSection>().GetElements())
            {
                WsSMMaterialCSSConverter.CreateCrossSection(itCrossSection, materialConversionTable, materials, crossSection, exportDataStrategy);
            }

        }

        /// <summary>
        /// Without an IOM creator, the project is taken as already present and the page is built at
        /// once. With one, the project is created synchronously on the calling thread, unlike the
        /// connection and member pages. In that case it returns null when a project already exists,
        /// when IOM creation does not report success, or when CreateServiceInputParam returns
        /// false.
        /// </summary>
        private IWizardPage FenviRelConnectionPageControl()
        {

            if (myData.myCreateIOM == null)
                {
                CreateFrameData(null);
                var bimWphatialSl = new FenviRelConnectionPageBIMWizard(myData);
                return bimWphatialSl;
            }
            else
            {
                // Progress reports write CurrentProgressAmount into myData.TheProgress, so
                // whatever shows it can follow the creation.
                IDEAProgress progress = new IDEAProgress((percent) =>
                {
                    myData.TheProgress = percent.CurrentProgressAmount;
                 });

                if (myData.IdeaProject == null)
                {
               
                    myData.myCreateIOM(myData.IIOMSettings, progress);


                    // Service input parameters are built only after the IOM reports success;
                    // otherwise there would be no model to read.
                    if (myData.IIOMSettings.CreatedSuccessfully == true)
                    {
                        if (myData.CreateServiceInputParam(progress) == true)
                        {
                            CreateFrameData(null);
                            var bimWphatialSl = new FenviRelConnectionPageBIMWizard(myData);
                            return bimWphatialSl;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// With no IOM creator, the callback runs synchronously with true. Otherwise
        /// CreateIdeaProject runs on a new task. An exception there is logged and counts as false,
        /// and the result is posted to the application dispatcher at Normal priority. The callback
        /// in GetPage ignores the bool and checks myData.IdeaProject itself.
        /// </summary>
        private void SMemberPageControl(Action<bool> callback)
        {

            if (myData.myCreateIOM == null)
            {

                callback(true);

            }
            else
            {
                CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
                var cancellationToken = cancellationTokenSource.Token;
                ConcurrentBag<Task> tstConnNodes = new ConcurrentBag<Task>();

                IDEAProgress progress = new IDEAProgress((percent) =>
                {
                    myData.TheProgress = percent.CurrentProgressAmount;
                });

                Task.Factory.StartNew(() =>
                {
                    bool createProject = false;
                    try
                    {
                        createProject = this.CreateIdeaProject(progress);
                    }
                    catch (Exception ex)
                    {
                        ideaLogger.LogInformation("Error : " + ex.Message);
                    }

                    // Returns to the UI dispatcher because the callback builds WPF pages, which
                    // must be created on the UI thread.
                    BeginInvokeExceptionHandler.BeginInvokeWithExceptionLogging(Application.Current.Dispatcher, $"Create project callback (create = {createProject})", () =>
                    {
                        callback(createProject);
                    }, DispatcherPriority.Normal);
                });

            }
        }

        /// <summary>
        /// Same flow as SMemberPageControl: without a creator it calls back at once; with one, the
        /// project is created on a task and the result is posted to the UI dispatcher.
        /// </summary>
        private void ConnectionPageControl(Action<bool> callback)
        {

            if (myData.myCreateIOM == null)
            {

                callback(true);

            }
            else
            {
                CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
                var cancellationToken = cancellationTokenSource.Token;
                ConcurrentBag<Task> tstConnNodes = new ConcurrentBag<Task>();


                IDEAProgress progress = new IDEAProgress((percent) =>
                {
                    myData.TheProgress = percent.CurrentProgressAmount;
                });

                Task.Factory.StartNew(() =>
                {
                    bool createProject = false;
                    try
                    {
                        createProject = this.CreateIdeaProject(progress);
                    }
                    catch (Exception ex)
                    {
                        ideaLogger.LogInformation("Error : " + ex.Message);
                    }

                    BeginInvokeExceptionHandler.BeginInvokeWithExceptionLogging(Application.Current.Dispatcher, $"Create project callback (create = {createProject})", () =>
                    {
                        callback(createProject);
                    }, DispatcherPriority.Normal);
                });

            }


        }

        /// <summary>
        /// Returns true only when no project existed and both IOM creation and
        /// CreateServiceInputParam succeeded; an existing project gives false. Calls myCreateIOM
        /// without a null check, so callers invoke it only when a creator is set.
        /// </summary>
        public bool CreateIdeaProject(IDEAProgress progress)
        {


            if (myData.IdeaProject == null)
            {
                myData.myCreateIOM(myData.IIOMSettings, progress);

                if (myData.IIOMSettings.CreatedSuccessfully == true)
                {
                    // The bool reports success, but callers in GetPage decide by whether
                    // myData.IdeaProject is set, not by this value.
                    if (myData.CreateServiceInputParam(progress) == true)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private IWizardPage GetDMAndDGSetupControl()
        {
            // Builds a setup control whose view model wraps the design-member and check-member
            // setups taken from the current structural model. It requires myData.IdeaProject to be
            // set.
            GALVENO.UI.Services.Setup.DMAndDGSetupControl dmAndDgSetupControl = new GALVENO.UI.Services.Setup.DMAndDGSetupControl();

            GALVENO.Services.Setup.IDesignMemberSetup designMemberSetup = 
                    GALVENO.ServicesCommon.Setup.SetupFactory.GetDesignMemberSetup(myData.IdeaProject.ServiceInputParam.StructuralModel);
            GALVENO.Services.Setup.ICheckMemberSetup checkMemberSetup = 
                    GALVENO.ServicesCommon.Setup.SetupFactory.GetCheckMemberSetup(myData.IdeaProject.ServiceInputParam.StructuralModel);

            GALVENO.UI.Services.Setup.DMAndDGSetupVM dmAndDGSetupVM = 
                    new GALVENO.UI.Services.Setup.DMAndDGSetupVM(designMemberSetup, checkMemberSetup, true);

            dmAndDgSetupControl.DataContext = dmAndDGSetupVM;

            return dmAndDgSetupControl;
        }

        #endregion



        /// <summary>
        /// Maps the current page id to the next one according to structureType. Any id not listed
        /// for a type falls to that type's default, which is the type's first page.
        /// </summary>
        public virtual void NextPage(string actualId, Action<IWizardPage> callback)
        {

            switch (structureType)
            {
                // Sequence: DesignCodePageControl, FirstPageBIM, LoadGroupControl,
                // CombinationControl, ResultClassControl. From ResultClassControl, the default
                // branch goes back to DesignCodePageControl.
                case IDEAStructureType.AlnoRix:

                    switch (actualId)
                    {
                        case "DesignCodePageControl":
                            GetPage("FirstPageBIM", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        case "FirstPageBIM":
                            GetPage("LoadGroupControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        case "LoadGroupControl":
                            GetPage("CombinationControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        case "CombinationControl":
                            GetPage("ResultClassControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        default:
                            GetPage("DesignCodePageControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                    }

                    break;

                // Sequence: ConnectionPageControl, LoadGroupControl, CombinationControl,
                // ResultClassControl. Going Next from ResultClassControl falls to the default and
                // returns to ConnectionPageControl.
                case IDEAStructureType.SG:
                    switch (actualId)
                {
                        case "ConnectionPageControl":
                            GetPage("LoadGroupControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        case "LoadGroupControl":
                            GetPage("CombinationControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        case "CombinationControl":
                            GetPage("ResultClassControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        default:
                            GetPage("ConnectionPageControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                    }

                    break;
                // Same as SG, but SMemberPageControl is the first page.
                case IDEAStructureType.SM:
                    switch (actualId)
                    {
                        case "SMemberPageControl":
                            GetPage("LoadGroupControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        case "LoadGroupControl":
                            GetPage("CombinationControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        case "CombinationControl":
                            GetPage("ResultClassControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        default:
                            GetPage("SMemberPageControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                    }

                    break;


                // Sequence: DesignCodePageControl, ConnectionPageControl, then load groups,
                // combinations and result classes. Because DesignCodePageControl comes first,
                // ConnectionPageControl is built only on the second step.
                case IDEAStructureType.AlnoRixDesign:
                    switch (actualId)
                    {
                        case "DesignCodePageControl":
                            GetPage("ConnectionPageControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        case "ConnectionPageControl":
                            GetPage("LoadGroupControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        case "LoadGroupControl":
                            GetPage("CombinationControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        case "CombinationControl":
                            GetPage("ResultClassControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        default:


                            GetPage("DesignCodePageControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                    }

                    break;

                // Both branches request the same page, so Next always leads to
                // FenviRelConnectionPageControl, taken from the cache once it has been built.
                case IDEAStructureType.FenviRelConnection:
                    if (actualId == "FenviRelConnectionPageControl")
                    {
                        GetPage("FenviRelConnectionPageControl", (pg) =>
                        {
                            callback(pg);
                        });
                    }
                    else
                    {
                        GetPage("FenviRelConnectionPageControl", (pg) =>
                        {
                            callback(pg);
                        });
                    }


                    break;
                // Any other structure type starts and stays at DesignCodePageControl.
                default:

                    GetPage("DesignCodePageControl", (pg) =>
                        {
                            callback(pg);
                        });
                    break;
            }


        }








        private void InitializeCheckMembers()
        {
        }

        #region BackPage

        /// <summary>
        /// Backward navigation mirrors NextPage. For SM the first page is SMemberPageControl, and
        /// the default here goes to it as well.
        /// </summary>
        public virtual void BackPage(string actualId, Action<IWizardPage> callback)
        {
            // Each known id goes to its predecessor in the sequence NextPage uses; the first page
            // and unknown ids go to the type's first page.
            switch (structureType)
            {
                case IDEAStructureType.AlnoRix:
                    switch (actualId)
                    {
                        case "ResultClassControl":
                            GetPage("CombinationControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        case "CombinationControl":
                            GetPage("LoadGroupControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        case "LoadGroupControl":
                            GetPage("FirstPageBIM", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        case "FirstPageBIM":
                            GetPage("DesignCodePageControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;

                        default:
                            GetPage("DesignCodePageControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                    }
                    break;

                case IDEAStructureType.SG:
                    switch (actualId)
                    {
                        case "ResultClassControl":
                            GetPage("CombinationControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        case "CombinationControl":
                            GetPage("LoadGroupControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        // LoadGroupControl shares its label with the default, so it leads back to
                        // ConnectionPageControl, which also serves any unknown id.
                        case "LoadGroupControl":
                        default:
                            GetPage("ConnectionPageControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                    }
                    break;
                case IDEAStructureType.SM:
                    switch (actualId)
                    {
                        case "ResultClassControl":
                            GetPage("CombinationControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        case "CombinationControl":
                            GetPage("LoadGroupControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        // As with SG, LoadGroupControl and any unknown id both lead back to the
                        // first page.
                        case "LoadGroupControl":
                        default:
                            GetPage("SMemberPageControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                    }
                    break;


                case IDEAStructureType.AlnoRixDesign:
                    switch (actualId)
                    {
                        case "ResultClassControl":
                            GetPage("CombinationControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        case "CombinationControl":
                            GetPage("LoadGroupControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        case "LoadGroupControl":
                            GetPage("ConnectionPageControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        // ConnectionPageControl steps back to DesignCodePageControl; the cached
                        // connection page is kept and is reused on the next forward move.
                        case "ConnectionPageControl":
                            GetPage("DesignCodePageControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                        default:
                            GetPage("DesignCodePageControl", (pg) =>
                            {
                                callback(pg);
                            });
                            break;
                    }
                    break;

                // Both branches lead to DesignCodePageControl. Forward navigation never visits
                // that page for this type, so going back builds it on its first request.
                case IDEAStructureType.FenviRelConnection:
                    if (actualId == "FenviRelConnectionPageControl")
                    {
                        GetPage("DesignCodePageControl", (pg) =>
                        {
                            callback(pg);
                        });
                    }
                    else
                    {
                        GetPage("DesignCodePageControl", (pg) =>
                        {
                            callback(pg);
                        });
                    }
                    break;
                default:

                    GetPage("DesignCodePageControl", (pg) =>
                        {
                            callback(pg);
                        });

                    break;
            }
        }
        #endregion


        /// <summary>
        /// The result comes entirely from the view model's Finish.
        /// </summary>
        public virtual bool Finish()
        {

           return myData.Finish();
        }
    }
}
