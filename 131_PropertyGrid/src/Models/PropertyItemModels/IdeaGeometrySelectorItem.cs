/*
 * A text-box property for a cross-section that holds read-only context (application state, code
 * type, material container, project and the section) and opens the cross-section editor. When the
 * editor reports a result, the item's value becomes the edited section's MPRLName. A
 * ChangedCrossSectionEventArgs carrying the section and the new and updated material lists is then
 * raised through DataChanged.
 */
using GALVENO.DataModel;
using GALVENO.ProjectData;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin;
using SyneLin.WsLibCssClient;
using SyneLin.WsLibCssService;
using PrideZa.Diagnostics;
using PrideZa.Mvvm.Command;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;

namespace PropertyGrid.Models.PropertyItemModels
{
    public partial class IdeaGeometrySelectorItem : IdeaTextBoxItem
    {
        #region Constructors
        /// <summary>
        /// Forwards to the fuller constructor with an empty tooltip.
        /// </summary>
        public IdeaGeometrySelectorItem(string label,
                                        IIdeaApplicationState state,
                                        MaterialType materialType,
                                        CodeType codeType,
                                        IContainer<IMaterial> materials,
                                        IIdeaProject project,
                                        ICrossSection css,
                                        bool editable,
                                        params IdeaComboItem[] propertyItems) : this(label, "", state, codeType, materials, project, css, propertyItems)
        { }
        #endregion Constructors

        #region Properties
        public override ObservableCollection<PropertyItem> ItemSource { get; set; }
        public ICommand EditCrossSectionCommand { get; }
        private CodeType CodeType { get; }
        private ICrossSection Css { get; }
        private IIdeaProject IdeaProject { get; }
        private IContainer<IMaterial> Materials { get; }
        public IIdeaApplicationState State { get; }
        #endregion Properties

        /// <summary>
        /// Executes the edit cross-section dialog.
        /// </summary>
        private void ExecuteEditCrossSectionDialog()
        {
            try
            {
                // The callback runs only when the helper invokes it. InternalValue is set before
                // DataChanged, so listeners already see the new name.
                CrossSectionHelper.EditCrossSection(
                    Css,
                    State,
                    new Action<ICrossSection, IList<IMaterial>, IList<IMaterial>>((editedCss, newMaterials, updatedMaterials) =>
                    {
                        InternalValue = editedCss.MPRLName;
                        DataChanged(new ChangedCrossSectionEventArgs() { ChangedCrossSection=editedCss,
                            NewMaterials = (IList<IMaterial>)newMaterials,
                            UpdatedMaterials = (IList<IMaterial>)updatedMaterials
                        });
                    }));
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown; InternalValue stays unchanged unless the
                // callback already ran.
                ideaLogger.LogError("Edit cross-section failed.", ex);
            }
        }

        /// <summary>
        /// One logger is shared by all instances of this class.
        /// </summary>
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("checkbot.MaterialsTab.SelectMaterialDialog");
    }
}
