using System.Collections.Generic;
using System.Collections.Immutable;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.Mutators
{
    /// <summary>
    /// Changes property parameters (visibility, read-only ...) in answer to the grid's events; a
    /// mutator takes part only while enabled for the edited objects.
    /// </summary>
    public interface IPropertyMutator
    {
        bool IsEnabled(IPropertyServiceContext context);
    }

    /// <summary>
    /// Runs when the grid is built for its objects.
    /// </summary>
    public interface IInitializePropertyMutator : IPropertyMutator
    {
        IPropertyMutatorOutput OnInitialize(IPropertyServiceContext context);
    }

    /// <summary>
    /// Runs after a property's value changed.
    /// </summary>
    public interface IValuePropertyMutator : IPropertyMutator
    {
        IPropertyMutatorOutput OnValueChange(IPropertyServiceContext context, Property property);
    }

    /// <summary>
    /// Runs once after the values of one edit were set.
    /// </summary>
    public interface IValuesSetPropertyMutator : IPropertyMutator
    {
        IPropertyMutatorOutput OnValuesSet(IPropertyServiceContext context);
    }

    /// <summary>
    /// Runs on a named signal raised on the grid.
    /// </summary>
    public interface ISignalPropertyMutator : IPropertyMutator
    {
        IPropertyMutatorOutput OnSignal(IPropertyServiceContext context, string signal);
    }

    /// <summary>
    /// The changes of a mutator: parameters for all properties, per property, and user data per
    /// object.
    /// </summary>
    public interface IPropertyMutatorOutput
    {
        PropertyParameters GetGlobalParametersChanges();

        IEnumerable<(Property Property, PropertyParameters Parameters)> GetParametersChanges();

        IEnumerable<(object Obj, ImmutableDictionary<string, object> UserData)> GetObjectUserDataChanges();
    }
}
