/*
 * Lets the user pick one material of a single type from a live list, and writes the chosen
 * material back as the edited property value. On initialization the slot-type parameter picks the
 * material type, which filters the materials feed into MaterialView items. Setting SelectedId,
 * from the UI, a state change or the Add callback, looks up the matching item and pushes its data
 * through SetValue.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using SyneLin.WsLibCssService;
using PrideZa.Controls;
using PrideZa.Mvvm;
using PrideZa.Mvvm.Dialogs;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.UserControls;
using PrideZa.PropertyGrid.WsLib;
using PrideZa.PropertyGrid.Controls;
using PrideZa.UserMprl;
using PrideZa.UserMprl.CssData;
using PrideZa.CssDialogTest.LibraryDialog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Subjects;

namespace PrideZa.CssDialogTest.Controls
{
    public partial class MaterialControl : PGControl<MaterialMprlData>
    {
        public MaterialControl()
        {
            this.InitializeComponent();
            // Bindings in the markup resolve against this control's own observable properties.
            this.DataContext = this;
        }

        [ObservableProperty]
        private bool _editCommandCanExecute;

        [ObservableProperty]
        private bool _isMixedValues;
        private MaterialType _materialType;

        /// <summary>
        /// Replacing the list also raises a change for SelectedId, so the selection is re-read
        /// against the new items.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(SelectedId))]
        private List<MaterialView> _materialList = new List<MaterialView>();

        private int _selectedId;

        /// <summary>
        /// ToString returns the material name, which gives list controls their display text.
        /// </summary>
        public sealed record MaterialView(MaterialData MaterialData)
        {
            public int Id => this.MaterialData.IdMprl.Id;

            public MaterialMprlData Data => this.MaterialData.IdMprl;

            public override string ToString() => this.MaterialData.IdMprl.Name;
        }

        public int SelectedId
        {
            get => _selectedId;
            set
            {
                // SetProperty returns false for an unchanged id, so SetValue only runs on a real
                // change. Single throws unless exactly one item has that id.
                if (SetProperty(ref _selectedId, value))
                {
                    this.SetValue(this.MaterialList.Single(x => x.Id == value).Data, false, false);
                }
            }
        }

        protected override void OnStateInitialized(PropertyPresenterState<MaterialMprlData> state)
        {
            base.OnStateChanged(state);

            this.IsMixedValues = state.PropertyValue.IsMixedValues;

            // Without this parameter, _materialType keeps its default value and the list is
            // filtered by that.
            if (state.Parameters.TryGet(MaterialHandlerHelpers.SlotTypeParameter, out MaterialSlotType slotType))
            {
                this._materialType = slotType switch
                {
                    MaterialSlotType.Steel => MaterialType.Steel,
                    MaterialSlotType.Bolt => MaterialType.Bolt,
                    MaterialSlotType.Concrete => MaterialType.ConcreteCs,
                    _ => throw new NotImplementedException(),
                };
            }

            MaterialMprlData mat = state.PropertyValue.SingleValue;
            // Writing the field directly avoids the setter, so initialization does not push a
            // value back through SetValue.
            this._selectedId = mat.Id;

            // The filter reads _materialType, so it must be set before this point. For example, a
            // Bolt slot keeps only Bolt materials.
            IDataFeed<List<MaterialView>> matListFeed = this.GetDataFeed<Dictionary<int, MyMaterialData>>(
                MaterialHandlerHelpers.MaterialsFeed)
                .Select(x => x
                        .Where(b => b.Value.Data.IdMprl.Type == this._materialType)
                        .Select(y => new MaterialView(y.Value.Data)).ToList());

            // Subscribing keeps the list current on later feed updates. GetValue then fills it
            // with the feed's present contents.
            matListFeed.Subscribe(x => this.MaterialList = x);
            this.MaterialList = matListFeed.GetValue();

            if (state.Parameters.TryGet(LibItemParameters.MaterialCanEdit, out bool canEdit))
            {
                this.EditCommandCanExecute = canEdit;
            }

            // Because the field was set directly, this notification makes the UI show the initial
            // selection.
            this.OnPropertyChanged(nameof(this.SelectedId));
        }

        protected override void OnStateChanged(PropertyPresenterState<MaterialMprlData> state)
        {
            base.OnStateChanged(state);
            this.IsMixedValues = state.PropertyValue.IsMixedValues;
            MaterialMprlData mat = state.PropertyValue.SingleValue;
            // If the new id is not in the current list, Single in the setter throws.
            this.SelectedId = mat.Id;
        }

        [RelayCommand]
        private void Add()
        {
            // The handler receives the material type and a callback. The callback selects the new
            // id, which must already be in MaterialList.
            this.InvokeCommand(MaterialHandlerHelpers.AddMaterialCommand, (_materialType, new Action<int>((int id) =>
            {
                this.SelectedId = id;
            })));
        }

        [RelayCommand(CanExecute = nameof(EditCommandCanExecute))]
        private void Edit()
        {
        }
    }
}
