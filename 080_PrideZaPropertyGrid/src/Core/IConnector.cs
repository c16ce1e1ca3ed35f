using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Core.Groups;
using PrideZa.PropertyGrid.Core.Properties;

namespace PrideZa.PropertyGrid.Core
{
    /// <summary>
    /// Hands out the stores of properties and groups and their descriptors.
    /// </summary>
    public interface IConnector
    {
        IPropertyStore<T> GetStore<T>(Property property);

        IGroupStore GetStore(Group group);

        PropertyDescriptor GetDescriptor(Property property);

        GroupDescriptor GetDescriptor(Group group);
    }

    /// <summary>
    /// The properties the grid shows, published when their set changes.
    /// </summary>
    public interface IPropertyContainer : IObservable<IReadOnlyCollection<Property>>
    {
        IReadOnlyCollection<Property> State { get; }
    }
}
