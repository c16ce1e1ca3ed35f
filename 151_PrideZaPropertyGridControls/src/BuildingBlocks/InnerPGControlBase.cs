/*
 * Abstract WPF user-control base for an inner property-grid editor of T values. Subclasses receive
 * presenter state through OnStateChanged and send edits back with RaiseValueSet, which forwards to
 * ValueSet. RaisePreviewValueSet forwards only the validation result to PropertyValidated and
 * ignores the value. IsReadOnly is stored through SetProperty, so PropertyChanged fires only on a
 * real change.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.Controls.BuildingBlocks;

public abstract class InnerPGControlBase<T> : UserControl, IInnerPGControl<T>, INotifyPropertyChanged
{
    private bool _isReadOnly;

    public event PropertyChangedEventHandler PropertyChanged;

    public abstract void OnStateChanged(PropertyPresenterState<T> state);

    public bool IsReadOnly
    {
        get => _isReadOnly;
        set => SetProperty(ref _isReadOnly, value);
    }

    public event SetValue<T> ValueSet;

    public event PropertyValidated PropertyValidated;

    protected virtual void RaisePreviewValueSet(T newValue, DataAccess.ValidationResult validation)
    {
        PropertyValidated?.Invoke(validation);
    }

    protected virtual void RaiseValueSet(T newValue, bool forceAnnounce = false, bool updateValue = false)
    {
        ValueSet?.Invoke(newValue, forceAnnounce, updateValue);
    }

    protected void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// The default equality comparer decides sameness, so an equal value leaves the field untouched
    /// and raises no notification.
    /// </summary>
    protected void SetProperty<T2>(ref T2 property, T2 value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T2>.Default.Equals(property, value))
        {
            return;
        }

        property = value;

        NotifyPropertyChanged(propertyName);
    }
}
