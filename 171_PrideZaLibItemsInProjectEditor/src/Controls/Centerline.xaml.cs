/*
 * Property-grid editor for one ThinWalledSectCenterline value. Each state change caches the
 * presented value, and the edit command sends that value with a write-back callback to the
 * thin-walled section dialog command.
 */
using CommunityToolkit.Mvvm.Input;
using SyneLin.GeometricItems;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.Presentation.Properties;
using PrideZa.PropertyGrid.WsLib;
using System.Diagnostics.CodeAnalysis;
using System.Resources;

namespace PrideZa.LibItemsInProjectEditor.Controls;
public partial class CenterlineControl : StandardPGControl<ThinWalledSectCenterline>
{
    ThinWalledSectCenterline _data;
    public CenterlineControl()
    {
        InitializeComponent();
        DataContext = this;
    }

    protected override void OnStateChanged(PropertyPresenterState<ThinWalledSectCenterline> state)
    {
        base.OnStateChanged(state);
        // The edit command uses whatever value the latest state delivered, so it always acts on
        // the value currently shown.
        _data = state.PropertyValue.SingleValue;

        // A new state can change IsReadOnly, so the derived flag is announced again for anything
        // bound to it.
        NotifyPropertyChanged(nameof(EditCommandCanExecute));
    }

    #region Commands  
    public bool EditCommandCanExecute => !IsReadOnly;
    /// <summary>
    /// The RelayCommand generator wraps EditButton in a command whose CanExecute reads
    /// EditCommandCanExecute, so read-only presenters cannot open the dialog.
    /// </summary>
    [RelayCommand(CanExecute = nameof(EditCommandCanExecute))]
    public void EditButton()
    {
        // The tuple carries the current centerline and a callback that hands the edited centerline
        // to SetValue.
        InvokeCommand(LibItemCommands.OpenThinWalledSectionDialog, (_data, new Action<ThinWalledSectCenterline>(e => SetValue(e, true, true))));
    }
    #endregion
}
