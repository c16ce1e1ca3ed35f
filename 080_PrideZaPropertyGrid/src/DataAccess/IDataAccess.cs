using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;

namespace PrideZa.PropertyGrid.DataAccess
{
    /// <summary>
    /// Lists the properties of a data type and gives their getters and setters.
    /// </summary>
    public interface IDataAccess
    {
        bool CanHandle(DataType type);

        IReadOnlyCollection<Property> List(IDataAccessContext context, DataType type);

        Func<IDataAccessContext, object, object> Get(Property property);

        Func<IDataAccessContext, object, object, SetResult> Set(Property property);
    }

    /// <summary>
    /// A data access whose values are converted on the way out and on the way in.
    /// </summary>
    public interface IDataAccessConvertor : IDataAccess
    {
        Func<object, object> GetGetterConvertor(Property property);

        Func<object, object> GetSetterConvertor(Property property);
    }

    /// <summary>
    /// Offers the data accesses that serve a data type.
    /// </summary>
    public interface IDataAccessSelector
    {
        IEnumerable<IDataAccess> Get(DataType type);
    }

    /// <summary>
    /// Tells the data type of an object; null when it does not know the object.
    /// </summary>
    public interface IDataTypeConverter
    {
        DataType Convert(object obj);
    }

    /// <summary>
    /// Reads, writes and lists properties through the registered data accesses.
    /// </summary>
    public interface IDataAccessService
    {
        object Get(object instance, Property property);

        IReadOnlyCollection<Property> List(DataType type);

        SetResult Set(object instance, Property property, object value);
    }

    /// <summary>
    /// The context a data access runs in; IsInitialization is set while the grid is built anew.
    /// </summary>
    public interface IDataAccessContext : IPropertyServiceContextUnsafe
    {
        bool IsInitialization { get; }
    }

    /// <summary>
    /// Gives the descriptor of a property; null for a property it does not know.
    /// </summary>
    public interface IPropertyMetainfoSource
    {
        PropertyDescriptor GetPropertyDescriptors(Property property);
    }

    /// <summary>
    /// Gives the descriptor of a group; null for a group it does not know.
    /// </summary>
    public interface IGroupMetainfoSource
    {
        GroupDescriptor GetGroupDescriptors(Group group);
    }

    public enum ValidationErrorSeverity
    {
        Error,
    }
}
