/*
 * Describes a library item for the property grid by its Guid, DataId and optional raw init data.
 * Equality compares all three, and the array contents are compared byte by byte, so it can serve
 * as a dictionary key for cached definitions.
 */
using SyneLin.Common;
using SyneLin.WsLib;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using System;
using System.Linq;

namespace PrideZa.PropertyGrid.WsLib;

public class LibItemDataType : PrideZa.PropertyGrid.Common.DataType
{
    public Guid Guid { get; }

    public string? DataId { get; }

    public byte[]? InitData { get; }

    public LibItemDataType(Guid guid, string? dataId, byte[]? initData)
    {
        Guid = guid;
        DataId = dataId;
        InitData = initData;
    }

    public static LibItemDataType From(LibItemWrapper wrapper)
    {
        return new LibItemDataType(wrapper.Guid, wrapper.DataId, wrapper.InitData);
    }

    public override bool Equals(DataType? other)
    {
        if (other is not LibItemDataType otherLibItem)
        {
            return false;
        }

        if (ReferenceEquals(this, otherLibItem))
        {
            return true;
        }

        // Two instances built separately from the same wrapper values compare equal even when
        // their arrays are different objects.
        return this.Guid == otherLibItem.Guid
            && this.DataId == otherLibItem.DataId
            && CompareArrays(this.InitData, otherLibItem.InitData);
    }

    public override int GetHashCode()
    {
        // InitData is left out of the hash. Equal instances share Guid and DataId, so they still
        // hash alike.
        return HashCode.Combine(Guid, DataId);
    }

    private static bool CompareArrays(byte[]? x, byte[]? y)
    {
        // A null first array matches a null second one. Otherwise the same reference counts as
        // equal, and in all other cases the contents are compared.
        if (x == null)
        {
            return y == null;
        }

        if (x == y)
        {
            return true;
        }

        return x.AsSpan().SequenceEqual(y);
    }
}
