/*
 * Builds the menu of steel design codes for the settings window. The constructor forwards the
 * dialog, copy, JSON and file services to the base and receives one view model per code. It
 * filters all available codes to steel ones and turns each into a flagged option tagged for both
 * connection and member applications. Each option carries its view model and a tree of settings
 * sections. CreateTreeView builds that tree per code, based on ProjectSettingsItems.ShowItem,
 * whether the code has seismic design, and the IsMember flag.
 */
using GALVENO.UI.Common.Dialogs;
using PrideZa.ConnectionSharedSettings.UI.Helpers;
using PrideZa.ConnectionSharedSettings.UI.Properties;
using PrideZa.ConnectionSharedSettings.UI.ViewModels;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.Services;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;
using PrideZa.SharedSettings.UI.Services;
using System.Collections.ObjectModel;
using System.Linq;

namespace PrideZa.ConnectionSharedSettings.UI;
public class SteelMenuOptionsService : BaseMenuOptionsService
{
    /// <summary>
    /// Overridden to true by the member variant. It is read during construction, so an override
    /// must not depend on fields set in a derived constructor.
    /// </summary>
    protected virtual bool IsMember => false;

    public SteelMenuOptionsService(
        SteelENSettingsFormViewModel steelENViewModel,
        SteelAUSSettingsFormViewModel steelAUSViewModel,
        SteelCANSettingsFormViewModel steelCANViewModel,
        SteelCHNSettingsFormViewModel steelCHNViewModel,
        SteelHKGSettingsFormViewModel steelHKGViewModel,
        SteelINDSettingsFormViewModel steelINDViewModel,
        SteelRUSettingsFormViewModel steelRUViewModel,
        SteelUSSettingsFormViewModel steelUSViewModel,
        IFileFolderDialogService fileFolderDialogService,
        IDataCopyService dataCopyService,
        JsonProvider jsonProvider,
        FileProvider fileProvider) :
        base(fileFolderDialogService,
            dataCopyService,
            jsonProvider,
            fileProvider)
    {
        // The collection expression spreads the query into CodeOptions. For example, the AISC code
        // gets steelUSViewModel and, through CreateTreeView, a seismicity section. A steel code
        // missing from the switch keeps a null ViewModel. Subcodes always start empty.
        CodeOptions = [.. GeneralSettingsMenuOptionsService.GetAllAvailableCodes()
                .Where(code => code.Material == Materials.Steel)
                .Select(code => new CodeMenuWFlagOption
                {
                    Caption = Resources.Steel,
                    Code = code.Code,
                    Material = Materials.Steel,
                    Applications = new() { StringApplications.Connection, StringApplications.Member },
                    TreeViewItems = CreateTreeView(code.Code),
                    Subcodes = new(),
                    FlagResource = code.FlagResource,
                    ViewModel = code.Code switch
                    {
                        Codes.EN1993 => steelENViewModel,
                        Codes.AISC => steelUSViewModel,
                        Codes.CAN => steelCANViewModel,
                        Codes.AS => steelAUSViewModel,
                        Codes.SNIP => steelRUViewModel,
                        Codes.GB => steelCHNViewModel,
                        Codes.IS => steelINDViewModel,
                        Codes.HKG => steelHKGViewModel,
                        _ => null,
                    }
                })];
    }

    /// <summary>
    /// Sections are appended in a fixed order, which is their order in the tree. Tracing AISC with
    /// ShowItem false: identification, six common sections and seismicity give 8 items for a
    /// member, and the five connection-only sections raise that to 13. With ShowItem true, a member
    /// gets 6 items and a connection gets 10.
    /// </summary>
    private ObservableCollection<PrideZa.SharedSettings.UI.Models.TreeViewItem> CreateTreeView(Codes code)
    {
        var treeViewItems = new ObservableCollection<PrideZa.SharedSettings.UI.Models.TreeViewItem>();

        // Identification is added only when ShowItem returns false; the same check gates the
        // seismicity and report sections.
        if (!ProjectSettingsItems.ShowItem())
        {
            treeViewItems.AddTreeViewItemForConnectionAndMember(ProjectSettingsItems.CategoryProject, ProjectSettingsItems.SectionProjectIdentification);
        }

        treeViewItems.AddTreeViewItemForConnectionAndMember(ProjectSettingsItems.CategoryMaterials, ProjectSettingsItems.SectionMaterialDefaults)
            .AddTreeViewItemForConnectionAndMember(ProjectSettingsItems.CategoryCalculation, ProjectSettingsItems.SectionAnalysis)
            .AddTreeViewItemForConnectionAndMember(ProjectSettingsItems.CategoryCalculation, ProjectSettingsItems.SectionChecks)
            .AddTreeViewItemForConnectionAndMember(ProjectSettingsItems.CategoryCalculation, ProjectSettingsItems.SectionModel)
            .AddTreeViewItemForConnectionAndMember(ProjectSettingsItems.CategoryDesign, ProjectSettingsItems.SectionDesignGeneral)
            .AddTreeViewItemForConnectionAndMember(ProjectSettingsItems.CategoryDesign, ProjectSettingsItems.SectionFire);
       
        if (!ProjectSettingsItems.ShowItem()) {
            // Seismicity needs both ShowItem false and a code that has seismic design.
            if (HasSeismicDesign(code))
            {
                treeViewItems.AddTreeViewItemForConnectionAndMember(ProjectSettingsItems.CategoryDesign, ProjectSettingsItems.SectionSeismicity);
            }
        }

        // Loads, cost and output sections use the connection-only helper and are skipped when
        // IsMember is true.
        if (!IsMember)
        {
            treeViewItems.AddTreeViewItemForConnection(ProjectSettingsItems.CategoryLoads, ProjectSettingsItems.SectionLoadExtremesLimits)
                .AddTreeViewItemForConnection(ProjectSettingsItems.CategoryCost, ProjectSettingsItems.SectionUserPreferences)
                .AddTreeViewItemForConnection(ProjectSettingsItems.CategoryCost, ProjectSettingsItems.SectionCostDefaults);

            if (!ProjectSettingsItems.ShowItem())
                treeViewItems.AddTreeViewItemForConnection(ProjectSettingsItems.CategoryOutputs, ProjectSettingsItems.SectionReport);

            treeViewItems.AddTreeViewItemForConnection(ProjectSettingsItems.CategoryOutputs, ProjectSettingsItems.SectionIFCExport);
        }

        return treeViewItems;
    }
    /// <summary>
    /// Only AISC returns true; every other code returns false.
    /// </summary>
    private static bool HasSeismicDesign(Codes code) => code switch
    {
        Codes.AISC => true,
        _ => false,
    };

}
