/*
 * Exposes library items to a property grid. CanHandle accepts only LibItemDataType values whose
 * DataId matches the one given to the constructor. List loads a definition through the DAL and the
 * converter, caches it per data type, and turns each of its properties into a grid Property tagged
 * with a PropertyTag. Get, Set and GetPropertyDescriptors read that tag back, so they work only on
 * properties made by List. Get and Set return delegates that read or write entries of the
 * wrapper's Data dictionary by property Id.
 */
using SyneLin.Common;
using SyneLin.OpenModel;
using SyneLin.WsBaseCore;
using SyneLin.WsLib;
using PrideZa.Diagnostics;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.WsLib.Dal;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.PropertyGrid.WsLib;

public class LibItemDataAccess : IDataAccess, IPropertyMetainfoSource, IGroupMetainfoSource
{
    /// <summary>
    /// The cache is keyed by LibItemDataType equality. Definitions that fail to load are not added,
    /// so they are requested again on the next List.
    /// </summary>
    private readonly Dictionary<LibItemDataType, LibItemDefinition> _definitions = new();
    private readonly string? _dataId;
    private readonly ILibItemDefineConverter _itemDefineConverter;
    private readonly IDalWsLib _dal;
    private static readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("pg.wslib.libitemdataaccess", LoggerCreationOptions.None);

    /// <summary>
    /// Kept in Property.Tag so later calls get the definition and property back without another
    /// lookup.
    /// </summary>
    public sealed record PropertyTag(LibItemDefinition Definition, LibItemProperty Property);

    public sealed record GroupTag(LibItemGroup Group);

    public LibItemDataAccess(IDalWsLib dalWsLib, ILibItemDefineConverter libItemDefineConverter, string? dataId = null)
    {
        _dal = dalWsLib;
        _dataId = dataId;
        _itemDefineConverter = libItemDefineConverter;
    }

    public bool CanHandle(PropertyGrid.Common.DataType type)
    {
        if (type is LibItemDataType libItem)
        {
            // A null _dataId matches only types whose DataId is also null.
            return libItem.DataId == _dataId;
        }

        return false;
    }

    public IReadOnlyCollection<PropertyGrid.Common.Property> List(
        IDataAccessContext context, PropertyGrid.Common.DataType type)
    {
        if (type is not LibItemDataType libItemDataType)
        {
            // Types that CanHandle would reject fail here.
            throw new ArgumentException();
        }

        var definition = GetOrCreate(libItemDataType);

        return definition.Properties
            .Select(x => CreateProperty(definition, x))
            .ToList();
    }

    public Func<IDataAccessContext, object, object?> Get(PropertyGrid.Common.Property property)
    {
        if (property.Tag is not PropertyTag propertyTag)
        {
            throw new ArgumentException();
        }

        return (_, instance) =>
        {
            if (instance is not LibItemWrapper wrapper)
            {
                throw new ArgumentException();
            }

            // The stored record is turned into the displayed value by the property's own GetValue.
            var record = wrapper.Data.Data[propertyTag.Property.Id];

            return propertyTag.Property.GetValue(record);
        };
    }

    public Func<IDataAccessContext, object, object?, SetResult> Set(PropertyGrid.Common.Property property)
    {
        if (property.Tag is not PropertyTag propertyTag)
        {
            throw new ArgumentException();
        }

        return (context, instance, value) =>
        {
            if (instance is not LibItemWrapper wrapper)
            {
                throw new ArgumentException();
            }

            bool wasChanged = false;

            // When a validation step has put results in the scope under this key, the array lines
            // up with context.Objects. The instance's index in context.Objects picks its result.
            if (context.Scope.TryGet("libitemdatavalidate_validateresult", out ValidateResult[]? validateResultArray))
            {
                int index = -1;
                for (int i = 0; i < context.Objects.Count; ++i)
                {
                    if (context.Objects[i] == instance)
                    {
                        index = i;
                        break;
                    }
                }

                if (index == -1)
                {
                    throw new ArgumentException("Data instance not found in the data context.");
                }

                ValidateResult validateResult = validateResultArray[index];
                if (validateResult.ResData != null)
                {
                    // Replacement data is used when it differs by Equals or by ShortName, so a
                    // change in ShortName alone still counts.
                    if (!validateResult.ResData.Equals(wrapper.Data) || validateResult.ResData.ShortName != wrapper.Data.ShortName)
                    {
                        // The with expression copies the wrapper and leaves the caller's instance
                        // untouched. The write below then goes into the validated data's
                        // dictionary.
                        wrapper = wrapper with { Data = validateResult.ResData };
                        wasChanged = true;
                    }
                }
            }

            var record = wrapper.Data.Data[propertyTag.Property.Id];
            // SetValue gets both the new value and the old record, and its result is wrapped in a
            // new DataRec. Without a replacement, this writes into the dictionary of the instance
            // that was passed in.
            wrapper.Data.Data[propertyTag.Property.Id] = new DataRec(propertyTag.Property.SetValue(value, record));

            // The flag reports only a replacement from validation, not the value write itself.
            return new SetResult(
                wrapper,
                Changes: null,
                wasChanged);
        };
    }

    public PropertyDescriptor? GetPropertyDescriptors(PropertyGrid.Common.Property property)
    {
        if (property.Tag is not PropertyTag propertyTag)
        {
            return null;
        }

        return CreatePropertyDescriptor(propertyTag.Definition, propertyTag.Property);
    }

