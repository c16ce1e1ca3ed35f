/*
 * Bindable wrapper over a bolt assembly that stores its bolt, grade, nut and washer choices as
 * pairs of table ID and element ID. Getters turn each pair back into a header through GetElement,
 * which searches the given storage and falls back to the User storage. Setters write both IDs from
 * the chosen header and raise a change notification. The select-grade command opens a filtered
 * MprlClient dialog and feeds its choice through the BoltGrade setter.
 */
namespace SyneLin.MprlClient.ViewModel;

using CommunityToolkit.Mvvm.Input;
using SyneLin.MprlModel;
using SyneLin.MprlModel.Fasteners;
using SyneLin.MprlModel.MaterialValues;
using SyneLin.MprlModel.StorageManager;
using SyneLin.MprlModel.Utilities;
using PrideZa.Css.Utils;
using PrideZa.Mvvm.Vm;
using System;
using System.Linq;
using System.Windows;


public partial class BoldAssemblyVM : BindableBase {

    /// <summary>
    /// The wrapped assembly; every property reads and writes its IDs and flags directly, so changes
    /// land on the model at once.
    /// </summary>
    private readonly IBoltAssembly _elem;
    /// <summary>
    /// First storage searched when resolving IDs; the User storage is used only when this one has
    /// no matching table.
    /// </summary>
    private readonly IStorage _storage;

    public BoldAssemblyVM(IBoltAssembly elem, IStorage storage) {
        _elem = elem;
        _storage = storage;
    }

    public IBoltAssembly Element => _elem;

    /// <summary>
    /// Read-only display name of the chosen bolt; gives an empty string when the lookup yields
    /// null.
    /// </summary>
    public string SelectedBolt {
        get {
            IMprlElementHeader bolt = GetElement(_elem.SelectedBoltTableID, _elem.SelectedBoltID);
            if (bolt == null) {
                return "";
            }
            return bolt.Name;                
        }
    }

    public IMprlElementHeader BoltGrade {
        get {
            return GetElement(_elem.BoltGradeTableID, _elem.BoltGradeID);
        }
        set {
            // Both IDs are copied from the header, so a later read resolves to the same element
            // through GetElement.
            _elem.BoltGradeTableID = value.DatabaseTableUniqueId;
            _elem.BoltGradeID = value.UniqueElementId;
            RaisePropertyChanged(nameof(BoltGrade));
        }
    }

    public bool Preloaded {
        // Requires the element to also implement IBoltAssembly2; the as-cast gives null otherwise.
        get => (_elem as IBoltAssembly2).Preloaded;
        set => (_elem as IBoltAssembly2).Preloaded = value;
    }

    public IMprlElementHeader SelectedNut {
        get {
            return GetElement(_elem.SelectedNutTableID, _elem.SelectedNutID);
        }
        set {
            _elem.SelectedNutTableID = value.DatabaseTableUniqueId;
            _elem.SelectedNutID = value.UniqueElementId;
            RaisePropertyChanged(nameof(SelectedNut));
        }
    }

    /// <summary>
    /// This and WasherAtNut pass straight through to the element and raise no change notification.
    /// </summary>
    public bool WasherAtHeat {
        get {
            return _elem.WasherAtHeat;
        }
        set {
            _elem.WasherAtHeat = value;
        }
    }

    public bool WasherAtNut {
        get {
            return _elem.WasherAtNut;
        }
        set {
            _elem.WasherAtNut = value;
        }
    }

    public IMprlElementHeader SelectedWasher {
        get {
            return GetElement(_elem.SelectedWasherTableID, _elem.SelectedWasherID);
        }
        set {
            _elem.SelectedWasherTableID = value.DatabaseTableUniqueId;
            _elem.SelectedWasherID = value.UniqueElementId;
            RaisePropertyChanged(nameof(SelectedWasher));
        }
    }

    private IMprlElementHeader GetElement(Guid tableID, Guid elemID) {
        // GetTable returning null means this storage lacks the table, which triggers the User
        // storage fallback.
        var tables = _storage.GetTable(tableID);
        if (tables == null) {
            tables = StorageManager.Instance.GetStorageByType(StorageType.User).GetTable(tableID);
        }
        // First throws InvalidOperationException when the table holds no element with this ID, so
        // IDs must point at an existing entry.
        return tables.First(x => x.UniqueElementId == elemID);
    }

    /// <summary>
    /// The toolkit generates a SelectBoltGradeCommand from this method, which is why the class is
    /// partial.
    /// </summary>
    [RelayCommand]
    private void OnSelectBoltGrade() {
        var client = new MprlClient(StorageType.User);

        // Limits the picker to steel tables matching the assembly's country code.
        var filter = new MprlFilter() {
            ContainerType = TableContainerType.Table,
            MaterialFilter = MaterialType.Steel,
            CountryCodeFilter = Element.CountryCode
        };

        client.ShowDialog(filter, Application.Current.MainWindow);
        // A null selection, such as a cancelled dialog, leaves the current grade unchanged.
        if (client.SelectedItem != null) {
            BoltGrade = client.SelectedItem;
        }
    }     
}
