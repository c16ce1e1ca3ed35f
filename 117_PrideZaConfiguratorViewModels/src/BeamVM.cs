/*
 * Holds the view-model state of one member in a joint of the BIM wizard. It wraps the
 * IConnectedMember and the cross-section id, and it shows the member name with its cross-section
 * name. It keeps a member type (Ended, Continuous, Merged) and a role (Nothing, Bearing), and
 * changes to these spread to the connected beam and to the other members of the selected node.
 * Button commands open cross-section dialogs that add or edit a section in the shared
 * material/cross-section wrapper. Results are written back to model elements or error messages,
 * and the wizard is notified to redraw.
 */
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.Common;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Structure;
using SyneLin.Common;
using SyneLin.ConnectionHelper;
using SyneLin.MprlModel;
using SyneLin.OpenModel.Message;
using SyneLin.WsBaseCore;
using SyneLin.WsLib;
using SyneLin.WsLibCssClient;
using SyneLin.WsLibCssService;
using PrideZa.Configurator.Properties;
using PrideZa.Diagnostics;
using PrideZa.Mvvm.Command;
using PrideZa.PropertyGrid.Creator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Unity;
using StructNew = GALVENO.StructModel.Structure;

namespace PrideZa.Configurator.ViewModels
{
	public class BeamVM : BIMBaseClass
    {
		/// <summary>
		/// Logger for BeamVM
		/// </summary>
		static private IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("prideza.configuratormodule.viewmodels.beamvm");


		/// <summary>
		/// Owning wizard view model; it supplies the project containers, the material/cross-section
		/// wrapper, the selected node and beams, the open messages and the Scene2D notification.
		/// </summary>
		private BIMWizardVM bimWizardVM;
        /// <summary>
        /// Resolved once in the constructor; NameOfCSS and EditOfCSS look CrossSectionId up in it
        /// on every read.
        /// </summary>
        private IContainer<ICrossSection> cssContainer;
        /// <summary>
        /// Display records per member type; MemberType finds an entry by Id and reads its Name, so
        /// every enum value needs an entry here or that getter dereferences null.
        /// </summary>
        private static TypeRecTempl<MemberTypeE>[] myTypeArray =
        {
            new TypeRecTempl<MemberTypeE>(MemberTypeE.Ended,Resources.Ended),
            new TypeRecTempl<MemberTypeE>(MemberTypeE.Continuous,Resources.Continuous),
            new TypeRecTempl<MemberTypeE>(MemberTypeE.Merged,Resources.Merged)
        };
		/// <summary>
		/// Role records; Nothing has an empty label, so the list shows a blank choice for it.
		/// </summary>
		private static TypeRecTempl<MemberRoleE>[] myRoleArray =
		{
			new TypeRecTempl<MemberRoleE>(MemberRoleE.Nothing,""),
            new TypeRecTempl<MemberRoleE>(MemberRoleE.Bearing,Resources.Bearing)
        };
        /// <summary>
        /// local name of member
        /// </summary>
        private String name;
        /// <summary>
        /// Model member whose BearingMember flag is kept equal to the role by both role setters.
        /// </summary>
        private IConnectedMember cMb;
        private BeamVM myConnectedBeam;

        /// <summary>
        /// Command for the button(s)
        /// </summary>
        public DelegateCommand<Object> ClickCommand { get; set; }

        /// <summary>
        /// bimWizardVM must be non-null and its IdeaProject.ServiceInputParam.StructuralModel chain
        /// populated, because the constructor dereferences it.
        /// </summary>
        public BeamVM(BIMWizardVM bimWizardVM, IConnectedMember cMb)
        {
            this.bimWizardVM = bimWizardVM;
            // Assigns the field directly, so no MemberType notification is raised and the setter's
            // Ended branch does not run here.
            myMemberType = MemberTypeE.Ended;
            // Goes through the setter; with the type already Ended neither branch runs, so the
            // setter only stores null.
            ConnectedBeam = null;
            this.cssContainer = bimWizardVM.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<ICrossSection>();
            this.cMb = cMb;
            // CanClick returns true, so the command is always enabled.
            ClickCommand = new DelegateCommand<object>(Click, CanClick);
  
        }

