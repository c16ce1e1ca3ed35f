/*
 * Wizard page that lets the user link or unlink beams that lie on the same vector and replace or
 * edit their cross sections. It binds to a BIMWizardVM, which supplies the structural model, the
 * MaterialCSSWrapper and GetSameVector. The page always reports itself complete, allows no return
 * to the previous page and can always be left. Selecting a beam in listMembers sets MergeTxt and
 * the OK button. Button_Click then links or unlinks the beam and its partner and moves Member1D
 * objects between design members in the structural model. The cross-section buttons add or edit a
 * cross section through the wrapper, apply a new one to the beam's elements and refresh the bound
 * rows.
 */
using PrideZa;
using SyneLin.Connections;
using PrideZa.PropertyGrid;
using SyneLin.OpenModel;

using SyneLin.Common;
using PrideZa.PropertyGrid.Common;
using SyneLin.ConnectivityDB.Data;
using SyneLin.Controls;
using SyneLin.Controls.PropertyGrid;
using SyneLin.MprlModel;
using SyneLin.PropertyGrid;
using SyneLin.WsLib;
using SyneLin.WsLibCssClient;
using SyneLin.WsLibCssService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using InterfaceController;
using System.Windows.Controls;
using GALVENO.Geometry3D;
using GALVENO.ControlLibraryWpf.Controls;
using GALVENO.ControlLibraryWpf;
using GALVENO.SceneDrw2D;
using GALVENO.SceneDrw3D;
using System.Media;
using GALVENO.Services;
using GALVENO.Services.Common;
using GALVENO.Services.Preview.Views;
using static SyneLin.Wizard.ModelBIM;
using static SyneLin.Wizard.BIMWizardVM;
using static GALVENO.StructModel.Structure.IMember1D;
using StructuralModelTools;
using GALVENO.StructModel.Library;
using GALVENO.DataModel.CConstraints.Implicit;
using GALVENO.DataModel.CConstraints;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using CI.CrossSection.Parametric.Rolled;
using GALVENO.StructModel.Libraries.CrossSection.Parametric;
using CI.CrossSection.Parametric.Rolled.Standard;
using GALVENO.Services.Common.Core;
using SyneLin.MprlService;
using System.Collections.Concurrent;
using SyneLin.IdeaProject;
using GALVENO.Common;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using Unity;

namespace SyneLin.Wizard
{
    /// <summary>
    /// Interaction logic for SMemberPageBIMWizard.xaml
    /// </summary>
    public partial class SMemberPageBIMWizard : UserControl, IWizardPage
    {

        #region Private variables

        /// <summary>
        /// Also set as DataContext in the constructor, so code here and XAML bindings work on the
        /// same view model.
        /// </summary>
        private BIMWizardVM myData;
       
        private IWizardPageLayout myPageLayout = new WizardPageLayout();
        private Action myOnWizardButtonRefresh;

        #endregion



        #region Construktor

        public SMemberPageBIMWizard(BIMWizardVM data)
        {
            myData = data;
            myPageLayout.Extension = "ideaCon";
            InitializeComponent();
           
            // XAML bindings resolve against the same object held in myData.
            this.DataContext = data;
            
            TelerikHelpers.DefaultGridViewSkin(listMembers);

            TelerikHelpers.DefaultGridViewSkin(listMembersInSMember);

          
        }

        #endregion


        #region Public Property

        public string Id { get { return "ConnectionPageControl"; } }

        UserControl IWizardPage.Control { get { return this; } }

        /// <summary>
        /// Wizard page layout
        /// </summary>
        public IWizardPageLayout PageLayout
        {
            get { return myPageLayout; }
            set { this.myPageLayout = value; }
        }


        /// <summary>
        /// Backward navigation is never offered from this page, while PageStatus, IsDataComplet and
        /// CanLeavePage always allow moving on.
        /// </summary>
        public bool CanGoToPreviousPage { get { return false; } }

        public WizardPageStatus PageStatus { get { return WizardPageStatus.Complete; } }

        /// <summary>
        /// Can Wizard go to the next page?
        /// </summary>
        public bool IsDataComplet
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Delegate to refresh the state of the wizard Next/Previous button
        /// </summary>
        public Action OnWizardButtonRefresh { set { myOnWizardButtonRefresh = value; } }

        #endregion

        #region Public Method

        public void ChangePage(string from, string to) { }

        /// <summary>
        /// Should data validation occur after leaving the page.
        /// </summary>
        /// <returns>Is the transition from the current page permitted</returns>
        public bool CanLeavePage()
        {
            return true;
        }

        #endregion

        #region Private Method

      

        /// <summary>
        /// Unlinks the selected beam from its partner if it has one; otherwise links it to the beam
        /// GetSameVector returns. Nothing happens when nothing is selected or no partner is found.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
           
