namespace PrideZa.ConnectionSharedSettings.UI.Controls
{
    using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
    using PrideZa.ConnectionSharedSettings.UI.Services;
    using PrideZa.ConnectionSharedSettings.UI.Views;
    using PrideZa.Mvvm.Command;
    using PrideZa.PropertyGrid.Controls;
    using PrideZa.PropertyGrid.Presentation.Properties;
    using PrideZa.SharedSettings.UI;
    using SyneLin.MprlModel;
    using SyneLin.WsLibCssService;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Material selector used in CSS (DB) configuration.
    /// </summary>
    public partial class ProjSettMaterialSelector : StandardPGControl<MprlItemIdentifier>
    {
        /// <summary>
        /// Used for second global column name. See <seealso cref="PGContainerItem._actualLabelColumnSharedSizeGroup"/>.
        /// </summary>
        private const string ElementNameColumnSharedSizeGroup = "pg_elementNameColumnDefault";

        /// <summary>
        /// Holds the internal instance of <see cref="MprlItemIdentifier"/>.
        /// </summary>
        private MprlItemIdentifier _mprlItemIdentifier = null!;

        /// <summary>
        /// Gets the MPRL Service.
        /// </summary>
        private MprlDataProviderService _mprlService = null!;

        /// <summary>
        /// Name of the element matching the GUID difined in <seealso cref="_mprlItemIdentifier"/>.
        /// </summary>
        private string _elementName = null!;

        private MaterialType _materialType = MaterialType.AnchorBolt;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjSettMaterialSelector"/> class.
        /// </summary>
        public ProjSettMaterialSelector()
        {
            InitializeComponent();

            DataContext = this;

            AddCommand = new DelegateCommand(() => OnAddItem());
        }

        /// <summary>
        /// Gets or sets the command for adding an item.
        /// </summary>
        public ICommand? AddCommand { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the currently selected element and the retangular table with elemets.
        /// </summary>
        public MprlItemIdentifier MprlItemIdentifier
        {
            get => _mprlItemIdentifier;
            // The setter first pushes the value to the property grid, then stores it and raises
            // the change notification.
            set => SetNewValue(value);
        }

        /// <summary>
        /// Gets or sets name of the element matching the GUID difined in <seealso cref="_mprlItemIdentifier"/>.
        /// The element name is lasy loaded from database with no notification, as the value is initialised after the value.
        /// </summary>
        public string? ElementName
        {
            get
            {
                // The lookup runs only while the name is null or empty. If the service keeps
                // returning no name, it is queried on every read.
                if (string.IsNullOrEmpty(_elementName))
                {
                    // This needs _mprlService, which is created in OnStateInitialized. A read
                    // before that point fails.
                    _elementName = _mprlService!.GetElementName(_mprlItemIdentifier!);
                }

                return _elementName;
            }

            set => SetProperty(ref _elementName, value);
        }

        private void SetNewValue(MprlItemIdentifier mprlItemIdentifier)
        {
            SetValue(mprlItemIdentifier, false, false);
            _mprlItemIdentifier = mprlItemIdentifier;
            NotifyPropertyChanged(nameof(MprlItemIdentifier));
        }

        /// <summary>
        /// Initializes the state.
        /// </summary>
        protected override void OnStateInitialized(PropertyPresenterState<MprlItemIdentifier> state)
        {
            base.OnStateChanged(state);

            var codeType = state.Parameters.Get(Parameters.CodeType, CodeType.NONE);
            _materialType = state.Parameters.Get(Parameters.MaterialType, MaterialType.Unknown);
            _mprlService = new MprlDataProviderService(codeType);

            var newMprlItemIdentifier = state.PropertyValue.SingleValue;

            // Direct assignation to avoid the notification
            _elementName = _mprlService.GetElementName(newMprlItemIdentifier);
            SetNewValue(newMprlItemIdentifier);
        }

        /// <summary>
        /// When the bound items have been changed. Recalculate the element name.
        /// </summary>
        protected override void OnStateChanged(PropertyPresenterState<MprlItemIdentifier> state)
        {
            var newMprlItemIdentifier = state.PropertyValue.SingleValue;

            // The name is found by scanning the items of the identifier's table for a matching
            // item id.
            var elements = GetElementsData(newMprlItemIdentifier.TableId);

            // If there is no match, the name becomes null. The getter then falls back to a service
            // lookup on the next read.
            _elementName = elements.FirstOrDefault(e => e.UniqueElementId == newMprlItemIdentifier.ItemId)?.Name;
            NotifyPropertyChanged(nameof(ElementName));
        }

        /// <summary>
        /// Gets the necessary column structure corresponding to particular data.
        /// </summary>
        protected override IEnumerable<ColumnDefinition> GetColumnDefinitions()
        {
            // There are three columns: the shared label column, an element-name column whose width
            // is shared through its size group, and a star column that takes the rest.
            return new ReadOnlyCollection<ColumnDefinition>(new ColumnDefinition[]
                {
                    new ColumnDefinition() { Width = GridLength.Auto, SharedSizeGroup = _actualLabelColumnSharedSizeGroup },
                    new ColumnDefinition() { Width = GridLength.Auto, SharedSizeGroup = ElementNameColumnSharedSizeGroup },
                    new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) },
                });
        }

