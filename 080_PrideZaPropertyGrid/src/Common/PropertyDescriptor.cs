using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Common;

/// <summary>
/// Describe a property.
/// </summary>
public sealed class PropertyDescriptor
{
    /// <summary>
    /// Initial property parameters.
    /// </summary>
    public PropertyParameters InitialParameters { get; }
    /// <summary>
    /// The unique controller identifier associated with this property.
    /// </summary>
    public string? ControlId { get; }
    /// <summary>
    /// Gets a property name.
    /// </summary>
    public string PropertyName { get; }
    /// <summary>
    /// Type expected by the preseter for this property value.
    /// <remarks>
    /// This value is used for selecting an appropriate property presenter. When this value is not specified,
    /// then the type of data stored in the property is used instead.
    /// </remarks>
    /// </summary>
    public Type? PresentedValueType { get; }
    /// <summary>
    /// Property group.
    /// </summary>
    public Group Group { get; }
    /// <summary>
    /// Sorting key
    /// </summary>
    public SortingKey SortingKey { get; }
    
    /// <summary>
    /// Create a new property descriptor within specified group with the given parameters, sorting key, and presented type.
    /// </summary>
    /// <param name="parameters">Initial parameters</param>
    /// <param name="sortingKey">Sorting key</param>
    /// <param name="name">Name of the property</param>
    /// <param name="controlId">Unique identifier of property presenter or filter that will be used for this property</param>
    /// <param name="group">Property group</param>
    /// <param name="presentedType">Type expected by the preseter for this property value.</param>
    public PropertyDescriptor(PropertyParameters parameters, SortingKey sortingKey, string name, string? controlId = null, Group? group = null, Type? presentedType = null)
    {
        // Only parameters and sortingKey are checked. The name is taken as given.
        Ensure.NotNull(parameters, nameof(parameters));
        Ensure.NotNull(sortingKey, nameof(sortingKey));
            
        this.InitialParameters = parameters;
        this.SortingKey = sortingKey;
        this.ControlId = controlId;
        this.PropertyName = name;
        // Group is never null, because a missing group becomes Group.NoGroup.
        this.Group = group ?? Group.NoGroup;
        // Null means the presenter is chosen by the stored data type.
        this.PresentedValueType = presentedType;
    }
    
    /// <summary>
    /// Returns a copy of the property descriptor with specific presenter value type set.
    /// </summary>
    /// <param name="presentedType">Type expected by the preseter for this property value.</param>
    public PropertyDescriptor WithPresentedValueType(Type presentedType)
    {
        // All other members are carried over unchanged, and this descriptor is not modified.
        return new PropertyDescriptor(this.InitialParameters, this.SortingKey, this.PropertyName, this.ControlId, this.Group, presentedType);
    }
}
