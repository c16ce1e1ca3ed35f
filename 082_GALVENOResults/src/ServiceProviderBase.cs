/*
 * Keeps one presentation service, one action service and one ResultsSettings for each service
 * name. Result checks, previews, 2D graphs, 3D scene data and settings changes are routed to the
 * trio for the active name. A name such as "A.b" is split at its dots, and the first part is the
 * cache key. The full name is kept in actServiceName and passed on as the check value. InitService
 * creates a trio on first use through the virtual InitServiceImpl, which must set
 * servicePresentationObject and serviceAction, and then makes the cached trio current. Until
 * InitData or another InitService call has set an active name, serviceAction and resultsSettings
 * are still null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GALVENO.StructModel;
using GALVENO.DataModel;
using GALVENO.UI.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using GALVENO.UI.StructModel.HtmlProtocol;

namespace GALVENO.Results
{
    public class ServiceProviderBase
    {
        /// <summary>
        /// Set by the last InitData call with a non-null argument, and copied into the active
        /// service's ResultsSettings on every activation.
        /// </summary>
        private IResultsSettingsGlobal resultsSettingsGlobal;
        /// <summary>
        /// Settings of the active service; InitService swaps this to the settings cached for the
        /// active key.
        /// </summary>
        private ResultsSettings resultsSettings;
        /// <summary>
        /// list of service per server object
        /// </summary>
        /// <remarks>new service for each server object</remarks>
        private Dictionary<string, IResultsPresentationService> printServices = new Dictionary<string, IResultsPresentationService>();
        /// <summary>
        /// Filled together with printServices and idaResultsSettings under the same key, so the
        /// three dictionaries always share their keys.
        /// </summary>
        private Dictionary<string, IResultsActionService> actionServices = new Dictionary<string, IResultsActionService>();
        /// <summary>
        /// dictionary of settings for each server object
        /// </summary>
        private Dictionary<string, ResultsSettings> idaResultsSettings = new Dictionary<string, ResultsSettings>();

        #region Service

        /// <summary>
        /// Setname of actual panel
        /// </summary>
        private string actServiceName = String.Empty;
        
        /// <summary>
        /// action service
        /// </summary>
        protected IResultsActionService serviceAction;

        /// <summary>
        /// presentation service
        /// </summary>
        protected IResultsPresentationService servicePresentationObject;

        /// <summary>
        /// c+
        /// </summary>
        public ServiceProviderBase()
        { }
        #endregion

        /// <summary>
        /// init locale data
        /// </summary>
        /// <param name="resultsSettingsGlobal"></param>
        /// <param name="SeviceObj"></param>
        /// <param name="resultsServiceSettings"></param>
        /// <remarks>this method should called only abstract Model</remarks>
        public void InitData( IResultsSettingsGlobal resultsSettingsGlobal, 
            string SeviceObj, 
            IResultsServiceSettings resultsServiceSettings)
        {
            // A null global settings object ends the call without changing any state.
            if (resultsSettingsGlobal == null)
                return;

            this.resultsSettingsGlobal   = resultsSettingsGlobal;
            InitService(SeviceObj); 

            // resultsSettings is now the object InitService made current for SeviceObj, so the
            // service settings point at that service's settings before the action service receives
            // them.
            resultsServiceSettings.ResultsSettings = resultsSettings;
            serviceAction.SetSettingsData(resultsServiceSettings);
        }
        /// <summary>
        /// check member forces
        /// </summary>
        public void StartCheck()
        {
            // Selects the services for the last active name again and reapplies the global
            // settings to them. With an empty name InitService does nothing, and the current
            // services stay as they are.
            InitService(actServiceName); 
            serviceAction.SetCheckValue( actServiceName);
            serviceAction.StartCheck();
        }
        /// <summary>
        /// set selection
        /// </summary>
        /// <param name="resultClassProvider"></param>
        /// <param name="modelItems"></param>
        /// <param name="designGroup"></param>
        public void SetSelection( IResultClassProviderCore resultClassProvider, 
            IList<IModelItem> modelItems, ICheckMember designGroup)
        {
            // With no current ResultsSettings, meaning no service has been initialised yet, the
            // selection is dropped without notice.
            if (resultsSettings != null)
            {
                resultsSettings.ResultsSettingsGlobal.ResultClassProvider = resultClassProvider;
                // The selection is replaced, not merged: it is cleared first, then each model item
                // is added in list order.
                resultsSettings.SelectionItemList.ClearUI(true);
                foreach (IModelItem item in modelItems)
                    resultsSettings.SelectionItemList.AddItemToSelectionUI(item);

                resultsSettings.ResultsSettingsGlobal.DesignGroup = designGroup;
                // The action service receives the settings object only after the class provider,
                // selection and design group have all been written into it.
                serviceAction.SetResultsSettings(resultsSettings);
            }
        }
        /// <summary>
        /// Present 2D scene
        /// </summary>
        /// <param name="sceneControl2D"></param>
        /// <param name="resultClass"></param>
        public void Prezent2DScene( ControlLibraryWpf.SceneControl2D sceneControl2D, 
            IResultClass resultClass, Graph2D.SettingsMultipleGraph2D setting = null)
        {
            if (serviceAction == null)
                return;

            // The graph is sized to the canvas's current rendered size, which is 0 by 0 before the
            // control has been laid out.
            double actHeight = sceneControl2D.MainCanvas.ActualHeight;
            double actWidth = sceneControl2D.MainCanvas.ActualWidth;

            SceneDrw2D.Scene2D retScene = new SceneDrw2D.Scene2D();
            Graph2D.GraphPresenter10000 graphPresenter = new Graph2D.GraphPresenter10000(actHeight, actWidth);

            Graph2D.MultipleDataGraph2DRegular multipleDataGraph2D = new Graph2D.MultipleDataGraph2DRegular(setting);
            sceneControl2D.CoordinateShapeFlags = 0;

            // The fixed text size 2.8 for these three label kinds overrides any value that came in
            // through the setting argument.
            multipleDataGraph2D.Settings.SizeTextFunction = 2.8;
            multipleDataGraph2D.Settings.SizeTextLeftAxe = 2.8;
            multipleDataGraph2D.Settings.SizeTextStaniceni = 2.8;

            // If the action service cannot fill the graph, the scene shows the service's last
            // error text, centred at the origin, in place of a graph.
            if (serviceAction.FillGraph2DData(servicePresentationObject, multipleDataGraph2D, resultClass))
                graphPresenter.Prezent(multipleDataGraph2D, retScene);
            else
            {
                retScene.AddText(serviceAction.GetLastError(), -0.0035, 
                    new System.Windows.Point(0, 0), 0, 
                    SceneDrw2D.Scene2D.TextAlign.taCenter, null, null);

                // An invisible line: white with alpha set to 0 and drawn with pen width 0, running
                // 10 units along x from the text's origin.
                System.Windows.Media.Color colorLine = System.Windows.Media.Colors.White;
                colorLine.A = 0;
                retScene.AddLine( new System.Windows.Point(0, 0),  new System.Windows.Point(10, 0), 
                    new SceneDrw2D.Scene2D.Pen( colorLine, 0), null );
            }
            // The built scene replaces the control's content in both branches.
            sceneControl2D.UpdateScene(retScene, true);
        }
        /// <summary>
        /// Present scene
        /// </summary>
        /// <param name="sceneControl2D"></param>
        /// <param name="resultClass"></param>
        public void Prezent2DScene(SceneDrw2D.Scene2D sceneControl2D, double height,
            double width, IResultClass resultClass)
        {
            if (serviceAction == null)
                return;

            Graph2D.GraphPresenter10000 graphPresenter = new Graph2D.GraphPresenter10000(height, width);
            Graph2D.MultipleDataGraph2DRegular multipleDataGraph2D = new Graph2D.MultipleDataGraph2DRegular();

            // Unlike the control overload, this one ignores the fill result. The graph is
            // presented whatever the result, with default graph settings and no error text.
            serviceAction.FillGraph2DData(servicePresentationObject, multipleDataGraph2D, resultClass);

            graphPresenter.Prezent(multipleDataGraph2D, sceneControl2D);
        }
        /// <summary>
        /// Present scene
        /// </summary>
        /// <param name="scene"></param>
        /// <param name="resultClass"></param>
        public void FillScene2D(SceneDrw2D.Scene2D scene, double height, double width, IResultClass resultClass)
        {
            if (serviceAction == null)
                return;

            // Builds the graph the same way as the scene overload of Prezent2DScene: default
            // settings, fill result ignored, drawn into the given scene.
            Graph2D.GraphPresenter10000 graphPresenter = new Graph2D.GraphPresenter10000(height, width);
            Graph2D.MultipleDataGraph2DRegular multipleDataGraph2D = new Graph2D.MultipleDataGraph2DRegular();

            serviceAction.FillGraph2DData(servicePresentationObject, multipleDataGraph2D, resultClass);

            graphPresenter.Prezent(multipleDataGraph2D, scene);
        }

        public void Scene2DSectionUP(double dx, ref double retDx)
        {
            // retDx is reset to 0, so the caller sees 0 if the action service leaves it unchanged.
            // This method has no null check on serviceAction.
            retDx = 0;
            serviceAction.Scene2DSectionUP(dx, ref retDx);
        }
        public void Scene2DSectionDown(double dx, ref double retDx)
        {
            retDx = 0;
            serviceAction.Scene2DSectionDown(dx, ref retDx);
        }
        /// <summary>
        /// tree table for web browsers
        /// </summary>
        /// <param name="document"></param>
        public void PrezentPreview(System.Windows.Documents.BlockCollection document,
            IResultClass resultClassSM, bool agata = false)
        {
            // Follows the same sequence as StartCheck: make the last name current, pass the full
            // name as the check value, then fill the document.
            InitService(actServiceName);
            serviceAction.SetCheckValue(actServiceName);
            serviceAction.FillDataForDocument( servicePresentationObject, document, resultClassSM, agata);    
        }
        /// <summary>
        /// tree table for web browsers
        /// </summary>
        /// <param name="document"></param>
        public void PrezentPreview(System.Text.StringBuilder document, ProtocolModel Model,
            IResultClass resultClassSM, bool agata = false)
        {
            InitService(actServiceName);
            serviceAction.SetCheckValue(actServiceName);
            serviceAction.FillDataForDocument(servicePresentationObject, document, Model, resultClassSM, agata);
        }
        /// <summary>
        /// Fill data to data model
        /// </summary>
        /// <param name="PresentationDataModel"></param>
        /// <param name="resultClass"></param>
        public GALVENO.Results.Presenter.IResultsData UpdatePresentationDataResults( 
            GALVENO.DataModel.IDataModel PresentationDataModel, 
            GALVENO.StructModel.Loading.IResultClass resultClass)
        {
            // Makes the last name current and returns the action service's 3D result data for the
            // given data model.
            InitService(actServiceName);
           return serviceAction.Fill3DSceneData(servicePresentationObject, 
               PresentationDataModel, resultClass);
        }
        /// <summary>
        /// Update resultsSettings acording to user exeption
        /// </summary>
        /// <param name="structModel"></param>
        /// <param name="param"></param>
        public void UpdateResultsSettings(IStructuralModel structModel, string param)
        {
            InitService(actServiceName);
            // The presentation service gets the active ResultsSettings along with param and
            // applies the change to that object.
            servicePresentationObject.UpdateSettings(structModel, resultsSettings, param);
        }
        /// <summary>
        /// Upadte List of beam after check 
        /// </summary>
        public void UpdateListOfBeamAfterCheck(IList<IMember1DViewModel> membersInProjectList,
            IList<IModelItem> modelItems)
        {
            // Only action services that also implement IResultsActionObserver are notified; others
            // are skipped without notice.
            IResultsActionObserver actionObserver = serviceAction as IResultsActionObserver;
            if (actionObserver != null)
                actionObserver.UpdateListOfBeamAfterCheck(actServiceName, membersInProjectList, modelItems);
        }
        /// <summary>
        /// Update info after change of sloder position
        /// </summary>
        /// <param name="modelItems"></param>
        public void UpdateInfoAfrerChangeOfSlider(IList<GALVENO.DataModel.IModelItem> modelItems, 
            double position)
        {
            IResultsActionObserver actionObserver = serviceAction as IResultsActionObserver;
            if (actionObserver != null)
                actionObserver.UpdateInfoAfrerChangeOfSlider(modelItems, position, actServiceName);
        }
        /// <summary>
        /// action according to user exception
        /// </summary>
        /// <param name="structuralModel"></param>
        /// <param name="param"></param>
        public bool IsChecked(IStructuralModel structuralModel, string param)
        {
            // Unlike the methods that use actServiceName, IsChecked, SetChecked and SetMultiple
            // take the name from param, so calling them also switches the active service name.
            InitService(param);
            return servicePresentationObject.IsChecked(structuralModel, resultsSettings, param);
        }
        /// <summary>
        /// action according to user exception
        /// </summary>
        /// <param name="structuralModel"></param>
        /// <param name="param"></param>
        public void SetChecked(IStructuralModel structuralModel, string param)
        {
            InitService(param);
            servicePresentationObject.SetChecked(structuralModel, resultsSettings, param);
        }
        /// <summary>
        /// action according to user exception
        /// </summary>
        /// <param name="structuralModel"></param>
        /// <param name="param"></param>
        public void SetMultiple(IStructuralModel structuralModel, string param, double multiple)
        {
            InitService(param);
            servicePresentationObject.SetMultiple(structuralModel, resultsSettings, param, multiple);
        }
        /// <summary>
        /// Initialisation service
        /// </summary>
        /// <param name="name2DParam"></param>
        private void InitService(string name2DParam)
        {
            // With an empty name nothing changes, including actServiceName and the current
            // services.
            if (name2DParam.Equals(String.Empty))
                return;
            
            // Empty segments are removed, so ".Foo" gives the key "Foo" and "A..B" gives "A". A
            // name made only of dots gives no segments, and the indexing below throws.
            string[] paramsSp = name2DParam.Split(new char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
            SelComboService();
            string serviceName = paramsSp[0];

            // A trio is created only for a key that is not cached yet. Later calls with the same
            // key reuse the same service objects and settings.
            if (!printServices.ContainsKey(serviceName))
            {
                // Both are cleared before InitServiceImpl runs. A non-null presentation service
                // afterwards therefore means the subclass created one for this key.
                servicePresentationObject = null;
                serviceAction = null;
                InitServiceImpl(serviceName);

                // If the subclass sets no presentation service, nothing is cached, and the lookups
                // below leave resultsSettings null.
                if (servicePresentationObject != null)
                {
                    // Each new service gets its own ResultsSettings. It is linked to the shared
                    // global settings and attached to the presentation service before that
                    // service's InitService runs.
                    resultsSettings = new ResultsSettings();
                    printServices.Add(serviceName, servicePresentationObject);
                    resultsSettings.ResultsSettingsGlobal = resultsSettingsGlobal;

                    servicePresentationObject.ResultsSettings = resultsSettings;
                    actionServices.Add(serviceName, serviceAction);
                    idaResultsSettings.Add(serviceName, resultsSettings);
                    servicePresentationObject.InitService();
                }
            }

            // The full dotted name is stored, not only the key, because later calls pass it on as
            // the check value.
            actServiceName = name2DParam;
            servicePresentationObject = null;
            printServices.TryGetValue(serviceName, out servicePresentationObject);
            actionServices.TryGetValue(serviceName, out serviceAction);
            idaResultsSettings.TryGetValue(serviceName, out resultsSettings);
            // The global settings are assigned on every activation, so a cached ResultsSettings
            // picks up a global object replaced by a later InitData call.
            resultsSettings.ResultsSettingsGlobal = resultsSettingsGlobal;
        }
        private string SelComboService()
        {
            return "Member1DInternalForces";
        }

        /// <param name="name2DParam"></param>
        protected virtual void InitServiceImpl(string name2DParam) { }
    }
}
