using System;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.Builder
{
    /// <summary>
    /// A configured group: the group itself and its descriptor.
    /// </summary>
    public interface IGroupConfiguration
    {
        Group GetGroup();

        GroupDescriptor GetDescriptor();
    }

    /// <summary>
    /// A configured property and its descriptor.
    /// </summary>
    public interface IPropertyDescriptorConfigurator
    {
        Property GetProperty();

        PropertyDescriptor GetDescriptor();
    }

    /// <summary>
    /// A configured property of objects of TType: how its value is read, written and converted.
    /// </summary>
    public interface IPropertyDataAccessConfigurator<TType>
    {
        Property GetProperty();

        Func<TType, object> GetGetter();

        Func<TType, object, SetResult> GetSetter();

        Func<object, object> GetValueConverterToGet();

        Func<object, object> GetValueConverterToSet();
    }

    /// <summary>
    /// A property configuration.
    /// </summary>
    public interface IPropertyConfigurator
    {
    }
}
