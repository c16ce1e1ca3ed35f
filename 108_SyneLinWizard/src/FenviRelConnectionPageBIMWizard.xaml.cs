/*
 * Wizard page that lists beams in a Telerik grid and lets the user pair two beams whose initial
 * matrices are equal or inverse, or split an existing pair, and replace or edit a beam's
 * cross-section. Selection changes only update the prompt text and the OK button; the button click
 * then changes the member types and ConnectedBeam links, which are always set or cleared on both
 * beams. Cross-section changes go through the shared BIMWizardVM's MaterialCSSWrapper and are
 * written back into the structural model before the grid rows are told to refresh. The page counts
 * as complete, and can be left, only once the view model has selected nodes.
 */
using GALVENO;
using GALVENO.Common;
using CI.CommonUI.Data;
using CI.Type;
using SyneLin.Common;
using SyneLin.Controls;
using SyneLin.Controls.Dialogs;
using SyneLin.Entities.Model;
using SyneLin.Framework;
using SyneLin.OpenModel;
using SyneLin.Wizard.Properties;
using SyneLin.WsLibCssClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Unity;

namespace SyneLin.Wizard
{
	/// <summary>
	/// Interaction logic for FenviRelConnectionPageBIMWizard.xaml
	/// </summary>
	public partial class FenviRelConnectionPageBIMWizard : UserControl, IWizardPage
	{
		/// <summary>
		/// Shared wizard view model, also used as DataContext; it supplies SelectedNodes,
		/// materials, cross-sections and the project model.
		/// </summary>
		private BIMWizardVM myData;
		/// <summary>
		/// Layout that offers only a finish button, so this page ends the wizard.
		/// </summary>
		private IWizardPageLayout myPageLayout = new IVWizardPageLayout();
		private Action myOnWizardButtonRefresh;

		public FenviRelConnectionPageBIMWizard(BIMWizardVM data)
		{
			myData = data;
			InitializeComponent();
			DataContext = data;
			TelerikHelpers.DefaultGridViewSkin(listMembers);
		}

		/// <summary>
		/// Forwards the load event to the view model; does nothing when the page was built without
		/// data.
		/// </summary>
		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			if (myData != null)
			{
				myData.Control_Loaded();
			}
		}

		#region BindingProperty

		#endregion

		#region IWizardPage

		public string Id
		{
			get { return "FenviRelConnectionPageControl"; }
		}

		System.Windows.Controls.UserControl IWizardPage.Control
		{
			get { return this; }
		}

		/// <summary>
		/// Going back is disabled, so together with the layout this page only offers finishing.
		/// </summary>
		public bool CanGoToPreviousPage
		{
			get { return false; }
		}

		public WizardPageStatus PageStatus
		{
			get { return WizardPageStatus.NeedFinish; }
		}

		/// <summary>
		/// Null and an empty SelectedNodes both count as incomplete; CanLeavePage applies the same
		/// test.
		/// </summary>
		public bool IsDataComplet
		{
			get
			{
				if (myData.SelectedNodes == null || !myData.SelectedNodes.Any())
				{ return false; }
				return true;
			}
		}

		public Action OnWizardButtonRefresh
		{
			set { myOnWizardButtonRefresh = value; }
		}
		#endregion

		public void ChangePage(string from, string to)
		{ }

		public bool CanLeavePage()
		{
			if (myData.SelectedNodes == null || !myData.SelectedNodes.Any())
			{ return false; }
			return true;
		}

		public IWizardPageLayout PageLayout
		{
			get { return myPageLayout; }
			set { myPageLayout = value; }
		}

