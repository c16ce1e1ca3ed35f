/*
 * Shows the project's members in a grid so the user can pair a selected member with a partner, or
 * split an existing pair. Partners come from myData.GetSameVector, and pairing is allowed only
 * where the design members allow it. On selection change the page computes a message and shows or
 * hides the OK button, and Button_Click applies the change that message describes. Both paths read
 * the same structural model held in myData.IdeaProject. The add and edit cross-section buttons
 * open library dialogs and write the result back into that model and the row's view model.
 */
using GALVENO.Common;
using GALVENO.StructModel.Structure;
using CI.StructModelPresentation;
using SyneLin;
using SyneLin.Common;
using SyneLin.Controls;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.WsExpert;
using SyneLin.WsLib;
using SyneLin.WsLibCssClient;
using SyneLin.WsLibCssService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Unity;

namespace SyneLin.Wizard
{
    public partial class ConnectionPageBIMWizard : UserControl, IWizardPage
    {
        /// <summary>
        /// Shared wizard view model passed to the constructor; every handler reaches the structural
        /// model's container storage through it.
        /// </summary>
        BIMWizardVM myData = null;
        System.Action myOnWizardButtonRefresh = null;

        private IWizardPageLayout myPageLayout = new WizardPageLayout();

        public ConnectionPageBIMWizard(BIMWizardVM data)
        {
            myData = data;
            // The extension is set on the default layout before the XAML is built, so it is in
            // place whatever the page later shows.
            myPageLayout.Extension = "ideaCon";
            

            InitializeComponent();

            this.DataContext = data;

            // Must follow InitializeComponent, because named elements such as listMembers are only
            // assigned there.
            SyneLin.Controls.TelerikHelpers.DefaultGridViewSkin(this.listMembers);
        }

        public string Id => "ConnectionPageControl";

        UserControl IWizardPage.Control => this;

        public IWizardPageLayout PageLayout { get { return myPageLayout; } set { myPageLayout = value; } }

        public bool CanGoToPreviousPage => false;

        public WizardPageStatus PageStatus => WizardPageStatus.Active;

        public bool IsDataComplet => myData != null || true;

        public System.Action OnWizardButtonRefresh { set { myOnWizardButtonRefresh = value; } }

        public void ChangePage(string from, string to)
        {
            
        }

       

        /// <summary>
        /// No validation runs here, so leaving the page is never blocked.
        /// </summary>
        public bool CanLeavePage()
        {
            return true;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (listMembers.SelectedItem != null)
            {
                // The selected row is taken as a BeamVM; ConnectedBeam decides whether this click
                // splits or joins.
                BeamVM bm = listMembers.SelectedItem as BeamVM;
                if(bm.ConnectedBeam!=null)
                {
                    // Split branch: the design member found by the selected beam's id loses the
                    // partner's Member1D, so the model and the view models change together.
                    GALVENO.Common.CheckMember.IDesignMember designMember =
                    StructuralModelTools.MemberDesignGroupTools.GetDesignMemberSafeByMemeberId(myData.IdeaProject.ServiceInputParam.StructuralModel, bm.Id);

                    IMember1D member1D = this.GetMember1DbyId(bm.ConnectedBeam.Id);
                    designMember?.RemoveMember(member1D, myData.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage);

                    string name = bm.ConnectedBeam.Name;
                    // Both sides of the pair are reset: the partner loses its role and link and
                    // becomes Ended, and the selected beam drops its link and becomes Ended too.
                    bm.ConnectedBeam.MyMemberRole = BeamVM.MemberRoleE.Nothing;
                    bm.ConnectedBeam.MyMemberType = BeamVM.MemberTypeE.Ended;
                    bm.ConnectedBeam.ConnectedBeam = null;
                    bm.ConnectedBeam = null;

                    bm.MyMemberType = BeamVM.MemberTypeE.Ended;

                    // After a split the same pair can be joined again, so the label switches to
                    // the merge text and OK stays visible.
                    MergeTxt.Text = string.Format(Properties.Resources.Canmerge, ((BeamVM)listMembers.SelectedItem).Name, name);
                    buttonOK.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    BeamVM bmEq;
                    // Join branch: only the view models change here. The selected beam becomes
                    // Continuous and the partner Merged, each pointing at the other.
                    if (TestConnectionMember(bm, out bmEq))
                    {
                        bm.MyMemberType = BeamVM.MemberTypeE.Continuous;

                        bm.ConnectedBeam = bmEq;
                        bmEq.MyMemberType = BeamVM.MemberTypeE.Merged;
                        bmEq.ConnectedBeam = bm;


                        // The label now offers the reverse action, a split, on the next click.
                        MergeTxt.Text = string.Format(Properties.Resources.Disconnect, ((BeamVM)listMembers.SelectedItem).Name, bm.ConnectedBeam.Name);
                    }
                }
                
            }
        }

