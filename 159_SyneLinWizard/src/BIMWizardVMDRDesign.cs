/*
 * View model for a beam wizard that splits a frame model into design regions, chooses construction
 * stages and selects load combinations. FillWizardData runs first: it takes the frame data and
 * load-case lists from the wizard data, reads construction stages from the structural model and
 * builds the default regions through SetDefaultData. Picking another stage in SelectedStage
 * reloads the frame data from the structural model and builds a new DmConversion. Combination
 * lists are kept in two forms, per region and for all regions, and the *Region properties pick one
 * based on ExportCombiForAll and SelectedDRegion. Both drawing properties share one myScene field
 * and rebuild it on every read.
 */
using GALVENO;
using GALVENO.Concrete.SingleCheckProject.Builder;
using GALVENO.DataModel;
using GALVENO.Results;
using GALVENO.Services.Common;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using GALVENO.UI.Common;
using FrameModeler.DataProviderService.Data;
using SyneLin.DRDWizard;
using SyneLin.StructModel.Libraries.ConstructionStage;
using PrideZa.SharedSettings;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Windows;

namespace SyneLin.Wizard
{
    public partial class BIMWizardVMDRDesign : BIMWizardVMWsBeam
    {
        /// <summary>
        /// Settings object supplied by the caller; it is stored here and not read elsewhere in this
        /// class.
        /// </summary>
        private readonly ISettings<PrideZa.SharedSettings.Models.GeneralSettings> generalSettings;

        /// <summary>
        /// Keys of FrameData.Node, refilled whenever frame data is reloaded; it is exposed
        /// read-only through Nodes.
        /// </summary>
        private ObservableCollection<int> nodes;

        private ObservableCollection<Tuple<int, string>> regions;

        /// <summary>
        /// Combinations of every region, each tagged with DRegionId; AvailableCombiRegion filters
        /// them down to the selected region.
        /// </summary>
        private ObservableCollection<SyneLin.DRDWizard.Combination> availableCombi;

        private ObservableCollection<SyneLin.DRDWizard.Combination> selectedCombi;

        /// <summary>
        /// Combinations used when ExportCombiForAll is set; in that mode they replace the
        /// per-region filtered view without any filtering.
        /// </summary>
        private List<SyneLin.DRDWizard.Combination> availableCombiAll;

        private List<SyneLin.DRDWizard.Combination> selectedCombiAll;

        private Tuple<int, string> selectedDRegion;

        private bool exportLC;

        private bool isMoreDM;

        /// <summary>
        /// Stored flag; the IsLastStage getter reports it only while exportLC is false.
        /// </summary>
        private bool isLastStage;

        private bool importWholeDM;

        private bool exportCombiForAll;

        private ObservableCollection<IConstructionStage> stages;

        private IConstructionStage selectedStage;

        /// <summary>
        /// Copy of the available user-defined force load cases, taken in FillWizardData.
        /// </summary>
        private List<object> lcDataFull;

        /// <summary>
        /// Set to true in FillWizardData when the model has construction stages; it controls
        /// StageComboBox and RheologicalLC.
        /// </summary>
        private bool existStage;

        private bool wrongCombiType;

        /// <summary>
        /// Created on first use in the SelectedStage setter and passed to GetFrameDataStage; once
        /// it holds entries, every later stage change takes the full rebuild path.
        /// </summary>
        private IDictionary<int, Tuple<int, int>> element1DOrigCss;

        public DesignMemberConversion DmConversion { get; set; }

        public DRegionUserSelect DRegionUserSelUs { get; set; }

        public ResultHelper1D resultHelper { get; private set; }

        public IDangerousCombiSetup dangerousCombiSetup { get; private set; }

        public IDangerousCombiSetup dangerousCombiSetupSLS { get; private set; }

        public List<SyneLin.DRDWizard.Combination> dmCombiRule { get; private set; }

        public bool IsDRegionChanged { get; set; }