		/// <summary>
		/// Toggles the pairing of the selected beam. A paired beam is split: both sides become
		/// Ended and the prompt switches to offering the merge again with the former partner. An
		/// unpaired beam is joined to the first match from GetSameVector: it becomes Continuous,
		/// the match becomes Merged, and each points to the other. With nothing selected or no
		/// match, nothing changes.
		/// </summary>
		private void Button_Click(object sender, RoutedEventArgs e)
		{
			if (listMembers.SelectedItem !=null)
			{
				var member = listMembers.SelectedItem as BeamVM;
				if (member.ConnectedBeam != null)
				{

					// The partner's name is read before the links are cleared, because the prompt
					// needs it afterwards.
					var name = member.ConnectedBeam.Name;
					// The partner drops its role, and both ConnectedBeam links are cleared.
					member.ConnectedBeam.MyMemberRole = BeamVM.MemberRoleE.Nothing;
					member.ConnectedBeam.MyMemberType = BeamVM.MemberTypeE.Ended;
					member.MyMemberType = BeamVM.MemberTypeE.Ended;
					member.ConnectedBeam.ConnectedBeam = null;
					member.ConnectedBeam = null;
					MergeTxt.Text = string.Format(SyneLin.Wizard.Properties.Resources.Canmerge, (listMembers.SelectedItem as BeamVM).Name, name);
					buttonOK.Visibility = System.Windows.Visibility.Visible;
				}
				else
				{
					var bm = GetSameVector(member);
					if (bm != null)
					{
						member.MyMemberType = BeamVM.MemberTypeE.Continuous;
						member.ConnectedBeam = bm;
						bm.MyMemberType = BeamVM.MemberTypeE.Merged;
						bm.ConnectedBeam = member;
					}
				}
			}
		}