        private bool TestConnectionMember(BeamVM bm, out BeamVM bmEq)
        {
            // Case trace: no partner gives false. A missing design member on either side gives
            // true. A finished design member on either side gives false. If both share the same
            // design member, for example both in design member 5, the result is false. Design
            // members 5 and 7, neither finished, give true.
            bmEq = myData.GetSameVector(bm);
            if (bmEq == null)
                return false;

            GALVENO.StructModel.Structure.IMember1D member1DBm = GetMember1DbyId(bm.Id);
            GALVENO.StructModel.Structure.IMember1D member1DBmEq = GetMember1DbyId(bmEq.Id);

            GALVENO.Common.CheckMember.IDesignMember designMember =
                StructuralModelTools.MemberDesignGroupTools.GetDesignMemberSafeByMemeberId(myData.IdeaProject.ServiceInputParam.StructuralModel, bm.Id);
            if (designMember == null) return true;
            if (designMember.IsFinished)
                return false;

            GALVENO.Common.CheckMember.IDesignMember designMemberEq =
                StructuralModelTools.MemberDesignGroupTools.GetDesignMemberSafeByMemeberId(myData.IdeaProject.ServiceInputParam.StructuralModel, bmEq.Id);
            if (designMemberEq == null) return true;
            if (designMemberEq.IsFinished)
                return false;

            if (designMember.Id == designMemberEq.Id)
                return false;

            return true;
        }

        private IMember1D GetMember1DbyId(int bm)
        {
            GALVENO.StructModel.Structure.IMember1D member1D;
            // TryGetValue leaves the out value null when the id is absent, so callers get null
            // rather than an exception.
            myData.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IMember1D>().GetElements().TryGetValue(bm, out member1D);
            return member1D;
        }

        private void listMembers_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Mirrors Button_Click without changing anything: an existing pair offers a split, a
            // valid partner offers a merge, and otherwise the text is cleared and OK is hidden.
            if (listMembers.SelectedItems.Any())
            {
                BeamVM bm = listMembers.SelectedItem as BeamVM;
                if (bm.ConnectedBeam != null)
                {
                    MergeTxt.Text = string.Format(Properties.Resources.Disconnect, ((BeamVM)listMembers.SelectedItem).Name, bm.ConnectedBeam.Name);
                    buttonOK.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    BeamVM bmEq;
                    if (TestConnectionMember(bm, out bmEq))
                    {
                        MergeTxt.Text = string.Format(Properties.Resources.Canmerge, ((BeamVM)listMembers.SelectedItem).Name, bmEq.Name);
                        buttonOK.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        MergeTxt.Text = string.Empty;
                        buttonOK.Visibility = System.Windows.Visibility.Collapsed;
                    }

                }

            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loading is forwarded to the view model only when one was supplied.
            if (myData != null)
                myData.Control_Loaded();
        }

