/*
 * Drives the three load-input wizard pages: load groups, combinations and result classes. GetPage
 * builds each page on its first request, sizes it, initializes it from the shared BIMWizardVM and
 * caches it by id, so later visits reuse the same instance. NextPage and BackPage map the current
 * page id to a neighbour in that fixed order and go through GetPage. GetPage fires OnChangePage,
 * updates ActPage and hands the page to the callback. The constructor also makes sure
 * SharedAppData holds a Unity container with diagnostics.
 */
using GALVENO.Services.Common;
using SyneLin.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.WsBase;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using SyneLin.Wizard;
using SyneLin.OpenModel.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Loading;
using static SyneLin.Wizard.BIMWizardVM;
using System.Windows;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using SyneLin.OpenModel.Connection;
using CI.OM;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Node;
using System.ComponentModel;
using SyneLin.PropertyGrid;
using System.Windows.Controls;
using GALVENO.StructModel.Libraries.CrossSection;
using Unity;
using Telerik.Windows.Controls.DragDrop;
using Telerik.Windows.Controls.TreeView;
using GALVENO.Geometry2D;
using SyneLin.OpenModel;
using SyneLin.OpenModel.BCEndPlate;
using SyneLin.Wizard.Properties;
using GALVENO.Common.CheckMember;
using SyneLin.Common.Data;
using CI.Geometry;
using PrideZa.Diagnostics;
using CI.StructModelPresentation.Code.AttributePattern.DoubleSelection;

namespace SyneLin.Wizard
{
  public class BIMLoadController : BIMWizardController
  {
    //Container for the particular pages
    public BIMLoadController(BIMWizardVM data,GALVENO.IDEAStructureType structureType, IStructModelGenerator modelGenerator = null, BIMWizardVM.CreateIOM myCreateIOM = null)
            : base(data, structureType, modelGenerator, myCreateIOM)
        {
            // Pages are cached here by id, and GetPage fills the cache on demand.
            myPages = new Dictionary<string, IWizardPage>();
      myData = data;
      this.modelGenerator = modelGenerator;
      myData.myCreateIOM = myCreateIOM;

      myPageLayout = new BIMWizardLayoutLoad(true);
      (myPageLayout as BIMWizardLayout).StructureType = structureType;

      // The shared container is created only when none exists yet, so an existing one is kept.
      if (SharedAppData.Container == null)
      {
        SharedAppData.Container = new UnityContainer().AddIdeaDiagnostics();
      }
    }

    public override void GetPage(string id, Action<IWizardPage> callback)
    {
      if (!myPages.ContainsKey(id))
      {
        IWizardPage newPage = null;
        switch (id)
        {
          case "LoadGroupControl":
            // Load cases come from the AllLCList entry keyed Bridgeunknown.
            newPage = new LoadGroupCaseControl();
            ((newPage as UserControl).Width) = DefaultPageWidth;
            ((newPage as UserControl).Height) = DefaultPageHeight;
            (newPage as LoadGroupCaseControl).Initialize(myData.IsCIS, myData.AllLCList[GALVENO.ProjectData.TypeBridge.Bridgeunknown]
                                     , myData.AllPhaseList, myData.AllUserTypeOfBridge, myData.ProjectData.TypeBridge, myData.IsAllTrackLoading
                                     , myData.LastIdLoadGroup, TypeOfCombi_EC_UI.All);
            newPage.PageLayout = myPageLayout;
            break;

          case "CombinationControl":
            newPage = new CombinationInputControl();
            ((newPage as UserControl).Width) = DefaultPageWidth;
            ((newPage as UserControl).Height) = DefaultPageHeight;
            GALVENO.CountryCode code = myData.ProjectData.Code;
            // Load case inversion is turned off only when the country code's name is SIA.
            bool isLCinversionAllowed = code.ToString() != "SIA";
            (newPage as CombinationInputControl).Initialize(isLCinversionAllowed, 0
                                     , myData.AllCombiList, myData.AllLCList[GALVENO.ProjectData.TypeBridge.Bridgeunknown]
                                     , myData.AllPhaseList, expandCheckBoxCombinations
                                     , "Wizard", true, false, myData.LastIdCombination);
            newPage.PageLayout = myPageLayout;
            break;

          case "ResultClassControl":
            newPage = new ResultClassControl();
            ((newPage as UserControl).Width) = DefaultPageWidth;
            ((newPage as UserControl).Height) = DefaultPageHeight;
            var resultClasses = myData.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IResultClass>().GetElements();
            // The new result class id is one past the highest existing key. For example, keys 1
            // and 4 give 5, and with no result classes the id stays 0.
            int rsNew = 0;
            if (resultClasses.Any())
              rsNew = resultClasses.Keys.Max() + 1;

            IContainer<IResultClassProviderDictionary> resultClassProviderContainer = myData.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IResultClassProviderDictionary>();
            IResultClassProviderDictionary resultClassProvider = null;
            // Uses the first provider already in the container, or creates one from the loading
            // factory when the container is empty.
            if (resultClassProviderContainer.GetElements().Count > 0)
            {
              resultClassProvider = resultClassProviderContainer.GetElements().First().Value;
            }
            else
            {
              resultClassProvider = myData.IdeaProject.ServiceInputParam.StructuralModel.LoadingFactory.CreateResultClassProviderDictionary();
            }

            
            // The ids of all result classes in the provider are passed as the ones to show. The
            // first one's id, or 0 when there are none, becomes the selected one.
            List<int> RCshow = new List<int>();
            foreach (KeyValuePair<TypeResultsClass, IResultClass> pair in resultClassProvider.DictResultClass)
            {
              RCshow.Add(pair.Value.Id);
            }
            int rcIDtoShow = 0;
            if (resultClassProvider.DictResultClass.Values.Any())
            {
              rcIDtoShow = resultClassProvider.DictResultClass.Values.FirstOrDefault().Id;
            }
            (newPage as ResultClassControl).Initialize(myData.AllRCList, rsNew, myData.AllCombiListForRc, rcIDtoShow, TypeOfCombi_EC_UI.All, RCshow, expandCheckBoxRC);
            newPage.PageLayout = myPageLayout;
            break;
        }
        // An unknown id leaves newPage null, so nothing is cached, no page change is raised and
        // the callback receives null.
        if (newPage != null)
          myPages.Add(id, newPage);
      }

      if (myPages.ContainsKey(id))
      {
        //event received, information into linktool
        OnChangePage(ActPage, myPages[id]);
        // ActPage is replaced only after OnChangePage has received the previous page, so the page
        // being left is still reported.
        ActPage = myPages[id];
        callback(myPages[id]);
      }
      else
        callback(null);
    }

    public override void NextPage(string actualId, Action<IWizardPage> callback)
    {
      // The forward order is LoadGroupControl, then CombinationControl, then ResultClassControl.
      // From ResultClassControl or any other id, the default case goes back to LoadGroupControl.
      switch (actualId)
      {
        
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
          GetPage("LoadGroupControl", (pg) =>
          {
            callback(pg);
          });
          break;
      }
    }

    public override void BackPage(string actualId, Action<IWizardPage> callback)
    {
      // This is the reverse of NextPage. Both LoadGroupControl and unknown ids land on
      // LoadGroupControl.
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
        default:
          GetPage("LoadGroupControl", (pg) =>
          {
            callback(pg);
          });
          break;
      }

    }

  }
}
