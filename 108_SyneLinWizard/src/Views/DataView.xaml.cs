/*
 * Provides the wizard panel that lists beam view models and lets the user work on them through the
 * shared BIMWizardVM. Selecting a row asks the view model whether the beam is already joined to
 * another beam or has a partner on the same vector, and sets the prompt text and action button to
 * match. The add and edit buttons open cross-section dialogs whose callbacks write the chosen
 * section back into the material/cross-section wrapper and the structural model, then raise
 * property changes so the grid rows redraw. TestConnectionMember combines the partner lookup with
 * the design-member state of both beams to decide whether they may be joined.
 */
using GALVENO.Geometry3D;
using SyneLin.Controls;
using SyneLin.PlugIn.Framework;
using SyneLin.OpenModel.Connection;
using SyneLin.WsLib;
using SyneLin.WsLibCssClient;
using SyneLin.WsLibCssService;
using SyneLin.Wizard.Properties;
using SyneLin.MprlModel;
using SyneLin.Common;
using StructuralModelTools;
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.WsBase.WsLib.Client;
using PrideZa.PropertyGrid.Creator;
using System.Windows;
using System.Windows.Controls;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.Geometry2D;
using GALVENO.SceneDrw2D;
using GALVENO.StructModel.Structure;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using Unity;
using GALVENO.Common.CheckMember;
using SyneLin.IdeaProject;
using GALVENO.Common;
using SyneLin.OpenModel.Message;
using GALVENO.StructModel.Loads;
using GALVENO.StructModel.Calcul;

namespace SyneLin.Wizard.Views
{
	/// <summary>
	/// Interaction logic for DataView.xaml
	/// </summary>
	public partial class DataView : UserControl
    {
        /// <summary>
        /// Shared wizard state: the partner lookup, the material/cross-section wrapper, the
        /// structural model and the message list used by every handler come from here.
        /// </summary>
        private BIMWizardVM myData;