        private void OnAddItem()
        {
            // Anchor bolts are picked from whole cross-section tables in a separate dialog, not
            // from items of a table.
            if (_materialType == MaterialType.AnchorBolt)
            {
                OnAddItemCssLibrary();
                return;
            }

            string caption = Properties.Resources.MaterialCaption;
            switch (_materialType)
            {
                case MaterialType.Bolt:
                    caption = Properties.Resources.BoltAssembly;
                    break;
            }

            // Only Bolt changes the caption. Every other non-anchor type keeps the material
            // caption.
            bool isBoltMatrerial = _materialType == MaterialType.Bolt;

            IList<DatabaseTableDescription> tables = _mprlService.GetSteelMaterialTables(_materialType);
            IList<IMprlElementHeader> items;
            if (isBoltMatrerial)
            {
                // the GUID of tableUnoqeID for Bolt is GUID for grade => get grades instead of diameter
                tables = _mprlService.GetBoltGradesFromFastener();
                items = _mprlService.GetBoltDiameters((tables.FirstOrDefault(t => t.TableUniqueID == _mprlItemIdentifier.TableId) ?? tables.First()).TableUniqueID);
            }
            else
            {
                // If the current table is not in the list, the first table is used. First throws
                // when there are no tables.
                DatabaseTableDescription? tableDescription =
                    tables.FirstOrDefault(t => t.TableUniqueID == _mprlItemIdentifier.TableId) ?? tables.First();
                items = GetElementsData(tableDescription.TableUniqueID);
            }

            var dialog = new DataSelectorTwoColumnsDialog(caption, items, tables, _mprlService, _mprlItemIdentifier);

            if (dialog.ShowDialog() == true)
            {
                SetSelectedValue(dialog.SelectedElement);
            }
        }

        /// <summary>
        /// Handles the event of selecting an item from the library.
        /// </summary>
        private void OnAddItemCssLibrary()
        {
            // Each table becomes a header with an empty element id, so a pick stores the table id
            // together with Guid.Empty as the item.
            var items = _mprlService.GetCssTables().Select(x => new MprlElementHeader()
            {
                DatabaseTableUniqueId = x.TableUniqueID,
                ElementTableType = TableContainerType.Unknown,
                Name = x.TableName,
                UniqueElementId = Guid.Empty
            }).ToList<IMprlElementHeader>();

            var dialog = new DataSelectorDialog(
                Properties.Resources.CleatSectionLibrary,
                items,
                showTableColumnName: false);

            if (dialog.ShowDialog() == true)
            {
                SetSelectedValue(dialog.SelectedValue);
            }
        }

        private void SetSelectedValue(IMprlElementHeader selectedElement)
        {
            // The existing identifier instance is changed in place, not replaced.
            _mprlItemIdentifier.TableId = selectedElement.DatabaseTableUniqueId;
            _mprlItemIdentifier.ItemId = selectedElement.UniqueElementId;

            // Do not start the name look up.
            ElementName = selectedElement.Name;
            // Unlike the setter path, this call passes fireEvent true.
            SetValue(_mprlItemIdentifier, fireEvent: true, setGlobal: false);
        }

        private IList<IMprlElementHeader> GetElementsData(Guid tableUniqueID)
        {
            return _mprlService.GetSteelMaterialItems(tableUniqueID);
        }
    }
}
