/*
 * Wraps a data object of type D in a WR data wrapper and exposes its cross sections and materials
 * as lazily filled view-model lists. Callers run Initialize first, because it creates those lists,
 * and may then call ConnectUndoRedo. The dialog methods pass the wrapper's materials, unit data
 * and a completion callback to CrossSectionHelper. Each callback writes the result back through
 * the wrapper, then looks up the matching view model in CrossSections. SyncCss and SyncMat merge
 * external dictionaries into the wrapper and return a map from incoming ids to stored ids.
 */
global using System.ComponentModel;
using SyneLin.Common;
using SyneLin.MprlModel;
using SyneLin.WsBase;
using SyneLin.WsBasicTypes.Common;
using SyneLin.WsLib;
using SyneLin.WsLibCssClient;
using SyneLin.WsLibCssService;
using PrideZa.PropertyGrid.Creator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Unity;

namespace SyneLin.WsLibCssClient2
{
    public class CBaseViewModel3<D, WR> : ViewModelBase, ICBaseViewModel3, ICBaseMaterialVM3
        where D : class
        where WR : CBaseDataWrapper2<D>, new()
    {
        /// <summary>
        /// Owns the data; the lists below only mirror its CrossSection and Material collections.
        /// </summary>
        protected WR myDataWrapper;
        DiViewModelList<CssVM3> myCssVM;
        protected DiViewModelList<MaterialVM2> myMaterialVM;
        IUrService myUndoRedo;

        public IUrService UndoRedo
        { get { return myUndoRedo; } }

        public CBaseViewModel3(IUnityContainer container) : base(container)
        {
            myDataWrapper = new WR();
        }
        public virtual void Initialize(D data)
        {
            // Initialize clears both lists with RewriteSource(null) instead of filling them, so
            // the CrossSections and Material getters reload from the new data on their next read.
            myDataWrapper.Initialize(data, true);
            if (myMaterialVM == null) {
                myMaterialVM = new DiViewModelList<MaterialVM2>(Container, null);
            }
            else { myMaterialVM.RewriteSource(null); }

            if (myCssVM == null) {
                myCssVM = new DiViewModelList<CssVM3>(Container, null);
            }
            else { myCssVM.RewriteSource(null); }
        }

        public virtual void ConnectUndoRedo(IUrService ur)
        {
            myUndoRedo = ur;
            // Registered in the container so that later code resolving IUrService from it receives
            // this same service.
            Container.RegisterInstance<IUrService>(ur);
            myDataWrapper.ConnectUndoRedo(ur);
        }
        /// <summary>
        /// This base version throws, so dialogs that build a CssTypeFilter only work where a
        /// derived class overrides it.
        /// </summary>
        public virtual MaterialType GetMaterialFilter()
        { throw new NotSupportedException(); }

        public CssVM3 ActualCSS
        { get { return CrossSections.ActualItem; } }
        public DiViewModelList<CssVM3> CrossSections
        {
            get
            {
                // Lazy fill: the list is bound to the wrapper only when it is still empty, which
                // is the state Initialize leaves it in; reading this before Initialize fails
                // because myCssVM is null.
                if (myCssVM.IsEmpty) {
                    myCssVM.RewriteSource(myDataWrapper.CrossSection);
                }
                return myCssVM;
            }

        }
        public DiViewModelList<MaterialVM2> Material
        {
            get
            {
                if (myMaterialVM.IsEmpty) {
                    myMaterialVM.RewriteSource(myDataWrapper.Material);
                }
                return myMaterialVM;
            }
        }

        public virtual void AddCrossSection(CssVM3 sel)
        {
            NewCrossSectionDialog(CodeType.Unknown, null);
        }
        /// <summary>
        /// The return value is true whether or not the user picks a cross section; the outcome
        /// reaches onAfterchange, which gets vm after a rewrite or null on cancel.
        /// </summary>
        public virtual bool ChangeTypeCrossSection(CssVM3 vm, Action<CssVM3> onAfterchange)
        {
            CrossSectionHelper.NewCrossSectionDialogNavigator(new CssTypeFilter() { MaterialFilter = GetMaterialFilter(), CompositeCss = ShowCompositeCrossSection() },
                GetActualMaterial, myDataWrapper.Material,
                myDataWrapper.Context.Resolve<IDictionary<int, IUnitData>>(),
                GALVENO.ApplicationSettings.PreDesign.PreferredRounding.Rounded, CodeType.Unknown, (css) => {
                    CssVM3 csVM = null;
                    if (css != null)
                    {
                        // Replaces the data under the existing id, so the same view model vm stays
                        // valid and is handed back.
                        myDataWrapper.RewriteCrossSection(css, vm.Id);
                        csVM = vm;
                    }
                    onAfterchange?.Invoke(csVM);
                }, true);

            return true;
        }

        private MaterialMprlData GetActualMaterial(MaterialType materialType, CssType cssType)
        {
            IDefaultMaterial defaultMaterial = myDataWrapper.Context.Resolve<IDefaultMaterial>();

            // Only steel and concrete have defaults; any other material type throws
            // NotSupportedException inside the dialog.
            if (materialType == MaterialType.Steel) {
                return defaultMaterial.Steel;
            }
            else if (materialType == MaterialType.Concrete) {
                return defaultMaterial.Concrete;
            }
            else {
                throw new NotSupportedException();
            }
        }

        private bool ShowCompositeCrossSection()
        {
            // Composite cross sections are offered only when the running sub-application is
            // "beam".
            return SharedAppData.SubApp == "beam";
        }

        public void NewCrossSectionDialog(CodeType designCode, Action<CssVM3> callback)
        {
            // An empty material collection is passed as null rather than as an empty list.
            CrossSectionHelper.NewCrossSectionDialogNavigator(new CssTypeFilter() { MaterialFilter = GetMaterialFilter(), CompositeCss = ShowCompositeCrossSection() },
                GetActualMaterial, (myDataWrapper.Material.Count == 0) ? null : myDataWrapper.Material,
                myDataWrapper.Context.Resolve<IDictionary<int, IUnitData>>(),
                GALVENO.ApplicationSettings.PreDesign.PreferredRounding.Rounded, designCode, (css) => {
                    CssVM3 csVM = null;
                    if (css != null)
                    {
                        var csid = myDataWrapper.AddCrossSection(css);
                        // Finding the new view model is skipped when nobody will receive it;
                        // reading CrossSections here can also trigger the lazy fill.
                        if (callback != null)
                        {
                            csVM = CrossSections.List.FirstOrDefault((ob) => ob.Id == csid);
                        }
                    }
                    callback?.Invoke(csVM);
                }, true);
        }

        public void EditCrossSectionDialog(CssVM3 css, bool materialEdit = true)
        {
            // The dialog edits a clone, so cancelling leaves the stored cross section unchanged;
            // only a confirmed dialog pushes lib.ActualData back through OnUpdate.
            CrossSectionHelper.CreateLibItemVM(GetActualMaterial, materialEdit ? myDataWrapper.Material : null,
                materialEdit, css.Wrapper.CloneValue(), myDataWrapper.Context.Resolve<IDictionary<int, IUnitData>>(), GALVENO.ApplicationSettings.PreDesign.PreferredRounding.Rounded,
                (lib) => {
                    var wsLibDlg = new WsLibItemDialog(lib, (b) => {
                        if (b)
                        {
                            css.Wrapper.OnUpdate(lib.ActualData);
                            // Closing the view model's library item makes its next read rebuild
                            // the item from the updated data.
                            css.CloseLibItem();
                        }
                    });

                    wsLibDlg.ShowDialog();
                });
        }

        public void DirectNewCrossSectionDialog(CssVM3 basic, Action<CssVM3> callback, bool materialEdit = true)
        {
            CrossSectionHelper.DirectCrossSectionDialog(basic.Wrapper.CloneValue(), GetActualMaterial,
                materialEdit ? myDataWrapper.Material : null, materialEdit,
                myDataWrapper.Context.Resolve<IDictionary<int, IUnitData>>(),
                GALVENO.ApplicationSettings.PreDesign.PreferredRounding.Rounded,
                (css) =>
                {
                    CssVM3 csVM = null;
                    if (css != null)
                    {
                        var csid = myDataWrapper.AddCrossSection(css);
                        // Unlike NewCrossSectionDialog, the lookup always runs, because a callback
                        // is not required before the view model is looked up.
                        csVM = CrossSections.List.FirstOrDefault((ob) => ob.Id == csid);
                    }
                    callback?.Invoke(csVM);
                });
        }

        public void BeforeDeleteCss(int idCss)
        {
            myDataWrapper.BeforeDeleteCss(idCss);
        }
        public bool IsUsedCss(int idCss)
        {
            return myDataWrapper.IsUsedCss(idCss);
        }
        public void DeleteCrossSection(CssVM3 css)
        {
            myDataWrapper.CrossSection.DeleteItem(css.IDiWrapper);
        }

        /// <summary>
        /// For an id already in the wrapper, the data is rewritten in place and keeps its id;
        /// otherwise it is added and the id from AddCrossSection is recorded. Example: from {5, 9},
        /// where only 5 exists and adding 9 returns 12, the result is {5→5, 9→12}.
        /// </summary>
        protected Dictionary<int, int> SyncCss(Dictionary<int, CrossSectionData> from)
        {
            Dictionary<int, int> idCodesOff = new Dictionary<int, int>(from.Count);
            foreach (var fc in from)
            {
                int key = fc.Key;
                if (myDataWrapper.CrossSection.IsId(fc.Key))
                {
                    var dw = myDataWrapper.CrossSection[fc.Key] as CssDiWrapper2;
                    // Clears Data before RewriteFrom, then CanUpdate, for the id that already
                    // exists.
                    dw.Data = null;
                    dw.RewriteFrom(fc.Value);
                    myDataWrapper.CrossSection.CanUpdate(fc.Key);
                }
                else
                {
                    key = myDataWrapper.AddCrossSection(fc.Value);
                }

                idCodesOff.Add(fc.Key, key);
            }
            return idCodesOff;
        }

        /// <summary>
        /// Same merge as SyncCss, applied to materials through AddMaterial and MaterialDiWrapper2.
        /// </summary>
        protected Dictionary<int, int> SyncMat(Dictionary<int, MaterialData> from)
        {
            Dictionary<int, int> idCodesOff = new Dictionary<int, int>(from.Count);
            foreach (var fc in from)
            {
                int key = fc.Key;
                if (myDataWrapper.Material.IsId(fc.Key))
                {
                    var dw = myDataWrapper.Material[fc.Key] as MaterialDiWrapper2;
                    dw.Data = null;
                    dw.RewriteFrom(fc.Value);
                    myDataWrapper.Material.CanUpdate(fc.Key);
                }
                else
                {
                    key = myDataWrapper.AddMaterial(fc.Value);
                }

                idCodesOff.Add(fc.Key, key);
            }
            return idCodesOff;
        }

        public void DeleteUnusedMaterials()
        {
            myDataWrapper.DeleteUnusedMaterials();
        }

        public List<int> UnusedMaterials()
        {
            return myDataWrapper.FindUnusedMaterials();
        }

        public void ChangeTypeMaterial(MaterialVM2 vm, Action<MaterialVM2> onAfterchange)
        {
            CBaseDataWrapperHelper2.ChangeTypeMaterial(vm.Wrapper, myDataWrapper.Material, (b) =>
            {
                // The view model is passed on only when the helper reports a change; otherwise the
                // callback gets null.
                onAfterchange?.Invoke(b ? vm : null);
            });
        }

        public void CopyCrossSection(CssVM3 sel)
        {
            // A null selection is ignored.
            if (sel == null)
            { return; }
            myDataWrapper.CopyCrossSection(sel.Wrapper);
        }

        public bool MaterialsEditable()
        {
            return true;
        }
    }
}