        public DataView(BIMWizardVM data)
        {
            this.myData = data;
            InitializeComponent();
            // The grid is styled after InitializeComponent because the named control only exists
            // once the XAML has been loaded.
            TelerikHelpers.DefaultGridViewSkin(this.listMembersInSMember);            
        }

        
        private void listMembers_SelectionChanged(
            object sender,
            SelectionChangeEventArgs e
        )
        {
            // When the selection becomes empty, the prompt and button keep whatever state they had
            // before.
            if (this.listMembersInSMember.SelectedItems.Any())
            {
                BeamVM bm = this.listMembersInSMember.SelectedItem as BeamVM;
                // A beam that is already joined gets a Disconnect prompt naming both beams;
                // otherwise the view model is asked for a beam on the same vector so a Merge can
                // be offered.
                if (bm.ConnectedBeam != null)
                {
                    this.MergeTxt.Text = string.Format(SyneLin.Wizard.Properties.Resources.Disconnect, (this.listMembersInSMember.SelectedItem as BeamVM).Name, bm.ConnectedBeam.Name);
                    this.buttonOK.Content = "Disconnect";
                    this.buttonOK.Visibility = Visibility.Visible;
                }
                else
                {
                    BeamVM opposite = myData.GetSameVector(bm);
                    if (opposite != null)
                    {
                        this.MergeTxt.Text = string.Format(SyneLin.Wizard.Properties.Resources.Canmerge, (this.listMembersInSMember.SelectedItem as BeamVM).Name, opposite.Name);
                        this.buttonOK.Content = "Merge";
                        this.buttonOK.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        // With no partner, the text is cleared and the button is collapsed, so no
                        // action is offered.
                        this.MergeTxt.Text = string.Empty;
                        this.buttonOK.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }

        private void AddCssButton_Click(
            object sender,
            RoutedEventArgs e)
        {
            // The clicked button sits inside a grid row, so its DataContext is that row's BeamVM.
            BeamVM vm = (e.OriginalSource as FrameworkElement).DataContext as BeamVM;
            // The dialog only offers steel sections that are not composite.
            var composite = new CssTypeFilter { MaterialFilter = MaterialType.Steel , CompositeCss = false};
            // Runs when the dialog closes; a null section leaves the model and the row untouched.
            Action<CrossSectionData> saveCss = (css) =>
            {
                if (css != null)
                {
                    // The section is registered first, and the returned id is used to fetch the
                    // model's own instance so that elements point at the stored object.
                    var IdCross = myData.MaterialCSSWrapper.AddCrossSection(css);
                    var containerBM = myData.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IMember1D>();
                    GALVENO.StructModel.Libraries.CrossSection.ICrossSection cross;
                    myData.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Libraries.CrossSection.ICrossSection>().GetElements().TryGetValue(IdCross, out cross);
                    IMember1D bmMerge;
                    containerBM.GetElements().TryGetValue(vm.Id, out bmMerge);
                    // Only the element ends whose section id equals the beam's current id are
                    // replaced. For example, an element with a begin id of 5 and an end id of 7,
                    // on a beam that holds 5, changes at its begin end only; Modify is still
                    // called for every element.
                    foreach (var e1d in bmMerge.Elements1D)
                    {
                        if (e1d.CrossSectionBegin.Id == vm.CrossSectionId)
                        {
                            e1d.CrossSectionBegin = cross;
                        }
                        if (e1d.CrossSectionEnd.Id == vm.CrossSectionId)
                        {
                            e1d.CrossSectionEnd = cross;
                        }
                        e1d.Modify();
                    }
                    // The beam's id is updated only after the loop, because the loop compares each
                    // end against the old id.
                    vm.CrossSectionId = cross.Id;
                    vm.RaisePropertyChanged("Name");
                    vm.RaisePropertyChanged("EditOfCSS");
                }
            };

            // Maps a material type to the IdMprl of the first project material of that type, or to
            // null when the project has none.
            Func<MaterialType, CssType, MaterialMprlData> getAllowedCss =
                (materialType, cssType) =>
                {
                    MaterialDiWrapper material = this.myData.MaterialCSSWrapper.Materials.List.FirstOrDefault(o => o.MatType == materialType);
                    if (material == null)
                    {
                        return null;
                    }
                    return material.IdMprl;
                };
            // An empty material list is passed as null, and the code type comes from the project's
            // code setting.
            CrossSectionHelper.NewCrossSectionDialogNavigator(composite, getAllowedCss, myData.MaterialCSSWrapper.Materials.Count == 0 ? null : myData.MaterialCSSWrapper.Materials, myData.MaterialCSSWrapper.Context.Resolve<IDictionary<int, IUnitData>>(), default(PreferredRounding), CountryCodeExtensions.GetCodeType(myData.ProjectData.Code), saveCss, true, null, null);
        }

        private void EditCssButton_Click(
            object sender,
            RoutedEventArgs e)
        {
            BeamVM vm = (e.OriginalSource as FrameworkElement).DataContext as BeamVM;
            Func<MaterialType, CssType, MaterialMprlData> getAllowedCss =
                (materialType, cssType) =>
                {
                    MaterialDiWrapper material = this.myData.MaterialCSSWrapper.Materials.List.FirstOrDefault(o => o.MatType == materialType);
                    if (material == null)
                    {
                        return null;
                    }
                    return material.IdMprl;
                };

            // If the beam's section id is not found, the first section in the list is edited
            // instead; if there are no sections at all, no dialog opens.
            CssDiWrapper csstmp = myData.MaterialCSSWrapper.CrossSections.GetAt(vm.CrossSectionId);
            if (csstmp == null && myData.MaterialCSSWrapper.CrossSections.List.Any())
            {
                csstmp = myData.MaterialCSSWrapper.CrossSections.List.First();
            }
            if (csstmp == null)
            {
                return;
            }
            // The dialog edits a clone, so the stored section changes only when the user confirms.
            CrossSectionHelper.CreateLibItemVM(getAllowedCss, 
                myData.MaterialCSSWrapper.Materials, true, csstmp.CloneValue(), myData.MaterialCSSWrapper.Context.Resolve<IDictionary<int, IUnitData>>(), default(PreferredRounding), 
                (lib) => 
                {
                    WsLibItemDialog dlg = new WsLibItemDialog(lib, (b) =>
                        {
                            if (b)
                            {
                                // On confirm, the edited data is written under the section's id
                                // and the first "not assigned" validation message is removed.
                                // Every row is then refreshed, because any beam may use this
                                // section.
                                myData.MaterialCSSWrapper.UpdateCrossSectionProperty(csstmp.Id, lib.ActualData);
                                ErrorMessage error = this.myData.OpenMessages.ErrorMessages.FirstOrDefault(o => o.Id.StartsWith("Controls.CrossSections.CssValidation.TNotAssign"));
                                if (error != null)
                                {
                                    this.myData.OpenMessages.Remove(error);
                                }
                                foreach (BeamVM bv in listMembersInSMember.Items)
                                {
                                    bv.RaisePropertyChanged("Name");
                                    bv.RaisePropertyChanged("EditOfCSS");
                                    bv.RaisePropertyChanged("UnRecognizedCSS");
                                }
                            }
                        });
                   dlg.ShowDialog();
                }
                );
        }

        /// <summary>
        /// Returns null when the id is not in the member container, since TryGetValue leaves the
        /// out value at its default.
        /// </summary>
        private IMember1D GetMember1DbyId(int id)
        {
            IMember1D bmMerge;
            myData.StructService.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IMember1D>().GetElements().TryGetValue(id, out bmMerge);
            return bmMerge;
        }

        /// <summary>
        /// Returns false when there is no partner, when either beam's design member is finished, or
        /// when both beams belong to the same design member; otherwise it returns true. Because the
        /// checks run in this order, a beam with no design member returns true before its partner
        /// is examined, even if the partner's design member is finished.
        /// </summary>
        private bool TestConnectionMember(BeamVM bm, out BeamVM bmEq, out IDesignMember dm)
        {
            bmEq = null;
            dm = null;
            bmEq = myData.GetSameVector(bm);
            if (bmEq == null)
            {
                return false;
            }
            IMember1D bmMerge1 = GetMember1DbyId(bm.Id);
            IMember1D bmMerge2 = GetMember1DbyId(bmEq.Id);
            dm = StructuralModelTools.MemberDesignGroupTools.GetDesignMemberSafeByMemeberId(myData.StructService.ServiceInputParam.StructuralModel, bm.Id);
            if (dm == null)
            {
                return true;
            }
            if (dm.IsFinished)
            {
                return false;
            }
            IDesignMember dmEq = StructuralModelTools.MemberDesignGroupTools.GetDesignMemberSafeByMemeberId(myData.StructService.ServiceInputParam.StructuralModel, bmEq.Id);
            if (dmEq == null)
            {
                return true;
            }
            if (dmEq.IsFinished)
            {
                return false;
            }
            if (dm.Id == dmEq.Id)
            {
                return false;
            }
            return true;
        }

    }

}
