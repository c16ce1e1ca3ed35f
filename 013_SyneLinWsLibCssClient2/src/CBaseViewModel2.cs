using GALVENO.ApplicationSettings.PreDesign;
using SyneLin.Common;
using SyneLin.MprlModel;
using SyneLin.WsBase;
using SyneLin.WsLib;
using SyneLin.WsLibCssClient;
using SyneLin.WsLibCssService;
using Unity;

using System;
using System.Collections.Generic;
using System.Linq;

namespace SyneLin.WsLibCssClient2
{
	/// <summary>
	/// Base ViewModel for all PrideZa.BIM.
	/// </summary>
	/// <typeparam name="D">Data type.</typeparam>
	/// <typeparam name="WR">Data wrapper type.</typeparam>
	public class CBaseViewModel2<D, WR> : ViewModelBase, ICBaseViewModel2, ICBaseMaterialVM2
		where D : class
		where WR : CBaseDataWrapper2<D>, new()
	{
		protected WR myDataWrapper;

		private DiViewModelList<CssVM2> myCssVM;

		protected DiViewModelList<MaterialVM2> myMaterialVM;
		private SyneLin.Common.IUrService myUndoRedo;

		/// <summary>
		/// Gets the object UndoRedo.
		/// </summary>
		public IUrService UndoRedo => myUndoRedo;
		/// <summary>
		/// Constructor with reference.
		/// </summary>
		/// <param name="container">Unity container.</param>
		public CBaseViewModel2(IUnityContainer container)
			: base(container)
		{
			myDataWrapper = new WR();
		}

		/// <summary>
		/// Initialize with data.
		/// </summary>
		/// <param name="data">Data.</param>
		public virtual void Initialize(D data)
		{
			// The wrapper is initialized before the collections are reset, so the lazy getters
			// read the new data when they refill.
			myDataWrapper.Initialize(data, true);

			// initialize collections
			if (myMaterialVM == null)
			{
				// The lists start with no source and are filled on first read through
				// CrossSections or Material. When the view model is initialized again, the
				// existing lists are reused and only their source is cleared, so anything bound to
				// them keeps its reference.
				myMaterialVM = new DiViewModelList<MaterialVM2>(Container, (IDiWrapperCollection)null);
			}
			else
			{
				myMaterialVM.RewriteSource((IDiWrapperCollection)null);
			}

			if (myCssVM == null)
			{
				myCssVM = new DiViewModelList<CssVM2>(Container, (IDiWrapperCollection)null);
			}
			else
			{
				myCssVM.RewriteSource((IDiWrapperCollection)null);
			}
		}

		/// <summary>
		/// Connect Undo-Redo service.
		/// </summary>
		/// <param name="ur">Undo-redo service.</param>
		public virtual void ConnectUndoRedo(IUrService ur)
		{
			myUndoRedo = ur;
			// Registering the instance lets objects resolved later from this container get the
			// same undo/redo service.
			Container.RegisterInstance(ur);
			myDataWrapper.ConnectUndoRedo(ur);
		}

		/// <summary>
		/// GetMaterialFilter.
		/// </summary>
		/// <returns>MaterialType.</returns>
		public virtual MaterialType GetMaterialFilter()
		{
			// Derived view models have to override this. Every cross-section dialog in this class
			// calls it, so the base version makes those dialogs throw.
			throw new System.NotSupportedException();
		}

		/// <summary>
		/// Get ViewModel of crosssection actualy selected in project.
		/// </summary>
		public CssVM2 ActualCSS
		{
			get
			{
				CssVM2 actualItem = CrossSections.ActualItem;

				return actualItem;
			}
		}
		/// <summary>
		/// CrossSection collection.
		/// </summary>
		public DiViewModelList<CssVM2> CrossSections
		{
			get
			{
				// Lazy fill. Binding only happens while the list is empty, so a project with no
				// cross-sections is re-bound on every read.
				if (myCssVM.IsEmpty)
				{
					myCssVM.RewriteSource((IDiWrapperCollection)myDataWrapper.CrossSection);
				}

				return myCssVM;
			}
		}

		/// <summary>
		/// Material collection.
		/// </summary>
		public DiViewModelList<MaterialVM2> Material
		{
			get
			{
				if (myMaterialVM.IsEmpty)
				{
					myMaterialVM.RewriteSource((IDiWrapperCollection)myDataWrapper.Material);
				}

				return myMaterialVM;
			}
		}

		/// <summary>
		/// Add new crosssection by dialog.
		/// </summary>
		/// <param name="sel">selected item.</param>
		public virtual void AddCrossSection(CssVM2 sel)
		{
			NewCrossSectionDialog(CodeType.None, null);
		}

		/// <summary>
		/// View or edit css in dialog.
		/// </summary>
		/// <param name="vm">CssVM.</param>
		/// <param name="onAfterchange">Action after changes.</param>
		/// <returns>True when accepted.</returns>
		public virtual bool ChangeTypeCrossSection(CssVM2 vm, Action<CssVM2> onAfterchange)
		{
			CrossSectionHelper.NewCrossSectionDialogNavigator(
				new CssTypeFilter { MaterialFilter = GetMaterialFilter(), CompositeCss = ShowCompositeCrossSection() },
				this.GetActualMaterial,
				myDataWrapper.Material,
				myDataWrapper.Context.Resolve<IDictionary<int, IUnitData>>(),
				PreferredRounding.TwoDigits,
				CodeType.None,
				css =>
				{
					CssVM2 ret = null;
					if (css != null)
					{
						// The new data replaces the cross-section under the same id, so members
						// that reference vm.Id stay attached.
						myDataWrapper.RewriteCrossSection(css, vm.Id);
						ret = vm;
					}

					// The callback always runs. It gets null when the dialog returned no
					// cross-section.
					if (onAfterchange != null)
					{
						onAfterchange(ret);
					}
				},
				true);
			return true;
		}

		private MaterialMprlData GetActualMaterial(MaterialType materialType, CssType cssType)
		{
			// Only steel and concrete have default materials. Any other material type throws.
			var matData = myDataWrapper.Context.Resolve<IDefaultMaterial>();

			switch (materialType)
			{
				case MaterialType.Steel:
					return matData.Steel;
				case MaterialType.Concrete:
					return matData.Concrete;
				default:
					throw new System.NotSupportedException();
			}
		}

		private bool ShowCompositeCrossSection()
		{
			// Composite cross-sections are offered only in the "beam" sub-application.
			return SharedAppData.SubApp == "beam";
		}

		/// <summary>
		/// New cross dialog.
		/// </summary>
		/// <param name="designCode">Selected design code.</param>
		/// <param name="callback">Callback.</param>
		public void NewCrossSectionDialog(CodeType designCode, Action<CssVM2> callback)
		{
			CrossSectionHelper.NewCrossSectionDialogNavigator(
				new CssTypeFilter { MaterialFilter = GetMaterialFilter(), CompositeCss = ShowCompositeCrossSection() },
				this.GetActualMaterial,
				myDataWrapper.Material.Count == 0 ? null : myDataWrapper.Material,
				myDataWrapper.Context.Resolve<IDictionary<int, IUnitData>>(),
				PreferredRounding.TwoDigits,
				designCode,
				css =>
				{
					CssVM2 cssvm = null;
					if (css != null)
					{
						int csid = myDataWrapper.AddCrossSection(css);

						if (callback != null)
						{
							// The view model is looked up only when a callback exists. It is found
							// by the id that AddCrossSection returned.
							cssvm = this.CrossSections.List.FirstOrDefault(ob => ob.Id == csid);
						}
					}

					if (callback != null)
					{
						callback(cssvm);
					}
				},
				true);
		}

		/// <summary>
		///  edit cross dialog.
		/// </summary>
		/// <param name="css">cross section vm.</param>
		/// <param name="materialEdit">it false, LibraryMaterial is not fiiled.</param>
		public void EditCrossSectionDialog(CssVM2 css, bool materialEdit = true)
		{
			CrossSectionHelper.CreateLibItemVM(
				this.GetActualMaterial,
				materialEdit ? myDataWrapper.Material : null,
				materialEdit,
				css.Wrapper.CloneValue(),
				myDataWrapper.Context.Resolve<IDictionary<int, IUnitData>>(),
				PreferredRounding.TwoDigits,
				lib =>
				{
					var view = new WsLibItemDialog(lib, b =>
					{
						if (b)
						{
							// Accepting writes the edited data back into the wrapper and then
							// closes the library item on the view model.
							css.Wrapper.OnUpdate(lib.ActualData);
							css.CloseLibItem(null);
						}
					});
					view.ShowDialog();
				});
		}

		/// <summary>
		/// Direct dialog.
		/// </summary>
		/// <param name="basic">cs for edit.</param>
		/// <param name="callback">Callback.</param>
		/// <param name="materialEdit">Tell that the content can be edited.</param>
		public void DirectNewCrossSectionDialog(CssVM2 basic, Action<CssVM2> callback, bool materialEdit = true)
		{
			CrossSectionHelper.DirectCrossSectionDialog(
				basic.Wrapper.CloneValue(),
				this.GetActualMaterial,
				materialEdit ? myDataWrapper.Material : null,
				materialEdit,
				myDataWrapper.Context.Resolve<IDictionary<int, IUnitData>>(),
				PreferredRounding.TwoDigits,
				css =>
				{
					CssVM2 cssvm = null;
					if (css != null)
					{
						int csid = myDataWrapper.AddCrossSection(css);
						cssvm = this.CrossSections.List.FirstOrDefault(ob => ob.Id == csid);
					}

					if (callback != null)
					{
						callback(cssvm);
					}
				});
		}

		/// <summary>
		/// Called before a cross-section is deleted.
		/// </summary>
		/// <param name="idCss">Css ID.</param>
		public void BeforeDeleteCss(int idCss)
		{
			myDataWrapper.BeforeDeleteCss(idCss);
		}

		/// <summary>
		/// Tells that ID CS is used in members.
		/// </summary>
		/// <param name="idCss">Css ID.</param>
		/// <returns>True when is Used.</returns>
		public bool IsUsedCss(int idCss)
		{
			return myDataWrapper.IsUsedCss(idCss);
		}

		/// <summary>
		/// Delete users css.
		/// </summary>
		/// <param name="css">Crossection.</param>
		public void DeleteCrossSection(CssVM2 css)
		{
			myDataWrapper.CrossSection.DeleteItem(css.IDiWrapper);
		}

		/// <summary>
		/// Synchronize user css.
		/// </summary>
		/// <param name="from">Source cross-sections.</param>
		/// <returns>Dictionary from WIX to BIM.</returns>
		protected Dictionary<int, int> SyncCss(Dictionary<int, CrossSectionData> from)
		{
			// Keys are the incoming ids and values the ids used in this project. An existing id
			// keeps its number, a new one gets whatever AddCrossSection returns. For example,
			// incoming ids {3, 9} where only 3 exists give {3→3, 9→new id}.
			Dictionary<int, int> map = new Dictionary<int, int>(from.Count);
			foreach (var wix in from)
			{
				int bim = wix.Key;
				if (myDataWrapper.CrossSection.IsId(wix.Key))
				{
					// update
					CssDiWrapper2 diw = myDataWrapper.CrossSection[wix.Key] as CssDiWrapper2;
					// Clearing Data before RewriteFrom makes the wrapper rebuild from the incoming
					// value instead of merging into the old one.
					diw.Data = null;
					diw.RewriteFrom(wix.Value);
					// Marks the rewritten cross-section as changed so that views and undo/redo see
					// the update.
					myDataWrapper.CrossSection.CanUpdate(wix.Key);
				}
				else
				{
					// add
					bim = myDataWrapper.AddCrossSection(wix.Value);
				}

				map.Add(wix.Key, bim);
			}

			return map;
		}

		/// <summary>
		/// Synchronize user materials.
		/// </summary>
		/// <param name="from">Source materials.</param>
		/// <returns>Dictionary from WIX to BIM.</returns>
		protected Dictionary<int, int> SyncMat(Dictionary<int, MaterialData> from)
		{
			// Same mapping as SyncCss, for materials: known ids are rewritten in place and unknown
			// ids are added under a new id.
			Dictionary<int, int> map = new Dictionary<int, int>(from.Count);
			foreach (var wix in from)
			{
				int bim = wix.Key;
				if (myDataWrapper.Material.IsId(wix.Key))
				{
					// update
					MaterialDiWrapper2 diw = myDataWrapper.Material[wix.Key] as MaterialDiWrapper2;
					// Data is cleared first so the material is rebuilt entirely from the incoming
					// value.
					diw.Data = null;
					diw.RewriteFrom(wix.Value);
					myDataWrapper.Material.CanUpdate(wix.Key);
				}
				else
				{
					// add
					bim = myDataWrapper.AddMaterial(wix.Value);
				}

				map.Add(wix.Key, bim);
			}

			return map;
		}

		/// <summary>
		/// Delete unused materials.
		/// </summary>
		public void DeleteUnusedMaterials()
		{
			myDataWrapper.DeleteUnusedMaterials();
		}

		/// <summary>
		/// Finds unused materials.
		/// </summary>
		/// <returns>Return list ID of unused materials.</returns>
		public List<int> UnusedMaterials()
		{
			return myDataWrapper.FindUnusedMaterials();
		}

		/// <summary>
		/// Change type material.
		/// </summary>
		/// <param name="vm">MaterialVM.</param>
		/// <param name="onAfterchange">Action after changes.</param>
		public void ChangeTypeMaterial(MaterialVM2 vm, Action<MaterialVM2> onAfterchange)
		{
			CBaseDataWrapperHelper2.ChangeTypeMaterial(vm.Wrapper, myDataWrapper.Material, b => 
			{
				if (onAfterchange != null)
				{
					// Passes null when the material type change was not applied.
					onAfterchange(b ? vm : null);
				}
			});
		}

		public void CopyCrossSection(CssVM2 sel)
		{
			// No selection means nothing to copy.
			if (sel == null)
			{
				return;
			}
			myDataWrapper.CopyCrossSection(sel.Wrapper);
		}

		/// <summary>
		/// Return true whe material can be added, removed or edited.
		/// </summary>
		/// <returns>True whe material can be added, removed or edited.</returns>
		public bool MaterialsEditable()
		{
			return true;
		}
	}
}