        private void AddCssButton_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button's DataContext is the grid row, so vm is the member whose section
            // is being replaced.
            var vm =  (((FrameworkElement)e.OriginalSource).DataContext) as BeamVM;
            // The dialog is limited to non-composite timber sections. The material list is passed
            // as null when the project has no materials.
            CrossSectionHelper.NewCrossSectionDialogNavigator(new CssTypeFilter() { MaterialFilter = MaterialType.Timber, CompositeCss = false },
                (materialType, cssType) =>
                {
                    // The first project material whose type matches the requested one is used.
                    // When none matches, null is returned and no material id is offered.
                    MaterialDiWrapper mat = myData.MaterialCSSWrapper.Materials.List.FirstOrDefault(o => o.MatType == materialType);
                    if (mat == null)
                        return null;

                    return (MaterialMprlData?)mat.IdMprl;
                },
                myData.MaterialCSSWrapper.Materials.Count == 0 ? null : myData.MaterialCSSWrapper.Materials,
                myData.MaterialCSSWrapper.Context.Resolve<IDictionary<int, IUnitData>>(),
                GALVENO.ApplicationSettings.PreDesign.PreferredRounding.ForceFourValuableNumbers,
                myData.ProjectData.Code.GetCodeType(),
                css =>
                {
                    // A null section means the dialog produced nothing, so the model is left
                    // untouched.
                    if (css != null)
                    {
                        // The new section is added first so its id can be used to fetch the
                        // matching ICrossSection from the model's container.
                        int id = myData.MaterialCSSWrapper.AddCrossSection(css);
                        var containerStructures = myData.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IMember1D>();
                        GALVENO.StructModel.Libraries.CrossSection.ICrossSection cs;
                        myData.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Libraries.CrossSection.ICrossSection>().GetElements().TryGetValue(id, out cs);

                        GALVENO.StructModel.Structure.IMember1D member1D;
                        containerStructures.GetElements().TryGetValue(vm.Id, out member1D);

                        foreach(var el1d in member1D.Elements1D)
                        {
                            // Only the ends that used the row's old section are replaced. With
                            // begin id 3, end id 4 and CrossSectionId 3, only the begin section
                            // changes.
                            if(el1d.CrossSectionBegin.Id == vm.CrossSectionId)
                            {
                                el1d.CrossSectionBegin = cs;
                            }
                            if (el1d.CrossSectionEnd.Id == vm.CrossSectionId)
                            {
                                el1d.CrossSectionEnd = cs;
                            }

                            // Modify is called on each element after its ends are reassigned.
                            el1d.Modify();
                        }



                        // The row is pointed at the new section id, and Name and EditOfCSS are
                        // raised so the grid cell updates.
                        vm.CrossSectionId = cs.Id;
                        vm.RaisePropertyChanged("Name");
                        vm.RaisePropertyChanged("EditOfCSS");
                    }
                },
                true,
                null,
                null);
        }

        private void EditCssButton_Click(object sender, RoutedEventArgs e)
        {
            var vm = (((FrameworkElement)e.OriginalSource).DataContext) as BeamVM;

            // If the row's section id is not found, the first section in the list is edited
            // instead.
            CssDiWrapper cs = myData.MaterialCSSWrapper.CrossSections.GetAt(vm.CrossSectionId);
                
            if (cs == null)
                cs = myData.MaterialCSSWrapper.CrossSections.List.First();

            // The dialog edits a clone, so the stored section changes only through
            // UpdateCrossSectionProperty when the user confirms.
            CrossSectionHelper.CreateLibItemVM(
                                (materialType, cssType) =>
                                {
                                    MaterialDiWrapper mat = myData.MaterialCSSWrapper.Materials.List.FirstOrDefault(o => o.MatType == materialType);
                                    if (mat == null)
                                        return null;

                                    return (MaterialMprlData?)mat.IdMprl;

                                },
                                myData.MaterialCSSWrapper.Materials,
                                true,
                                cs.CloneValue(),
                                myData.MaterialCSSWrapper.Context.Resolve<IDictionary<int, IUnitData>>(),
                                GALVENO.ApplicationSettings.PreDesign.PreferredRounding.ForceFourValuableNumbers,
                                lib => 
                                {
                                    // The dialog is modal; its callback receives true only on
                                    // confirmation, and any other result leaves the model
                                    // unchanged.
                                    new WsLibItemDialog(lib, 
                                    b => {
                                        if (b)
                                        {
                                            // The change is written under the edited section's id,
                                            // so every member sharing that section changes with
                                            // it; all rows are therefore refreshed, not only the
                                            // clicked one.
                                            myData.MaterialCSSWrapper.UpdateCrossSectionProperty(cs.Id, lib.ActualData);
                                            foreach (BeamVM bm in listMembers.Items)
                                            {
                                                bm.RaisePropertyChanged("Name");
                                                bm.RaisePropertyChanged("EditOfCSS");
                                            }
                                        }

                                    }).ShowDialog();
                                });
        }
    }
}
