/*
 * Builds the Detail application's settings menu from the concrete design codes that
 * GeneralSettingsMenuOptionsService reports. Each code gets one menu option that carries its flag,
 * its material and the Detail application tag. The option is paired with the EN or ACI form view
 * model passed into the constructor, and it gets a tree of setting pages from CreateTreeItems. The
 * tree's solver pages depend on whether the advanced module is available, and its code pages
 * depend on the code. The finished list replaces CodeOptions, which comes from
 * BaseMenuOptionsService.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using SyneLin.DRDesign;
using PrideZa.DetailSharedSettings.UI.ViewModels;
using PrideZa.PropertyGrid;
using PrideZa.SharedSettings.Providers;
using PrideZa.SharedSettings.Services;
using PrideZa.SharedSettings.UI.Extensions;
using PrideZa.SharedSettings.UI.Models;
using PrideZa.SharedSettings.UI.Services;
using PrideZa.Translation;
using GALVENO.UI.Common.Dialogs;
using PrideZa.DetailSharedSettings.UI.Codes;

namespace PrideZa.DetailSharedSettings.UI
{
    public class ConcreteMenuOptionsService : BaseMenuOptionsService
    {
        public ConcreteMenuOptionsService(DetailACISettingsFormViewModel detailACIViewModel,
                                  DetailENSettingsFormViewModel detailENViewModel,
                                  IFileFolderDialogService fileFolderDialogService,
                                  IDataCopyService dataCopyService,
                                  JsonProvider jsonProvider,
                                  FileProvider fileProvider) : base(fileFolderDialogService, dataCopyService, jsonProvider, fileProvider)
        {
            // The query is lazy. Nothing, including CreateTreeItems, runs until the
            // ObservableCollection constructor below enumerates it, once per concrete code. A
            // concrete code other than DetailEN or DetailACI still gets an option, but its
            // ViewModel is null.
            IEnumerable<CodeMenuWFlagOption> generatedMenuOptions = GeneralSettingsMenuOptionsService.GetAllAvailableCodes().Where(x => x.Material == SharedSettings.Models.Materials.Concrete)
                .Select(template => new CodeMenuWFlagOption
                {
                    Code = template.Code,
                    Caption = "Temp",
                    ViewModel = template.Code switch
                    {
                        SharedSettings.Models.Codes.DetailEN => detailENViewModel,
                        SharedSettings.Models.Codes.DetailACI => detailACIViewModel,
                        _ => null
                    },
                    FlagResource = template.FlagResource,
                    TreeViewItems = CreateTreeItems(template.Code),
                    Material = template.Material,
                    Applications = new ObservableCollection<string> { StringApplications.Detail },
                    Subcodes = new ObservableCollection<BaseSubcodeOption>()
                });

            // Copying into a new collection fixes the option order to the order in which
            // GetAllAvailableCodes returns the concrete codes.
            CodeOptions = new ObservableCollection<BaseCodeMenuOption>(generatedMenuOptions);
        }

        /// <summary>
        /// Builds the page tree for one code. Solver-section pages come first, then the
        /// code-section pages for EN or ACI. The order of the calls is the order in which pages are
        /// appended.
        /// </summary>
        private ObservableCollection<TreeViewItem> CreateTreeItems(SharedSettings.Models.Codes countryCode)
        {
            // Read once, so that both advanced blocks below agree even if availability could
            // change during the call.
            bool advancedModuleAvailable = DRDesignTemplatesTools.AdvancedModuleAvailable();

            ObservableCollection<TreeViewItem> treeViewItems = [];

            treeViewItems.AddTreeViewItemForDetail(Resources.ProjectSettings_GroupSection_Solver, Properties.Resources.AnalysisParamGroup);

            // Bond and reinforcement-ratio pages sit between the analysis parameters and topology,
            // and only with the advanced module.
            if (advancedModuleAvailable)
            {
                treeViewItems
                    .AddTreeViewItemForDetail(Resources.ProjectSettings_GroupSection_Solver, Properties.Resources.Setup_BondSetting)
                    .AddTreeViewItemForDetail(Resources.ProjectSettings_GroupSection_Solver, Properties.Resources.Setup_ReinforcementRatio);
            }

            treeViewItems
                .AddTreeViewItemForDetail(Resources.ProjectSettings_GroupSection_Solver, Properties.Resources.Setup_Topology)
                .AddTreeViewItemForDetail(Resources.ProjectSettings_GroupSection_Solver, Properties.Resources.Setup_MeshSetting);

            // Six more solver pages, from nonlocal damage to stirrup end coefficients, appended
            // only with the advanced module. As a trace, DetailEN makes 1+2+5 = 8 calls without
            // the module and 1+2+2+6+5 = 16 with it.
            if (advancedModuleAvailable)
            {
                treeViewItems
                    .AddTreeViewItemForDetail(Resources.ProjectSettings_GroupSection_Solver, Properties.Resources.NonlocalDamageParameters)
                    .AddTreeViewItemForDetail(Resources.ProjectSettings_GroupSection_Solver, Properties.Resources.MaterialProperties)
                    .AddTreeViewItemForDetail(Resources.ProjectSettings_GroupSection_Solver, Properties.Resources.CssProperties)
                    .AddTreeViewItemForDetail(Resources.ProjectSettings_GroupSection_Solver, Properties.Resources.ReinforcementProperties)
                    .AddTreeViewItemForDetail(Resources.ProjectSettings_GroupSection_Solver, Properties.Resources.LongReinfEndTypeCoeff)
                    .AddTreeViewItemForDetail(Resources.ProjectSettings_GroupSection_Solver, Properties.Resources.StirrupEndTypeCoeff);
            }

            // There is no default branch, so any other code gets only the solver-section pages.
            switch (countryCode)
            {
                case SharedSettings.Models.Codes.DetailEN:
                    treeViewItems
                        .AddTreeViewItemForDetail(Resources.ProjectSettings_GroupSection_Code, Properties.Resources.Setup_MaterialFactorsEN)
                        .AddTreeViewItemForDetail(Resources.ProjectSettings_GroupSection_Code, Properties.Resources.Setup_MaterialFactorsEN_Part2)
                        .AddTreeViewItemForDetail(Resources.ProjectSettings_GroupSection_Code, Properties.Resources.Setup_StressLimitation)
                        .AddTreeViewItemForDetail(Resources.ProjectSettings_GroupSection_Code, Properties.Resources.Setup_StressLimitation_Part2)
                        .AddTreeViewItemForDetail(Resources.ProjectSettings_GroupSection_Code, Properties.Resources.Setup_DetailingRulesEN);
                    break;
                // ACI makes two code-section calls against EN's five, so DetailACI makes 5 calls
                // without the advanced module and 13 with it.
                case SharedSettings.Models.Codes.DetailACI:
                    treeViewItems
                        .AddTreeViewItemForDetail(Resources.ProjectSettings_GroupSection_Code, Properties.Resources.Setup_MaterialFactorsACI)
                        .AddTreeViewItemForDetail(Resources.ProjectSettings_GroupSection_Code, Properties.Resources.Setup_DetailingRulesACI);
                    break;
            }

            return treeViewItems;
        }
    }
}