        /// <summary>
        /// The base constructor receives null for its two other arguments. This constructor sets
        /// only the drawing status: a DRD wizard picture showing mesh, nodes, beams and supports,
        /// at a fixed 3D view angle of -70 by 30 degrees.
        /// </summary>
        public BIMWizardVMDRDesign(IServiceInputParam serviceInputParam, ISettings<PrideZa.SharedSettings.Models.GeneralSettings> generalSettings, string exportItemStratery = "") : base(serviceInputParam, null, null)
        {
            this.generalSettings = generalSettings;
            status = new FrameModeler.DataProviderService.Data.FramePictureStatusData
            {
                SubApp = FrameModeler.DataProviderService.Data.TypeSubApp.XXRSFRAME,
                UI_Status = FrameModeler.DataProviderService.UI_Status.FramePictureDRD,
                UI_StatusGroupe = FrameModeler.DataProviderService.UI_StatusGroupe.FramePicture,
                TypeCssDrawing = FrameModeler.DataProviderService.Data.TypeCssDrawing.DRDWizard,
                FlagModelDrawing = FrameModeler.DataProviderService.Data.FlagModelDrawing.MeshXY | FrameModeler.DataProviderService.Data.FlagModelDrawing.Node | FrameModeler.DataProviderService.Data.FlagModelDrawing.Beam | FrameModeler.DataProviderService.Data.FlagModelDrawing.Support,
                CrossSectionPresenterScale1 = 1.0,
                Angle3DX = -70.0,
                Angle3DY = 30.0
            };
            this.ExportItemStratery = exportItemStratery;
        }

        /// <summary>
        /// Shared by Scene2D and Scene2DDRegions, so the most recent read decides which variant
        /// this field holds.
        /// </summary>
        private GALVENO.SceneDrw2D.Scene2D myScene = new GALVENO.SceneDrw2D.Scene2D();
        public override GALVENO.SceneDrw2D.Scene2D Scene2D
        {
            get
            {
                // The scene is rebuilt on every read without region overlays; if FrameData is
                // null, the field is not replaced, so whatever it already holds is returned.
                FillScene(false);
                return myScene;
            }
        }

        /// <summary>
        /// Scene2DDRegions
        /// </summary>
        public GALVENO.SceneDrw2D.Scene2D Scene2DDRegions
        {
            get
            {
                // Same rebuild as Scene2D but with the region overlay flag set, so the user region
                // selection is drawn.
                FillScene(true);
                return myScene;
            }
        }

