/*
 * View-model counterpart of the inner editor base: it derives from BindableBase instead of a
 * control and adds IsVisible, which starts true, next to IsReadOnly. Subclasses report validation
 * through RaisePropertyValidated and committed values through RaiseSetValue, and both do nothing
 * when no handler is attached.
 */
using PrideZa.Mvvm.Vm;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Presentation.Properties;

namespace PrideZa.PropertyGrid.Controls.BuildingBlocks;

public abstract class InnerPGControlViewModelBase<T> : BindableBase, IInnerPGControl<T>
{
    private bool _isReadOnly;

    public abstract void OnStateChanged(PropertyPresenterState<T> state);

    public bool IsReadOnly
    {
        get => _isReadOnly;
        set => SetProperty(ref _isReadOnly, value);
    }

    private bool _isVisible = true;

    public bool IsVisible
    {
        get => _isVisible;
        set => SetProperty(ref _isVisible, value);
    }

	public event SetValue<T> ValueSet;
	public event PropertyValidated PropertyValidated;

    protected virtual void RaisePropertyValidated(ValidationResult validation)
    {
        PropertyValidated?.Invoke(validation);
    }

    protected virtual void RaiseSetValue(T newValue, bool forceAnnounce = false, bool updateValue = false)
    {
        ValueSet?.Invoke(newValue, forceAnnounce, updateValue);
    }
}