        public String Name
        {
            get
            {
                // Appends the cross-section name in brackets, e.g. name "B1" with section "S1"
                // gives "B1 (S1)"; an unknown CrossSectionId gives "B1 ()".
                return name+ " ("+NameOfCSS+")";
            }
            set
            {
                name = value;
            }
        }

		#region Button EditCSS EditCSS

		/// <summary>
		/// Dispatches on the command parameter's text; obj must be non-null, and values other than
		/// "AddCSS" and "EditCSS" do nothing.
		/// </summary>
		private void Click(object obj)
		{

			if (obj.ToString() == "AddCSS")
			{
				AddCssButton_Click();
			};
			if (obj.ToString() == "EditCSS")
			{
				EditCssButton_Click();

			};
		}

		/// <summary>
		/// CanClick method for ButtonCommand (Clickcommand)
		/// </summary>
		/// <param name="arg"></param>
		/// <returns></returns>
		private bool CanClick(object arg)
		{
			return true;
		}

		#endregion


		/// <summary>
		/// Describes connection between two beams
		/// </summary>
		public BeamVM ConnectedBeam
        {
            get
            {
                return myConnectedBeam;
            }
            set
            {
                // Stores the partner first, then reacts by type: Merged adopts the partner's
                // Bearing role, Continuous turns the partner into Merged, and Ended does nothing
                // more.
                myConnectedBeam = value;
                if (myMemberType == MemberTypeE.Merged)
                {
                    if (myConnectedBeam!=null)
                    {
                        if (myConnectedBeam.MyMemberRole == MemberRoleE.Bearing)
                        {
                            // Uses MyMemberRole, which also sets cMb.BearingMember but does not
                            // spread to other beams.
                            MyMemberRole = MemberRoleE.Bearing;
                        };
                    }

                    bimWizardVM.RaisePropertyChanged("Scene2D");
                }
                else if (myMemberType == MemberTypeE.Continuous)
                {
                    if (myConnectedBeam != null)
                    {
                        // Only the partner's type changes; the partner's own ConnectedBeam is not
                        // set back to this beam.
                        myConnectedBeam.MyMemberType = MemberTypeE.Merged;
                    };

                    bimWizardVM.RaisePropertyChanged("Scene2D");
                }
            }
        }

		public Visibility UnRecognizedCSS 
		{ 
			get 
			{
                // Hidden when the wizard or its messages are missing, so the getter never throws
                // on null collections.
                if (bimWizardVM == null || bimWizardVM.OpenMessages == null || bimWizardVM.OpenMessages.ErrorMessages == null)
                {
                    return Visibility.Hidden;
                }
                // Visible only while some open error message has ErrorNumber 803.
                if (bimWizardVM.OpenMessages.ErrorMessages.FirstOrDefault(message => message.ErrorNumber == 803) !=null)
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Hidden;
                }
                
            } 
			set 
			{ 
				// The assigned value is ignored; assigning only raises a notification so that
				// bindings read the getter again.
				RaisePropertyChanged("UnRecognizedCSS");
			} 
		}
        public string NameOfCSS { 
            get 
            { 
                // Returns the empty string when CrossSectionId is not a key in the container.
                if (cssContainer.GetElements().TryGetValue(CrossSectionId, out ICrossSection css))
                {
                    return css.Name;
                }
                else
                {
                    return "";
                }
                
            } 
            // Empty setter; the value is always derived from CrossSectionId.
            set { } }

       
        public string EditOfCSS
        {
            get
            {
                if (cssContainer.GetElements().TryGetValue(CrossSectionId, out ICrossSection css))
                {
                    // Caption text built from the current section name; empty when the id is
                    // unknown.
                    return "Edit of cross-section " + css.Name;
                }
                else
                {
                    return "";
                }

            }
            set { }
        }

        /// <summary>
        /// Build properties,
        /// Fill properties Beam,
        /// </summary>
        protected override void BuildProperties()
        {
            // Registers a property-grid category with Id and Name entries, the same layout that
            // DesignMemberBIM and SubStructureBIM use.
            AddCategory(DefaultCategory, "Properties");
            AddNumber(DefaultCategory, "Id", "Id", null, null, null, true);
            AddString(DefaultCategory, "Name", "Name", null, null, true);
        }