        public Visibility ExistProjectFile
        {
            get
            {
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Offers only EN and SIA as design codes; whether the list can be edited comes from
        /// IsEnabledDesignCode.
        /// </summary>
        public override void GetDesignCodeList(IList<ValueDescriptionPair> list, ref bool enabled)
        {
            list.Add(new ValueDescriptionPair(GALVENO.CountryCode.EN, "EN"));
            list.Add(new ValueDescriptionPair(GALVENO.CountryCode.SIA, "SIA"));

            enabled = IsEnabledDesignCode;
        }

        /// <summary>
        /// Each call replaces myScene with a new scene, so no earlier drawing items are carried
        /// over; DRegions is passed to PresentAll to decide whether regions are drawn.
        /// </summary>
        private void FillScene(bool DRegions)
        {
            if (FrameData != null)
            {
                myScene = new GALVENO.SceneDrw2D.Scene2D();
                FramePresenterDRDWizard framePresenter = new FramePresenterDRDWizard(null, null, this.FrameData, this.status, this.setup, DmConversion);
                framePresenter.PresentAll(myScene, DRegions);
            }
        }

        public ObservableCollection<DRegionUserSelect> DRUserSelection 
        { 
            // Reads straight through to DmConversion, so a new DmConversion instance, as made on a
            // stage change, brings its own selection list.
            get => DmConversion.DRegionsUserSelect;
            set
            {
                DmConversion.DRegionsUserSelect = value; 
                RaisePropertyChanged(nameof(DRUserSelection));
                // The region drawing depends on the user selection, so it is flagged for redraw
                // along with the list.
                RaisePropertyChanged(nameof(Scene2DDRegions));
            }
        }

        /// <summary>
        /// Nodes of designed beam
        /// </summary>
        public ObservableCollection<int> Nodes
        {
            get { return nodes; }
            set {}
        }

        /// <summary>
        /// Design regions of designed beam
        /// </summary>
        public ObservableCollection<Tuple<int, string>> Regions
        {
            get { return regions; }
            set
            {
                // SelectedDRegion is also notified because the region it points at may no longer
                // be in the new list.
                regions = value;
                RaisePropertyChanged(nameof(Regions));
                RaisePropertyChanged(nameof(SelectedDRegion));
            }
        }

        /// <summary>
        /// Option Scope of work - whole DM, interactive selection
        /// </summary>
        public bool ImportWholeDM
        {
            get { return importWholeDM; }
            set
            {
                importWholeDM = value;
                // Also copied into DmConversion, so DmConversion must be set before this setter
                // runs.
                DmConversion.WholeDM = importWholeDM;
                RaisePropertyChanged(nameof(ImportWholeDM));
                RaisePropertyChanged(nameof(ImportWholeDMInvert));
                RaisePropertyChanged(nameof(Scene2DDRegions));
            }
        }

        public bool ExportCombiForAll
        {
            get { return exportCombiForAll; }
            set
            {
                // All views that switch between per-region and all-region combinations are
                // notified so the bound lists are rebuilt.
                exportCombiForAll = value;
                RaisePropertyChanged(nameof(ExportCombiForAll));
                RaisePropertyChanged(nameof(ExportLC));
                RaisePropertyChanged(nameof(AvailableCombiRegion));
                RaisePropertyChanged(nameof(SelectedCombiRegion));
                RaisePropertyChanged(nameof(DRegionSelectCombo));
            }
        }

        public Visibility DRegionSelectCombo
        {
            get
            {
                // The region selector is needed only when combinations are filtered per region, so
                // it is collapsed when load cases are exported or one list covers all regions.
                return (exportLC || ExportCombiForAll) ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        public Visibility StageComboBox
        {
            get
            {
                return (existStage) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public Visibility RheologicalLC
        {
            get
            {
                // Uses Hidden rather than Collapsed, so the control keeps its layout space while
                // invisible.
                return (existStage && exportLC == false) ? Visibility.Visible : Visibility.Hidden;
            }
        }

        public bool ImportWholeDMInvert
        {
            get { return !importWholeDM; }
        }

        /// <summary>
        /// Option to export all selected LC.
        /// </summary>
        public bool ExportLC
        {
            get { return exportLC; }
            set
            {
                exportLC = value;
                RaisePropertyChanged(nameof(ExportLC));
                RaisePropertyChanged(nameof(AvailableCombiRegion));
                RaisePropertyChanged(nameof(SelectedCombiRegion));
                RaisePropertyChanged(nameof(IsLastStage));
                RaisePropertyChanged(nameof(DRegionSelectCombo));
                RaisePropertyChanged(nameof(RheologicalLC));
            }
        }

        public bool MessageColumnVisible
        {
            get
            {
                if (DmConversion != null)
                {
                    // True only when a DmConversion exists and at least one user-selected region
                    // is marked short; with no DmConversion the column stays hidden.
                    if (DmConversion.DRegionsUserSelect.Any(i => i.IsRegionShort))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Selected drawing region
        /// </summary>
        public Tuple<int, string> SelectedDRegion
        {
            get
            {
                return selectedDRegion;
            }
            set
            {
                // On a non-empty list the outcome is decided by the membership test alone: == on
                // Tuple compares references, so a Tuple equal in content but built separately,
                // e.g. new Tuple(1, "A") against the list's own (1, "A"), is not found and the
                // selection is cleared to null.
                if (regions != null && regions.Any())
                {
                    if (selectedDRegion == null)
                    {
                        selectedDRegion = regions.FirstOrDefault();
                    }
                    if (regions.Any(i => i == value)) 
                    {
                        selectedDRegion = value;
                    }
                    else
                    {
                        selectedDRegion = null;
                    }
                }
                else
                {
                    selectedDRegion = null;
                }

                // Both combination views filter on the selected region, so they are refreshed
                // after every assignment, even when the selection ends up null.
                RaisePropertyChanged(nameof(AvailableCombiRegion));
                RaisePropertyChanged(nameof(SelectedCombiRegion));
            }
        }
        /// <summary>
        /// Available combination of selected regions
        /// </summary>
        public ObservableCollection<SyneLin.DRDWizard.Combination> AvailableCombi
        {
            get
            {
                return availableCombi;
            }
            set
            {
                availableCombi = value;
                RaisePropertyChanged(nameof(AvailableCombiRegion));
                RaisePropertyChanged(nameof(SelectedCombiRegion));
            }
        }

        /// <summary>
        /// Selected combination of selected regions
        /// </summary>
        public ObservableCollection<SyneLin.DRDWizard.Combination> SelectedCombi
        {
            get
            {
                return selectedCombi;
            }
            set
            {
                selectedCombi = value;
                RaisePropertyChanged(nameof(AvailableCombiRegion));
                RaisePropertyChanged(nameof(SelectedCombiRegion));
            }
        }

        /// <summary>
        /// Available combination of selected region
        /// </summary>
        public ObservableCollection<SyneLin.DRDWizard.Combination> AvailableCombiRegion
        {
            get
            {
                // ExportCombiForAll takes priority over the region filter. Each read returns a new
                // collection, so items added to or removed from the returned list do not reach the
                // backing fields.
                List<SyneLin.DRDWizard.Combination> CombiRegion = null;
                if (ExportCombiForAll && availableCombiAll != null)
                {
                    CombiRegion = availableCombiAll.ToList();
                }
                else if (selectedDRegion != null && availableCombi != null)
                {
                    // With selected region (3, "R3"), only combinations whose DRegionId is 3 are
                    // kept.
                    CombiRegion = availableCombi.Where(c => c.DRegionId == selectedDRegion.Item1).ToList();
                }
                else
                {
                    // With no selected region or no data, the result is an empty list, not null.
                    CombiRegion = new List<SyneLin.DRDWizard.Combination>();
                }
                return new ObservableCollection<SyneLin.DRDWizard.Combination>(CombiRegion);
            }
        }

        /// <summary>
        /// Available Combination of all regions
        /// </summary>
        public List<SyneLin.DRDWizard.Combination> AvailableCombiAll
        {
            get
            {
                return availableCombiAll;
            }
            set
            {
                availableCombiAll = value;
                RaisePropertyChanged(nameof(AvailableCombiRegion));
                RaisePropertyChanged(nameof(SelectedCombiRegion));
            }
        }

        /// <summary>
        /// Selected Combination
        /// </summary>
        public List<SyneLin.DRDWizard.Combination> SelectedCombiAll
        {
            get
            {
                return selectedCombiAll;
            }
            set
            {
                selectedCombiAll = value;
                RaisePropertyChanged(nameof(AvailableCombiRegion));
                RaisePropertyChanged(nameof(SelectedCombiRegion));
            }
        }

        /// <summary>
        /// Selected combination of selected region
        /// </summary>
        public ObservableCollection<SyneLin.DRDWizard.Combination> SelectedCombiRegion
        {
            get
            {
                // Follows the same rules as AvailableCombiRegion but reads the selected lists, so
                // the two views always switch mode together.
                List<SyneLin.DRDWizard.Combination> CombiRegion = null;
                if (ExportCombiForAll && selectedCombiAll != null)
                {
                    CombiRegion = selectedCombiAll.ToList();
                }
                else if (selectedDRegion != null && selectedCombi != null)
                {
                    CombiRegion = selectedCombi.Where(c => c.DRegionId == selectedDRegion.Item1).ToList();
                }
                else
                {
                    CombiRegion = new List<SyneLin.DRDWizard.Combination>();
                }
                return new ObservableCollection<SyneLin.DRDWizard.Combination>(CombiRegion);
            }
        }

        public bool IsMoreDM
        {
            get { return isMoreDM; }
            set
            {
                isMoreDM = value;
                RaisePropertyChanged(nameof(IsMoreDM));
            }
        }

        public bool IsLastStage
        {
            // Exporting load cases overrides the stored flag, which is why the ExportLC setter
            // also notifies this property.
            get { return isLastStage && exportLC == false; }
            set 
            {
                isLastStage = value;
                RaisePropertyChanged(nameof(IsLastStage));
            }
        }

        public bool WrongCombiType
        {
            get { return wrongCombiType; }
            set 
            {
                wrongCombiType = value;
                RaisePropertyChanged(nameof(WrongCombiType));
            }
        }
        public ObservableCollection<IConstructionStage> Stages
        {
            get { return stages; }
            // Assigned without a change notification; FillWizardData fills it before the view
            // binds to it.
            set { stages = value; }
        }

        public IConstructionStage SelectedStage
        {
            get { return selectedStage; }
            set
            {
                // Clearing the scene makes the drawing properties rebuild it from the reloaded
                // frame data.
                myScene = null;
                selectedStage = value;

                // Stages must be set before this setter runs, because LastOrDefault is called on
                // it. An earlier stage, or any stored original cross-sections, needs the full
                // rebuild that adjusts frame data for that stage and builds regions again.
                if (selectedStage != Stages.LastOrDefault() || (element1DOrigCss != null && element1DOrigCss.Any()))
                {
                    if (element1DOrigCss == null)
                    {
                        element1DOrigCss = new Dictionary<int, Tuple<int, int>>();
                    }
                    FrameData = FrameModeler.DataProviderService.Convertor_IOM_FrameData.UpdateFrameFromSM(IdeaProject.ServiceInputParam, "exportDRDesign", null, ref importNonconformities);
                    DmConversion = new DesignMemberConversion(FrameData, IdeaProject.ServiceInputParam, this);
                    // Alignment is reset to zero before GetFrameDataStage and SetDefaultData, so
                    // their region positions are measured from that origin.
                    FrameData.ProjectData.AlignmentX = FrameModeler.DataProviderService.Data.TypeAlignment.ALIGN_ZERO;
                    GetFrameDataStage(selectedStage, element1DOrigCss);
                    // SetDefaultData makes yet another DmConversion, replacing the one created two
                    // lines above with one built on the stage-adjusted frame data.
                    SetDefaultData();
                    DmConversion.SupportPositions = DmConversion.CalculateSupportPositions(FrameData.Beam, false);
                }
                else
                {
                    // Last stage with no stored sections: the frame is only reloaded and support
                    // positions recomputed, without the stiffener, support-region and merge steps
                    // of SetDefaultData.
                    FrameData = FrameModeler.DataProviderService.Convertor_IOM_FrameData.UpdateFrameFromSM(IdeaProject.ServiceInputParam, "exportDRDesign", null, ref importNonconformities);
                    nodes = new ObservableCollection<int>(FrameData.Node.Keys);
                    DmConversion = new DesignMemberConversion(FrameData, IdeaProject.ServiceInputParam, this);
                    DmConversion.SupportPositions = DmConversion.CalculateSupportPositions(FrameData.Beam, false);
                }

                // Runs after the new DmConversion exists, so WholeDM is written to the new
                // instance and interactive region selection becomes the default again.
                ImportWholeDM = false;
                RaisePropertyChanged(nameof(Scene2DDRegions));
                RaisePropertyChanged(nameof(DRUserSelection));
            }
        }

        public override bool FillWizardData(FrameModeler.Wizard.Beam.DataWizardVM wizardData)
        {
            this.wizardData = wizardData;

            this.FrameData = wizardData.FrameDataFromIOP;
            // Load plane type can be changed only for a right-hand system, and never when a
            // project file already exists and is not to be overwritten.
            LoadPlaneType = wizardData.Settings.LoadPlaneType;
            LoadPlaneTypeEnable = (wizardData.Settings.LoadPlaneType == FrameModeler.DataProviderService.Data.LoadPlaneType.RightHandSystem);

            if (File.Exists(IIOMSettings.FileName) && !OverwriteExistProjectFile)
            {
                LoadPlaneTypeEnable = false;
            }

            // This local variable hides the Stages field; it holds the raw container from the
            // structural model.
            IContainer<IConstructionStage> stages;
            stages = IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IConstructionStage>();

            if (stages != null && stages.Any())
            {
                this.Stages = new ObservableCollection<IConstructionStage>(stages);
                // Only the first future stage is removed. The last remaining stage is chosen by
                // writing the field directly, which skips the setter's frame reload.
                this.Stages.Remove(stages.FirstOrDefault(s => s.Type == StageType.FutureStage));
                this.selectedStage = this.Stages.LastOrDefault();
                existStage = true;
            }
            
            if (this.wizardData.Settings.AvailableLcUserDefinedForces != null)
            {
                this.AvailableLcUserDefinedForces = new ObservableCollection<object>(this.wizardData.Settings.AvailableLcUserDefinedForces);
                this.SelectedLcUserDefinedForces = new ObservableCollection<object>(this.wizardData.Settings.SelectedLcUserDefinedForces);
                // Pushes the current selection back to the wizard data and rereads both lists
                // before lcDataFull copies the available set.
                this.RefreshLoadCase();
                lcDataFull = new List<object>(wizardData.Settings.AvailableLcUserDefinedForces);
            }

            // Default regions are built only on the first fill; a DmConversion already made by a
            // stage change is kept.
            if (DmConversion == null)
            {
                SetDefaultData();
            }
            
            if(resultHelper == null)
            {
                resultHelper = new ResultHelper1D(IdeaProject.ServiceInputParam, 
                    InternalForceDirection.Default, InternalForcesSolverDimensional.ThreeDimensional);
            }
            
            if(dangerousCombiSetup == null)
            {
                // Both setups share four compression and shear items; the SLS setup adds three
                // displacement items.
                dangerousCombiSetup = IdeaProject.ServiceInputParam.StructuralModel.GetDangerousCombiProvider().CreateDangerousCombiSetup();
                dangerousCombiSetup.Add(DangerousItem.CompressionPower);
                dangerousCombiSetup.Add(DangerousItem.CompressionPowerY);
                dangerousCombiSetup.Add(DangerousItem.CompressionPowerZ);
                dangerousCombiSetup.Add(DangerousItem.Shear);
            }
            if (dangerousCombiSetupSLS == null)
            {
                dangerousCombiSetupSLS = IdeaProject.ServiceInputParam.StructuralModel.GetDangerousCombiProvider().CreateDangerousCombiSetup();
                dangerousCombiSetupSLS.Add(DangerousItem.CompressionPower);
                dangerousCombiSetupSLS.Add(DangerousItem.CompressionPowerY);
                dangerousCombiSetupSLS.Add(DangerousItem.CompressionPowerZ);
                dangerousCombiSetupSLS.Add(DangerousItem.Shear);
                dangerousCombiSetupSLS.Add(DangerousItem.ServiceLimitStatesDisplacementX);
                dangerousCombiSetupSLS.Add(DangerousItem.ServiceLimitStatesDisplacementY);
                dangerousCombiSetupSLS.Add(DangerousItem.ServiceLimitStatesDisplacementZ);
            }

            // Only the first check member is read, as a compound 1D member; IsMoreDM becomes true
            // when it groups more than one member, e.g. 2 members give true.
            ICompoundCheckMember1D checkMember = IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<ICheckMember>().GetElements().FirstOrDefault().Value as ICompoundCheckMember1D;
            this.IsMoreDM = checkMember.GroupMembers.Count() > 1;
            IsDRegionChanged = true;
            // Combinations start in all-region mode, and through its setter every dependent view
            // is notified.
            this.ExportCombiForAll = true;
            this.WrongCombiType = false;
            RaisePropertyChanged(nameof(this.Scene2D));
            RaisePropertyChanged(nameof(this.AnyLoadCaseInTable));

            return true;
        }

        public override void CloseSM()
        {
            // The result helper is closed before the base class closes the structural model it
            // reads from.
            if(resultHelper != null)
            {
                resultHelper.Close();
            }
            base.CloseSM();
        }

        private void SetDefaultData()
        {
            // select nodes
            nodes = new ObservableCollection<int>(FrameData.Node.Keys);
			
            // create DRegions
            DmConversion = new DesignMemberConversion(FrameData, IdeaProject.ServiceInputParam, this);
            // Support positions must exist before the added stiffeners and support regions can be
            // placed against them.
            DmConversion.SupportPositions = DmConversion.CalculateSupportPositions(FrameData.Beam, false);
            // A new empty cross-section map is created, so no mapping from an earlier DmConversion
            // is carried over.
            DmConversion.CSSMap = new Dictionary<int, System.Tuple<GALVENO.StructModel.Libraries.CrossSection.ICrossSection, GALVENO.StructModel.Libraries.CrossSection.ICrossSection>>();

            //Add stiffeners
            AddBeams(2.0, true);
            // AddBeams is called twice with the same value, once with the flag set and once
            // without, before the region steps that follow.
            AddBeams(2.0, false);

            //Add Regions over support
            AddRegionsOverSupport();

            //Merge to big DRegions
            MergeRegions();

            // set lenthg (indicators for shown point in Drawing tab)
            // 17. 12. 2019 - It is moved here after merging
            DmConversion.CalculateLength();
        }

        private void RefreshLoadCase()
        {
            // The selection is written to the wizard data first; the lists below are then rebuilt
            // from the settings that call may have changed.
            this.wizardData.SetWizardDataUserDefForcesLC(wizardData.FrameDataFromIOP, false, this.SelectedLcUserDefinedForces);
            
            if (this.wizardData.Settings.AvailableLcUserDefinedForces != null)
            {
                // Both lists are replaced by new collections, not edited in place, so bindings
                // pick up the new instances.
                this.AvailableLcUserDefinedForces = new ObservableCollection<object>(this.wizardData.Settings.AvailableLcUserDefinedForces);
                this.SelectedLcUserDefinedForces = new ObservableCollection<object>(this.wizardData.Settings.SelectedLcUserDefinedForces);
            }

            RaisePropertyChanged(nameof(this.AnyLoadCaseInTable));
        }
    }
}
