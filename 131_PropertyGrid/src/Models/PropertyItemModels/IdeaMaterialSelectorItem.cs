/*
 * A drop-down of materials: each option's label is a material's name, and its value is the
 * material object. Choosing in the GUI copies the option's material into InternalValue. Setting
 * SelectedValue from outside selects the matching option and raises a ChangedMaterialEventArgs
 * through DataChanged. The add command runs a system material dialog asynchronously, converts the
 * choice, appends it when no option has the same name, and raises an AddMaterialEventArgs.
 */
using GALVENO.DataModel;
using GALVENO.ProjectData;
using GALVENO.StructModel.Libraries.Material;
using SyneLin;
using SyneLin.WsLibCssService;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.AppErrorHandler.Services;
using PrideZa.Diagnostics;
using PrideZa.Mvvm.Command;
using PropertyGrid.Extra;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace PropertyGrid.Models.PropertyItemModels
{
    public class IdeaMaterialSelectorItem : IdeaComboBox
    {
        #region Constructors

        public IdeaMaterialSelectorItem(string label, string tooltip, MaterialType materialType, IIdeaApplicationState state, CodeType codeType, IContainer<IMaterial> stateMaterialContainer, IIdeaProject project, int defaultIndex = 0, params IdeaComboItem[] propertyItems) : base(label, tooltip, defaultIndex, propertyItems)
        {
            AddMaterialCommand = new DelegateCommand(ExecuteAddMaterialDialogAsync);
            MaterialType = materialType;
            CodeType = codeType;
            Materials = stateMaterialContainer;
            IdeaProject = project;
            State = state;
            // With a null container only the given items are listed. Steel, concrete and bolt
            // grade are the only types filtered in, so any other material type adds nothing.
            if (Materials != null)
            {
                if (materialType == MaterialType.mtSteel)
                {
                    foreach (var temp in Materials.Where(temp => temp is IMatSteel))
                    {
                        ItemSource.Add(new IdeaComboItem(temp.Name, temp));
                    }
                }
                else if (materialType == MaterialType.mtConcrete)
                {
                    foreach (var temp in Materials.Where(temp => temp is IMatConcrete))
                    {
                        ItemSource.Add(new IdeaComboItem(temp.Name, temp));
                    }
                }
                else if (materialType == MaterialType.mtBolt)
                {
                    foreach (var temp in Materials.Where(temp => temp is IMatBoltGrade))
                    {
                        ItemSource.Add(new IdeaComboItem(temp.Name, temp));
                    }
                }
            }
            // Notifies bindings so the list is re-read after the materials were appended.
            OnPropertyChanged(nameof(ItemSource));
        }

        /// <summary>
        /// Same as the first constructor but with an empty tooltip; state and materialType come in
        /// the other order here.
        /// </summary>
        public IdeaMaterialSelectorItem(string label, IIdeaApplicationState state, MaterialType materialType, CodeType codeType, IContainer<IMaterial> stateMaterialContainer, IIdeaProject project, int defaultIndex = 0, params IdeaComboItem[] propertyItems) : this(label, "", materialType, state, codeType, stateMaterialContainer, project, defaultIndex, propertyItems)
        { }
        #endregion Constructors

        #region Properties

        public ICommand AddMaterialCommand { get; }
        public CodeType CodeType { get; }
        public IIdeaProject IdeaProject { get; }
        public override ObservableCollection<PropertyItem> ItemSource { get; set; }
        public IContainer<IMaterial> Materials { get; }
        public MaterialType MaterialType { get; }
        public IIdeaApplicationState State { get; }

        /// <summary>
        /// Value inserted from GUI.
        /// </summary>
        public override IdeaComboItem SelectedItem
        {
            get => base.SelectedItem;
            set
            {
                base.SelectedItem = value;
                // A cleared selection (null) keeps InternalValue, as an unmatched SelectedValue does.
                if (value != null)
                {
                    // InternalValue receives the option's material, because each option was built
                    // with its material as its value.
                    InternalValue = value.InternalValue;
                }
                OnPropertyChanged(nameof(SelectedItem));
            }
        }

        /// <summary>
        /// Value inserted from outside, from Json Value etc.
        /// </summary>
        public override object SelectedValue
        {
            get => base.SelectedValue;
            set
            {

                // The base setter returns early when there are no options, but this override still
                // raises DataChanged. The value must be an IMaterial or null because of the cast.
                // The base's RefreshItemAndValue and IntializeBasedOnAttributes also assign
                // SelectedValue, so they raise this event through the override.
                base.SelectedValue = value;
                OnPropertyChanged(nameof(SelectedValue));
                DataChanged(new ChangedMaterialEventArgs()
                {
                    ChangedMaterial = (IMaterial)value
                });
            }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// The method is async void, so exceptions from either awaited step are caught here and
        /// passed to the error handler rather than to the caller.
        /// </summary>
        private async void ExecuteAddMaterialDialogAsync()
        {
            try
            {
                    var exeData = await PropertyGrid.Extra.ExecuteSystemMaterial.ExecuteAddSystemMaterialDialogAsync(this.CodeType, this.MaterialType);

                    // With no element chosen, the method returns without changing anything.
                    if (exeData.MprlElement == null)
                    {
                        return;
                    }
                    // A null result from the conversion also ends the method without change.
                    var material = await PropertyGrid.Extra.ExecuteSystemMaterial.ConvertToIMaterialAsync(exeData, this.CodeType, Materials, IdeaProject);

                    if (material == null)
                    {
                        return;
                    }

                    // A deferred query that matches options by material name; every option's
                    // SelectValue must be an IMaterial for the cast.
                    var el = ItemSource.Select(temp => new { temp, name = ((IMaterial)((IdeaComboItem)temp).SelectValue).Name })
                                       .Where(c => c.name == material.Name)
                                       .Select(c => c.temp); ;
                    // An existing name adds nothing and raises no event. First evaluates el again
                    // after the Add, so it finds the option just appended, and NewMaterial is that
                    // material.
                    if (!el.Any())
                    {
                        ItemSource.Add(new IdeaComboItem(material.Name, material));
                        DataChanged(new AddMaterialEventArgs()
                        {
                            NewMaterial = (IMaterial)((IdeaComboItem)el.First()).SelectValue
                        });
                    }
            }
            catch (Exception ex)
            {

                await errorHandler.HandleErrorAsync(ideaLogger, ex, "Add material failed.");
            }
        }
        #endregion Methods

        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("checkbot.MaterialsTab.SelectMaterialDialog");

        /// <summary>
        /// Each instance gets its own handler from the factory.
        /// </summary>
        private IErrorHandler errorHandler = ErrorHandlerFactory.GetErrorHandlerInstance();

    }
}