            if (listMembers.SelectedItem != null)
            {

                BeamVM cm = listMembers.SelectedItem as BeamVM;
                if (cm.ConnectedBeam != null)
                {
                    // The partner's name is read now because the link is cleared before the
                    // message is formatted.
                    string namee = cm.ConnectedBeam.Name;
                    // The design member is looked up by the partner's id, so the partner's
                    // Member1D is taken out of the group it was merged into.
                    IDesignMember dm = MemberDesignGroupTools.GetDesignMemberSafeByMemeberId(myData.IdeaProject.ServiceInputParam.StructuralModel, cm.ConnectedBeam.Id);
                    dm.Members.Remove(cm.ConnectedBeam.Member1D);
                    GALVENO.Services.Common.CheckMemberFactory cmFactory = new GALVENO.Services.Common.CheckMemberFactory(myData.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage);
                    // The partner's Member1D now gets a design member of its own, created by
                    // CheckMemberFactory.
                    cmFactory.CreateDesignMember(cm.ConnectedBeam.Member1D.Id);

                    // After a split both sides are marked Ended and the partner loses its role.
                    // The ConnectedBeam links on both sides are cleared by this branch.
                    cm.ConnectedBeam.MyMemberRole = BeamVM.MemberRoleE.Nothing;
                    cm.ConnectedBeam.MyMemberType = BeamVM.MemberTypeE.Ended;
                   
                    cm.MyMemberType = BeamVM.MemberTypeE.Ended;
                    cm.ConnectedBeam.ConnectedBeam = null;
                    cm.ConnectedBeam = null;
                    // After unlinking, the pair can be linked again, so the Canmerge text is shown
                    // with both names.
                    MergeTxt.Text = string.Format(Wizard.Properties.Resources.Canmerge, (listMembers.SelectedItem as BeamVM).Name, namee);
                    buttonOK.Visibility = Visibility.Visible;



                }
                else
                {
                    // Looks for a beam on the same vector; when it returns null the click changes
                    // nothing.
                    BeamVM cm2 = myData.GetSameVector(cm);
                    if (cm2 != null)
                    {
                        
                        // The selected beam becomes Continuous and its partner Merged, and each
                        // points to the other through ConnectedBeam.
                        cm.MyMemberType = BeamVM.MemberTypeE.Continuous;
                        cm.ConnectedBeam = cm2;
                        cm2.MyMemberType = BeamVM.MemberTypeE.Merged;
                        cm2.ConnectedBeam = cm;
                        var x = MemberDesignGroupTools.GetDesignMemberSafeByMemeberId(myData.IdeaProject.ServiceInputParam.StructuralModel, cm2.Id);
                        x.Members.Remove(cm2.Member1D);
                        // A design member left with no members is removed from the container
                        // instead of being kept empty.
                        if (!x.Members.Any())
                        {
                            myData.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IDesignMember>().Remove(x);
                        }




                        // The partner's Member1D joins the selected beam's design member, so both
                        // members are now designed together.
                        MemberDesignGroupTools.GetDesignMemberSafeByMemeberId(myData.IdeaProject.ServiceInputParam.StructuralModel, cm.Id).AddMember(
                            cm2.Member1D, myData.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage);
                        MergeTxt.Text = string.Format(Wizard.Properties.Resources.Disconnect, (listMembers.SelectedItem as BeamVM).Name, cm.ConnectedBeam.Name);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same rules as Button_Click to set the text. A linked beam offers Disconnect
        /// and a beam with a partner offers Canmerge; in both cases OK is shown. Otherwise the text
        /// is cleared and OK is collapsed. With nothing selected, the text and button keep their
        /// state.
        /// </summary>
        private void listMembers_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            if (listMembers.SelectedItems.Any())
            {
                BeamVM beamVM = listMembers.SelectedItem as BeamVM;
                if (beamVM.ConnectedBeam != null)
                {
                    MergeTxt.Text = string.Format(Wizard.Properties.Resources.Disconnect, (listMembers.SelectedItem as BeamVM).Name, beamVM.ConnectedBeam.Name);
                    buttonOK.Visibility = Visibility.Visible;
                }
                else
                {
                    BeamVM cm2 = myData.GetSameVector(beamVM);
                    if (cm2 != null)
                    {
                        MergeTxt.Text = string.Format(Wizard.Properties.Resources.Canmerge, (listMembers.SelectedItem as BeamVM).Name, (cm2.Name));
                        buttonOK.Visibility = Visibility.Visible;

                    }
                    else
                    {
                        MergeTxt.Text = string.Empty;
                        buttonOK.Visibility = Visibility.Collapsed;
                    }

                }
            }
        }
       
       
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (myData != null)
            {
                // Loading work is left to the view model; no work is done if the page was created
                // without data.
                myData.Control_Loaded();
            }
        }

        private void AddCssButton_Click(object sender, RoutedEventArgs e)
        {
            // The beam is taken from the DataContext that the clicked element inherits from its
            // grid row.
            FrameworkElement fe = e.OriginalSource as FrameworkElement;
            BeamVM beamVM = fe.DataContext as BeamVM;

            // An empty material collection is passed as null rather than as an empty collection.
            IDiWrapperCollection materials_list = myData.MaterialCSSWrapper.Materials.Count == 0 ? null : myData.MaterialCSSWrapper.Materials;

            CrossSectionHelper.NewCrossSectionDialogNavigator(
                    new CssTypeFilter()
                    {
                        MaterialFilter = MaterialType.Undefined,
                        CompositeCss = false
                    },
                    (materialType, cssType) =>
                    {
                        // Gives the dialog the IdMprl of the first material of the requested type,
                        // or null when Materials holds none of that type.
                        MaterialDiWrapper data = myData.MaterialCSSWrapper.Materials.List.FirstOrDefault(o => o.MatType == materialType);
                        if (data == null) return null;
                        return data.IdMprl;
                    },
                    materials_list,
                    myData.MaterialCSSWrapper.Context.Resolve<IDictionary<int, IUnitData>>(),
                    GALVENO.ApplicationSettings.PreDesign.PreferredRounding.None,
                    myData.ProjectData.Code.GetCodeType(),
                    new Action<CrossSectionData>(css =>
                    {
                        int cssId = 0;
                        // When the dialog hands back null, no cross section is added and the beam
                        // stays as it is.
                        if (css != null)
                        {


                            // AddCrossSection stores the cross section in the wrapper and in the
                            // model's ICrossSection container under one id, so the lookup by cssId
                            // below finds it.
                            cssId = myData.MaterialCSSWrapper.AddCrossSection(css);
                            IContainer<IMember1D> member1DCon = myData.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IMember1D>();
                            ICrossSection ics1;
                            myData.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<ICrossSection>().GetElements().TryGetValue(cssId, out ics1);
                            IMember1D IM1;
                            member1DCon.GetElements().TryGetValue(beamVM.Id, out IM1);
                            foreach (var item in IM1.Elements1D)
                            {
                                // Each end is replaced only if it still uses the beam's current
                                // cross section. Example: with CrossSectionId 3, an element with
                                // begin 3 and end 5 gets the new section at its begin and keeps 5
                                // at its end.
                                if (item.CrossSectionBegin.Id == beamVM.CrossSectionId)
                                {
                                    item.CrossSectionBegin = ics1;
                                }
                                if (item.CrossSectionEnd.Id == beamVM.CrossSectionId)
                                {
                                    item.CrossSectionEnd = ics1;
                                }
                                // Modify is called for every element, whether or not either end
                                // changed.
                                item.Modify();

                            }
                            // The beam takes the new id, and the two change notifications refresh
                            // the row's name and cross-section column.
                            beamVM.CrossSectionId = ics1.Id;
                            beamVM.RaisePropertyChanged(nameof(beamVM.Name));
                            beamVM.RaisePropertyChanged(nameof(beamVM.EditOfCSS));
                        }
                    }),
                    true,
                    null,
                    null
                   );
        }

        private void EditCssButton_Click(object sender, RoutedEventArgs e)
        {

            FrameworkElement fe = e.OriginalSource as FrameworkElement;
            BeamVM beamVM = fe.DataContext as BeamVM;

           
            // Uses the beam's cross section if GetAt finds its id, otherwise the first cross
            // section in the list.
            CssDiWrapper cssWrp = myData.MaterialCSSWrapper.CrossSections.GetAt(beamVM.CrossSectionId) ?? myData.MaterialCSSWrapper.CrossSections.List.First();

            CrossSectionHelper.CreateLibItemVM(
                new Func<MaterialType, CssType, MaterialMprlData>(
                    (materialType, cssType) =>
                    {
                        var data = myData.MaterialCSSWrapper.Materials.List.FirstOrDefault(o => o.MatType == materialType);
                        if (data == null) return null;
                        return data.IdMprl;
                    }),
                    myData.MaterialCSSWrapper.Materials,
                    true,
                    cssWrp.CloneValue(),
                    myData.MaterialCSSWrapper.Context.Resolve<IDictionary<int, IUnitData>>(),
                    GALVENO.ApplicationSettings.PreDesign.PreferredRounding.None,
                    new Action<LibCssItemVM>(lib =>
                    {
                        new WsLib.WsLibItemDialog(lib,
                            new Action<bool>(b =>
                            {
                                // The wrapper is updated only when the dialog calls back with
                                // true.
                                if (b)
                                {
                                    myData.MaterialCSSWrapper.UpdateCrossSectionProperty(cssWrp.Id, lib.ActualData);

                                    // Every row is refreshed, not only the clicked one, since
                                    // other beams may use the same cross-section id.
                                    foreach (BeamVM u in listMembers.Items)
                                    {
                                        u.RaisePropertyChanged(nameof(u.Name));
                                        u.RaisePropertyChanged(nameof(u.EditOfCSS));
                                    }
                                }
                            })).ShowDialog();
                    }
                    )
            );
        }

       
        private void GenerateConection_Click(object sender, RoutedEventArgs e)
        {
        }

        #endregion


    }
}
