using System.Collections.Generic;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.Common
{
    /// <summary>
    /// What mutators, validators and events see of the grid: the edited objects, their data and the
    /// state of each property, and the bag shared through one change.
    /// </summary>
    public interface IPropertyServiceContext
    {
        IReadOnlyList<object> Objects { get; }

        IReadOnlyDictionary<Property, PropertyState> Properties { get; }

        IReadOnlyList<ObjectData> ObjectData { get; }

        IPropertyChangeScope Scope { get; }
    }

    /// <summary>
    /// A context that also reads and writes the objects' data directly.
    /// </summary>
    public interface IPropertyServiceContextUnsafe : IPropertyServiceContext
    {
        IDataAccessService DataAccessService { get; }

        IReadOnlyCollection<Property> List(DataType type);

        object? Get(object instance, Property property);

        SetResult Set(object instance, Property property, object? value);
    }

    /// <summary>
    /// Key-value bag shared through one property change.
    /// </summary>
    public interface IPropertyChangeScope
    {
        object Get(string key, object defaultValue = null);

        bool TryGet(string key, out object value);

        void Set(string key, object value);
    }

    /// <summary>
    /// Anything that carries property parameters.
    /// </summary>
    public interface IPropertyParametersProvider
    {
        PropertyParameters Parameters { get; }
    }
}
