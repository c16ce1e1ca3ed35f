/*
 * Resolves property and group descriptors from registered metainfo sources and caches the result
 * per Property or Group key. Sources are asked in registration order, and the first non-null
 * answer wins. If a source throws, the exception is logged and rethrown, and a missing descriptor
 * raises ArgumentException. Entries are only ever added to the caches, never replaced or removed.
 * So a descriptor found once stays in use even if a source registered later would answer
 * differently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.Diagnostics;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Core;

internal class MetainfoManager
{
    private static readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("pg.core.metainfomanager");

    /// <summary>
    /// The caches are keyed by the Property and Group values, so their equality decides which
    /// lookups share an entry.
    /// </summary>
    private readonly Dictionary<Property, PropertyDescriptor> _propertyDescriptors = new();
    private readonly Dictionary<Group, GroupDescriptor> _groupDescriptors = new();
    private readonly List<IPropertyMetainfoSource> _propertySources = new();
    private readonly List<IGroupMetainfoSource> _groupSources = new();

    internal void Register(IPropertyMetainfoSource metainfoSource)
    {
        // A source may be registered only once. Contains uses the source's equality to decide what
        // counts as a duplicate.
        if (_propertySources.Contains(metainfoSource))
        {
            throw new ArgumentException("This instances has been already registered.");
        }

        _propertySources.Add(metainfoSource);
    }

    internal void Register(IGroupMetainfoSource metainfoSource)
    {
        if (_groupSources.Contains(metainfoSource))
        {
            throw new ArgumentException("This instances has been already registered.");
        }

        _groupSources.Add(metainfoSource);
    }

    internal PropertyDescriptor GetDescriptor(Property property)
    {
        if (_propertyDescriptors.TryGetValue(property, out var descriptor))
        {
            return descriptor;
        }

        try
        {
            // Select is lazy, so FirstOrDefault stops calling sources at the first non-null result
            // and later sources are never asked.
            descriptor = _propertySources.Select(x => x.GetPropertyDescriptors(property)).FirstOrDefault(x => x != null);
        }
        catch (Exception e)
        {
            _logger.LogFail($"Error while getting property descriptor. Property: {property}", e);
            throw;
        }

        if (descriptor == null)
        {
            throw new ArgumentException($"Property descriptor not found. Property: '{property}'", nameof(property));
        }

        // A descriptor without a presented value type falls back to the property's own ValueType.
        // This filled-in copy is what gets cached and returned.
        if (descriptor.PresentedValueType == null)
        {
            descriptor = descriptor.WithPresentedValueType(property.ValueType);
        }

        _propertyDescriptors[property] = descriptor;

        return descriptor;
    }

    internal GroupDescriptor GetDescriptor(Group group)
    {
        if (_groupDescriptors.TryGetValue(group, out var descriptor))
        {
            return descriptor;
        }

        try
        {
            descriptor = _groupSources.Select(x => x.GetGroupDescriptors(group)).FirstOrDefault(x => x != null);
        }
        catch (Exception e)
        {
            _logger.LogFail($"Error while getting group descriptor. Group: {group}", e);
            throw;
        }

        // Only found group descriptors are cached. A group that no source knows throws again on
        // every lookup.
        if (descriptor != null)
        {
            _groupDescriptors[group] = descriptor;
            return descriptor;
        }

        throw new ArgumentException($"Group descriptor not found. Group: '{group}'", nameof(group));
    }
}