		public enum MemberTypeE
		{
			Continuous = 0,
			Ended = 1,
			Merged = 2
		}

        private MemberTypeE myMemberType;
        public MemberTypeE MyMemberType
        {
            get
            {
                return myMemberType;
            }
            set
            {
                // The field is set before the switch, so for Ended the ConnectedBeam setter sees
                // type Ended and only clears the partner, with no Scene2D refresh.
                myMemberType = value;
                switch (myMemberType)
                {
                    case MemberTypeE.Ended:
                        ConnectedBeam = null;
                        break;
                    case MemberTypeE.Continuous:
                        break;
                    case MemberTypeE.Merged:
                        break;
                }
                // Notifies the display property MemberType, not MyMemberType.
                RaisePropertyChanged("MemberType");
            }
        }
        public String MemberType
        {
            get
            {
                // Maps the enum to its localized label through myTypeArray.
                return myTypeArray.FirstOrDefault(o => o.Id == myMemberType).Name;
            }
            set
            {
            }
        }


        #region MemberRole (ENUM)

        private MemberRoleE myMemberRole;

		public enum MemberRoleE
		{
			Nothing = 0,
			Bearing = 1
		}


		/// <summary>
		/// Plain role setter that mirrors the flag onto cMb; the MemberRole setter calls it on
		/// other beams so that the change does not spread further.
		/// </summary>
		public MemberRoleE MyMemberRole
		{
			get
			{
				return myMemberRole;
			}
			set
			{
				myMemberRole = value;
				if (value == MemberRoleE.Bearing)
				{
					cMb.BearingMember = true;
				}
				else
				{
					cMb.BearingMember = false;
				}
				RaisePropertyChanged("MemberRole");
			}
		}
		public TypeRecTempl<MemberRoleE> MemberRole
		{
			get
			{
				return myRoleArray.FirstOrDefault(o => o.Id == myMemberRole);
			}
			set
			{
				// value must be non-null; its Id becomes the role and the cMb flag is mirrored the
				// same way as in MyMemberRole.
				myMemberRole = value.Id;
				if (value.Id == MemberRoleE.Bearing)
				{
					cMb.BearingMember = true;
				}
				else
				{
					cMb.BearingMember = false;
				}
				// SelectedNode must be set and its MembersList must hold BeamVM items. When this
				// beam becomes Bearing, every other member of the node is reset to Nothing, which
				// leaves one bearing member per node.
				foreach (BeamVM beam in bimWizardVM.SelectedNode.MembersList)
				{
					if ((beam != this) && (myMemberRole == MemberRoleE.Bearing))
					{
						beam.MyMemberRole = MemberRoleE.Nothing;
					}
				}
				
				if (myMemberRole == MemberRoleE.Bearing)
				{
					if ((myMemberType == MemberTypeE.Continuous) || (myMemberType == MemberTypeE.Merged))
					{
                        if (ConnectedBeam!=null)
                        {
							ConnectedBeam.MyMemberRole = MemberRoleE.Bearing;
						}
						
					}
				}

				// The partner of a Continuous or Merged beam gets the same role, Nothing included.
				// Example: A, B and C are in a node and A is Continuous with partner B. Setting A
				// to Bearing resets B and C to Nothing, then B becomes Bearing, so A and B end up
				// Bearing and C ends up Nothing.
				if ((myMemberType == MemberTypeE.Continuous) || (myMemberType == MemberTypeE.Merged))
				{
					if (ConnectedBeam != null)
					{
						ConnectedBeam.MyMemberRole = MyMemberRole;
					}

				}

				RaisePropertyChanged("MemberRole");
				// Scene2D is refreshed after all role changes are applied.
				bimWizardVM.RaisePropertyChanged("Scene2D");
			}
		}