		/// <summary>
		/// A connected beam gets the Disconnect text; an unconnected one gets the Canmerge text
		/// naming its match, or an empty prompt and a collapsed button when no match exists.
		/// Clearing the selection leaves the prompt as it was.
		/// </summary>
		private void listMembers_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
		{
		   if( listMembers.SelectedItems.Any())
			{
				var member = listMembers.SelectedItem as BeamVM;
				if (member.ConnectedBeam != null)
				{
					MergeTxt.Text = string.Format(SyneLin.Wizard.Properties.Resources.Disconnect, (listMembers.SelectedItem as BeamVM).Name, member.ConnectedBeam.Name);
					buttonOK.Visibility = System.Windows.Visibility.Visible;
				}
				else
				{
					var bm = GetSameVector(member);
					if (bm != null )
					{
						MergeTxt.Text = string.Format(SyneLin.Wizard.Properties.Resources.Canmerge, (listMembers.SelectedItem as BeamVM).Name, bm.Name);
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

		/// <summary>
		/// Scans the grid rows for the first other beam with a non-null InitMatrix44 equal to the
		/// given beam's, or, when that matrix has a non-zero determinant, whose inverse equals it.
		/// For example, if beam A has matrix M and beam B has the inverse of M, asking for A
		/// returns B. Returns null when no row matches; the given beam itself is skipped.
		/// </summary>
		private BeamVM GetSameVector(BeamVM bm)
		{
			BeamVM result = null;
			foreach (BeamVM mb in listMembers.Items)
			{
				if (mb != bm && mb.InitMatrix44!=null)
				{
               if (mb.InitMatrix44.EqualsTo(bm.InitMatrix44))
						{
					   result = mb;
					   break;
						}
               else
                   if (!GALVENO.Geometry3D.Matrix44.Determinant(mb.InitMatrix44 as GALVENO.Geometry3D.Matrix44, 4).IsZero() && GALVENO.Geometry3D.Matrix44.Inverse(mb.InitMatrix44 as GALVENO.Geometry3D.Matrix44).EqualsTo(bm.InitMatrix44))
                  {
                  result = mb;
                  break;
               }
				}
			}
			return result;
		}

		/// <summary>
		/// Opens the new-cross-section dialog, limited to non-composite steel types, for the beam
		/// of the clicked row. The material callback returns the IdMprl of the first material of
		/// the requested type, or null if there is none; an empty material list is passed as null.
		/// </summary>
		private void AddCssButton_Click(object sender, RoutedEventArgs e)
		{
			var vm = (e.OriginalSource as System.Windows.FrameworkElement).DataContext as BeamVM;
			CrossSectionHelper.NewCrossSectionDialogNavigator(new SyneLin.WsLibCssClient.CssTypeFilter() { MaterialFilter = WsLibCssService.MaterialType.Steel, CompositeCss = false }, (materialType, cssType) =>
			{
				var mat = myData.MaterialCSSWrapper.Materials.List.FirstOrDefault(o => o.MatType == materialType);
				if (mat == null)
				{ return null; }

				return mat.IdMprl;
			},
			myData.MaterialCSSWrapper.Materials.Count == 0 ? null : (myData.MaterialCSSWrapper.Materials),
			myData.MaterialCSSWrapper.Context.Resolve<IDictionary<int, IUnitData>>(),
			GALVENO.ApplicationSettings.PreDesign.PreferredRounding.FiveDigits,
			myData.ProjectData.Code.GetCodeType(),
			css =>
			{
				int idNew = 0;

				// A null result means the dialog produced no section, and nothing changes.
				if (css != null)
				{
					// The returned id is used to fetch the same section as a model ICrossSection.
					idNew = myData.MaterialCSSWrapper.AddCrossSection(css);
					var membersContainer = myData.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Structure.IMember1D>();
					var pagesContainerBegin = myData.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Libraries.CrossSection.ICrossSection>();
					pagesContainerBegin.GetElements().TryGetValue(idNew, out GALVENO.StructModel.Libraries.CrossSection.ICrossSection cssNew);


					// Each 1D element of the beam's model member has its begin and end sections
					// replaced where they still match the old id, then Modify is called.
					// vm.CrossSectionId must keep the old id until this loop ends, because the
					// loop compares against it.
					membersContainer.GetElements().TryGetValue(vm.Id, out GALVENO.StructModel.Structure.IMember1D member);
					foreach (GALVENO.StructModel.Structure.IElement1D el in member.Elements1D)
					{
						if (el.CrossSectionBegin.Id == vm.CrossSectionId)
						{ el.CrossSectionBegin = cssNew; }
						if (el.CrossSectionEnd.Id == vm.CrossSectionId)
						{ el.CrossSectionEnd = cssNew; }
						el.Modify();
					}
					vm.CrossSectionId = cssNew.Id;
					// Raised so the row redraws with the new section.
					vm.RaisePropertyChanged(nameof(vm.Name));
					vm.RaisePropertyChanged(nameof(vm.EditOfCSS));
				}
			});

		}

		/// <summary>
		/// Uses the row's section, or the first section in the wrapper when its id is not found;
		/// First requires that list to be non-empty.
		/// </summary>
		private void EditCssButton_Click(object sender, RoutedEventArgs e)
		{
			var vm = (e.OriginalSource as System.Windows.FrameworkElement).DataContext as BeamVM;
			var css = myData.MaterialCSSWrapper.CrossSections.GetAt(vm.CrossSectionId);
			if (css == null)
			{
				css = myData.MaterialCSSWrapper.CrossSections.List.First();
			}

			// The dialog receives css.CloneValue(), and the stored section changes only through
			// UpdateCrossSectionProperty.
			CrossSectionHelper.CreateLibItemVM((materialType, cssType) =>
				{
					var mat = myData.MaterialCSSWrapper.Materials.List.FirstOrDefault(o => o.MatType == materialType);
					if (mat == null)
					{ return null; }

					return mat.IdMprl;
				}, myData.MaterialCSSWrapper.Materials, true,
				css.CloneValue(), myData.MaterialCSSWrapper.Context.Resolve<IDictionary<int, IUnitData>>(),
				GALVENO.ApplicationSettings.PreDesign.PreferredRounding.FiveDigits, lib =>
				{
					var dialog = new WsLib.WsLibItemDialog(lib, b =>
					{
						if (b == true)
						{
							// Runs only when the dialog returns true; every row is refreshed,
							// since any beam using this section id shows the changed data.
							myData.MaterialCSSWrapper.UpdateCrossSectionProperty(css.Id, lib.ActualData);
							foreach (BeamVM bvm in listMembers.Items)
							{
								bvm.RaisePropertyChanged(nameof(bvm.Name));
								bvm.RaisePropertyChanged(nameof(bvm.EditOfCSS));
							}
						}
					});
					dialog.ShowDialog();
				});

		}

	}
}