    private static PropertyDescriptor CreatePropertyDescriptor(LibItemDefinition definition, LibItemProperty property)
    {
        var builder = new PropertyParameters.Builder();

        builder.Add(PropertyParameter.DisplayName, property.DisplayName ?? string.Empty);
        builder.Add(LibItemParameters.Id, property.Id);
        builder.Add(LibItemParameters.Definition, property.Define);
        builder.Add(PropertyParameter.AutomationId, GetAutomationId(property.Define));

        // The default TypeUnit is treated as no unit, so no Unit parameter is added for it.
        if (GetUnit(property) is { } unit && unit != default(TypeUnit))
        {
            builder.Add(UnitParameters.Unit, unit);
        }

        if (GetConverterParameter(property) is { } converter)
        {
            builder.Add(UnitParameters.UnitConverterParameter, converter);
        }

        if (!string.IsNullOrEmpty(property.ToolTip))
        {
            builder.Add(PropertyParameter.LabelTooltip, property.ToolTip);
        }

        // First throws InvalidOperationException when GroupId names no group in the definition.
        var group = CreateGroup(definition, property.GroupId);

        return new PropertyDescriptor(
            builder.Create(),
            new SortingKey(property.Index),
            property.DisplayName,
            null,
            group);
    }

    private static object? GetConverterParameter(LibItemProperty property)
    {
        if (property is LibItemPropertyDouble doub)
        {
            return doub.ConverterParameter;
        }

        return null;
    }

    /// <summary>
    /// Only string, double and object properties carry a unit. Every other kind yields null.
    /// </summary>
    private static TypeUnit? GetUnit(LibItemProperty property)
    {
        if (property is LibItemPropertyString str)
        {
            return str.Unit;
        }
        else if (property is LibItemPropertyDouble doub)
        {
            return doub.Unit;
        }
        else if (property is ILibItemPropertyObject obj)
        {
            return obj.Unit;
        }

        return null;
    }

    public GroupDescriptor? GetGroupDescriptors(PropertyGrid.Common.Group group)
    {
        if (group.Tag is not GroupTag groupTag)
        {
            return null;
        }

        return CreateGroupDescriptor(groupTag.Group);
    }

    private static GroupDescriptor CreateGroupDescriptor(LibItemGroup group)
    {
        return new GroupDescriptor(
            new GroupMetainfo(group.DisplayName, true),
            new SortingKey(group.Index));
    }

    private LibItemDefinition GetOrCreate(LibItemDataType dataType)
    {
        if (_definitions.TryGetValue(dataType, out LibItemDefinition? definition))
        {
            return definition;
        }

        // Without InitData, the Guid is wrapped in a GuidParam and serialized to binary, so the
        // DAL always gets a byte array.
        byte[]? initData = dataType.InitData;
        if (initData == null)
        {
            initData = DataSerializer<GuidParam>.WriteBIN(new GuidParam { Value = dataType.Guid });
        }

        LibItemDefine? itemDefine = GetLibItemDefine(initData);

        if (itemDefine == null)
        {
            _logger.LogInformation("Could not get the library item definition, item id {Guid}", dataType.Guid);

            // This empty definition is returned but not cached, so List yields no properties and
            // the load is tried again next time.
            return new LibItemDefinition(dataType.Guid, Array.Empty<LibItemProperty>(), Array.Empty<LibItemGroup>());
        }

        definition = _itemDefineConverter.Process(dataType.Guid, itemDefine);
        _definitions.Add(dataType, definition);

        return definition;
    }

    public LibItemDefine? GetLibItemDefine(byte[] initData)
    {
        LibItemDefine? result = null;
        // The result is read right after OpenLibItem returns, so only a value delivered to the
        // callback before then is seen. Otherwise the result is null.
        _dal.OpenLibItem(initData, x =>
        {
            result = x;
            return;
        });

        return result;
    }

    private static PropertyGrid.Common.Property CreateProperty(LibItemDefinition definition, LibItemProperty property)
    {
        // The id joins the definition Guid and the property Id, e.g.
        // "wslibitem_property_{guid}_5", so equal property ids in different items stay distinct.
        var id = GetPropertyId(definition, property);

        var tag = new PropertyTag(definition, property);

        return new PropertyGrid.Common.Property(id, property.PropertyType, tag);
    }

    private static PropertyGrid.Common.Group CreateGroup(LibItemDefinition definition, int groupId)
    {
        var group = definition.Groups.First(x => x.Id == groupId);
        var id = GetGroupId(definition, group);

        var tag = new GroupTag(group);

        return new PropertyGrid.Common.Group(id, null, tag);
    }

    private static string GetAutomationId(DefineRec define)
    {
        // Numeric and string fields map to "text", and other types keep their own name. For
        // example, Type "Double" with Id 7 gives "text_7", and an unlisted Type "Color" with Id 3
        // gives "Color_3".
        var name = define.Type switch
        {
            "Double" or "Int" or "String" => "text",
            "Enum" => "selector",
            "Bool" => "checkBox",
            _ => define.Type,
        };

        return $"{name}_{define.Id}";
    }

    private static string GetPropertyId(LibItemDefinition definition,  LibItemProperty property)
    {
        return $"wslibitem_property_{definition.Guid}_{property.Id}";
    }

    private static string GetGroupId(LibItemDefinition definition, LibItemGroup group)
    {
        // Built the same way as property ids, e.g. "wslibitem_group_{guid}_2".
        return $"wslibitem_group_{definition.Guid}_{group.Id}";
    }
}