		/// <summary>
		/// Both lists expose the static arrays, so every instance shares the same records.
		/// </summary>
		public IList<TypeRecTempl<MemberTypeE>> MemberTypeList { get => myTypeArray; }
		public IList<TypeRecTempl<MemberRoleE>> MemberRoleList { get => myRoleArray; }
		#endregion
		/// <summary>
		/// This matrix is used for working with element 3D for the change on move the joint
		/// </summary>
		private IMatrix44 myMatrix44;
		public IMatrix44 InitMatrix44 { get => myMatrix44; set => myMatrix44 = value; }
		/// <summary>
		/// Key into cssContainer and into MaterialCSSWrapper.CrossSections; the add and edit
		/// handlers read it and the add handler replaces it.
		/// </summary>
		public int CrossSectionId { set; get; }

        public IMember1D Member1D { set; get; }

		public IDesignMember DesignMember { get; internal set; }

		private void listMembers_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
        }



		private void AddCssButton_Click()
		{
			ideaLogger.LogDebug("AddCssButton_Click() started.");
			BeamVM vm = this;
			ideaLogger.LogDebug("Default Css: " + vm.NameOfCSS);
			try
			{
				// Opens the new-section dialog limited to steel and composite sections. The lambda
				// maps a material type to the IdMprl of the first matching material, or null if
				// there is none. An empty material list is passed as null.
				CrossSectionHelper.NewCrossSectionDialogNavigator(
					new CssTypeFilter { MaterialFilter = MaterialType.MaterialSteel, CompositeCss = true },
					(materialType, cssType) =>
					{
						var mat = bimWizardVM.MaterialCSSWrapper.Materials.List.FirstOrDefault(o => o.MatType == materialType);
						if (mat == null)
						{
							return null;
						}
						return mat.IdMprl;
					},
					bimWizardVM.MaterialCSSWrapper.Materials.Count == 0 ? null : bimWizardVM.MaterialCSSWrapper.Materials,
					bimWizardVM.MaterialCSSWrapper.Context.Resolve<IDictionary<int, IUnitData>>(),
					PreferredRounding.None,
					bimWizardVM.ProjectData.Code.GetCodeType(),
					css =>
					{
						int idCSSNew = 0;
						if (css != null)
						{
							ideaLogger.LogDebug("Css is not null. User selected Css: " + css.LibData.ShortName);
							// Adds the chosen section to the wrapper and gets its new id, which is
							// then used to fetch the model object from the structural container.
							idCSSNew = bimWizardVM.MaterialCSSWrapper.AddCrossSection(css);

                            IContainer<IMember1D> memberContainer = bimWizardVM.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<IMember1D>();

                            // This local shadows the cssContainer field within the callback.
                            IContainer<ICrossSection> cssContainer = bimWizardVM.IdeaProject.ServiceInputParam.StructuralModel.ContainerStorage.GetContainer<ICrossSection>();

                            cssContainer.GetElements().TryGetValue(idCSSNew, out ICrossSection cssNew);
                            if (cssNew == null)
                            {
                                ideaLogger.LogDebug("cssNew is null.");
                            };

                            // The member is found by the id of Member1D.
                            memberContainer.GetElements().TryGetValue(((IModelItem)vm.Member1D).Id, out IMember1D member);
                            if (member == null)
                            {
                                ideaLogger.LogDebug("member is null.");
                            };

                            // Only element ends that still use the old CrossSectionId are
                            // replaced. For example, with begin id 5, end id 7 and CrossSectionId
                            // 5, only the begin section changes.
                            foreach (IElement1D element in member.Elements1D)
                            {
                                if (((IModelItem)element.CrossSectionBegin).Id == vm.CrossSectionId)
                                {
                                    element.CrossSectionBegin = cssNew;
                                }
                                if (((IModelItem)element.CrossSectionEnd).Id == vm.CrossSectionId)
                                {
                                    element.CrossSectionEnd = cssNew;
                                }
                            }

							// The id is updated after the loop, because the loop compares against
							// the old id.
							vm.CrossSectionId = ((IModelItem)cssNew).Id;
							ideaLogger.LogDebug("Css was changed to Css: " + ((IModelItem)cssNew).Name);
							vm.RaisePropertyChanged("Name");
							vm.RaisePropertyChanged("EditOfCSS");
						}

					}, true);
			}
			catch (Exception ex)
			{
				ideaLogger.LogError("AddCssButton_Click() failed with error:", ex);
			}
			finally
			{
				// Runs in finally, so the wizard is notified whether or not opening the dialog
				// throws.
				bimWizardVM.OnFinishInvoke(bimWizardVM);
			}
			ideaLogger.LogDebug("AddCssButton_Click() succesfully ended.");


		}



		private void EditCssButton_Click()
		{
			ideaLogger.LogDebug("EditCssButton_Click() started.");
			var vm = this;
			ideaLogger.LogDebug("Default Css: " + vm.NameOfCSS);


			try
			{
				// Looks up the section being edited by CrossSectionId; if it is missing, the first
				// section of the wrapper is used instead.
				CssDiWrapper cssToEdit = bimWizardVM.MaterialCSSWrapper.CrossSections.GetAt(vm.CrossSectionId);

				if (cssToEdit == null)
				{
					ideaLogger.LogDebug("Cross-section ID is null");
					if (bimWizardVM.MaterialCSSWrapper.CrossSections.List.Any())
					{
						cssToEdit = bimWizardVM.MaterialCSSWrapper.CrossSections.List.First();
					};
					// The null-conditional is needed because the fallback leaves cssToEdit null
					// when the wrapper has no sections.
					ideaLogger.LogDebug($"Cross-section ID was set to: {cssToEdit?.Id}");
				}

				if (cssToEdit == null)
				{
					ideaLogger.LogDebug("Cross-section IDis null --> cross-section doesn´t exist.");
					// Returning inside try still runs the finally block, so OnFinishInvoke is
					// called even when there is nothing to edit.
					return;
				};

				CrossSectionHelper.CreateLibItemVM(
					(materialType, cssType) =>
					{
						var mat = bimWizardVM.MaterialCSSWrapper.Materials.List.FirstOrDefault(o => o.MatType == materialType);
						if (mat == null)
						{
							return null;
						}
						return mat.IdMprl;
					},
					bimWizardVM.MaterialCSSWrapper.Materials,
					true,
					cssToEdit.CloneValue(),
					bimWizardVM.MaterialCSSWrapper.Context.Resolve<IDictionary<int, IUnitData>>(),
					PreferredRounding.None,
					lib =>
					{
						ideaLogger.LogDebug("Cross-section dialogue appears.");
						var dialog = new WsLibItemDialog(lib, dialogRes =>
						{
							// A negative dialog result leaves the wrapper and the messages
							// unchanged.
							if (!dialogRes)
							{
								ideaLogger.LogDebug("User has't selected a valid cross-section, do nothing.");
								return;
							};

							// Writes the edited data into the wrapper entry under the original
							// section's Id, so the section keeps its id.
							bimWizardVM.MaterialCSSWrapper.UpdateCrossSectionProperty(cssToEdit.Id, lib.ActualData);
                            //Remove error message
                            ErrorMessage error = bimWizardVM.OpenMessages?.ErrorMessages.FirstOrDefault(o => o.ReferenceId == (long)vm.Member1D.Id);
                            // Only the first open error that references this member's id is
                            // removed.
                            if (error is not null)
                            {
								bimWizardVM.OpenMessages.Remove(error);
								ideaLogger.LogDebug("Cross-section was changed to: " + vm.NameOfCSS);
                            }

                            // In BIM wizard, the CSS are shared in between one joint
                            foreach (BeamVM bmInJoint in bimWizardVM.SelectedBeams)
                            {
	                            // Every selected beam re-reads Name, EditOfCSS and
	                            // UnRecognizedCSS, because these depend on the section name and on
	                            // the open messages just changed.
	                            bmInJoint.RaisePropertyChanged("Name");
                                bmInJoint.RaisePropertyChanged("EditOfCSS");
                                bmInJoint.RaisePropertyChanged("UnRecognizedCSS");
                            }

						});
						// Shown modally; the result callback above runs when the dialog closes.
						dialog.ShowDialog();
					});
			}
			catch (Exception ex)
			{
				ideaLogger.LogError("EditCssButton_Click() failed with error:", ex);
			}
			finally
			{
				bimWizardVM.OnFinishInvoke(bimWizardVM);
			}

			ideaLogger.LogDebug("EditCssButton_Click() succesfully ended.");
		}

	}

	
	}
