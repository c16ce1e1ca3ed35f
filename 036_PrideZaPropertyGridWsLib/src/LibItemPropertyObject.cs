/*
 * Exposes one DefineRec-described field of a lib item to the property grid, in two forms. The
 * non-generic record hands the DataRec itself to the grid and takes a DataRec back, so its grid
 * type is DataRec. The generic record converts rec to and from a T through DataWrapper<T>, so its
 * grid type is T. Both carry DataType, Unit and Setup beside the base members, and they include
 * them in printing, hashing and equality.
 */
using System;
using System.Text;
using SyneLin.Common;
using SyneLin.WsLib;

namespace PrideZa.PropertyGrid.WsLib;

/// <summary>
/// Data models for workflows with LibItems user controls.
/// </summary>
public record LibItemPropertyObject(
        int Id,
        int GroupId,
        string DisplayName,
        string ToolTip,
        int Index,
        Type DataType,
        TypeUnit Unit,
        byte[] Setup,
        DefineRec Define) : LibItemProperty(Id, GroupId, DisplayName, ToolTip, typeof(DataRec), Index, Define), ILibItemPropertyObject
{
    /// <inheritdoc />
    public Type DataType { get; init; } = DataType;

    /// <inheritdoc />
    public TypeUnit Unit { get; init; } = Unit;

    /// <inheritdoc />
    public byte[] Setup { get; init; } = Setup;

    /// <summary>
    /// Different data types in one serie<br />
    /// For example: data types for "WS_Ductility_Strain_plus" colum:
    /// - DefBestFairGoodInsufficient (DeclRec) - for first cell
    /// - BestFairGoodInsufficient (StringParam) - for all others
    /// </summary>
    public LibItemPropertyObject(DefineRec rec, int groupId, int index)
        : this(rec.Id, groupId, rec.Header, rec.Description, index, rec.TypeOf, (TypeUnit)rec.Unit, rec.Setup, rec)
    {
    }

    /// <inheritdoc />
    public override object GetValue(DataRec rec)
    {
        // There is no conversion: the grid value is the very DataRec instance passed in.
        return rec;
    }

    /// <inheritdoc />
    public override DataRec SetValue(object value, DataRec rec)
    {
        // The incoming value replaces rec, and rec itself is ignored. A value that is neither a
        // DataRec nor null throws InvalidCastException.
        return (DataRec)value;
    }

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        builder.Append(nameof(LibItemPropertyObject));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        // A separator is added only if the base wrote members, so the output never starts with ",
        // ".
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append(nameof(DataType));
        builder.Append(" = ");
        // Type is printed through its ToString, for example "System.Int32".
        builder.Append(DataType);
        builder.Append(", ");
        builder.Append(nameof(Unit));
        builder.Append(" = ");
        builder.Append(Unit.ToString());
        builder.Append(", ");
        builder.Append(nameof(Setup));
        builder.Append(" = ");
        // Appending a byte[] prints its type name "System.Byte[]", not the bytes.
        builder.Append(Setup);
        // This always reports that members were written, so ToString adds the space before the
        // closing brace.
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // The base hash is mixed with each member by multiplying by -1521134295 and adding, and
        // the arithmetic wraps on overflow in the default unchecked context. Setup hashes by
        // reference, so arrays with equal bytes can hash differently.
        return ((((base.GetHashCode() * -1521134295) + EqualityComparer<Type>.Default.GetHashCode(DataType)) * -1521134295) + EqualityComparer<TypeUnit>.Default.GetHashCode(Unit)) * -1521134295 + EqualityComparer<byte[]>.Default.GetHashCode(Setup);
    }

    /// <inheritdoc />
    public virtual bool Equals(LibItemPropertyObject? other)
    {
        // Setup is compared by reference, so two records whose setup bytes are identical but held
        // in separate arrays are unequal.
        return (object)this == other || (base.Equals(other) && EqualityComparer<Type>.Default.Equals(DataType, other.DataType) && EqualityComparer<TypeUnit>.Default.Equals(Unit, other.Unit) && EqualityComparer<byte[]>.Default.Equals(Setup, other.Setup));
    }

    /// <inheritdoc />
    protected LibItemPropertyObject(LibItemPropertyObject original)
        : base(original)
    {
        // This copy constructor backs with-expressions and copies references, so the copy shares
        // the same Setup array.
        DataType = original.DataType;
        Unit = original.Unit;
        Setup = original.Setup;
    }
}

/// <summary>
/// Data models for workflows with LibItems user controls.
/// </summary>
public record LibItemPropertyObject<T>(
        int Id,
        int GroupId,
        string DisplayName,
        string ToolTip,
        int Index,
        Type DataType,
        TypeUnit Unit,
        byte[] Setup,
        DefineRec Define) : LibItemProperty(Id, GroupId, DisplayName, ToolTip, typeof(T), Index, Define), ILibItemPropertyObject where T : class, new()
{
    /// <inheritdoc />
    public Type DataType { get; init; } = DataType;

    /// <inheritdoc />
    public TypeUnit Unit { get; init; } = Unit;

    /// <inheritdoc />
    public byte[] Setup { get; init; } = Setup;

    /// <summary>
    /// Different data types in one serie<br />
    /// For example: data types for "WS_Ductility_Strain_plus" colum:
    /// - DefBestFairGoodInsufficient (DeclRec) - for first cell
    /// - BestFairGoodInsufficient (StringParam) - for all others
    /// </summary>
    public LibItemPropertyObject(DefineRec rec, int groupId, int index)
        : this(rec.Id, groupId, rec.Header, rec.Description, index, rec.TypeOf, (TypeUnit)rec.Unit, rec.Setup, rec)
    {
    }

    /// <inheritdoc />
    public override object GetValue(DataRec rec)
    {
        // A fresh DataWrapper<T> over rec is built on each call, and its typed Value is what the
        // grid receives.
        DataWrapper<T> wrapper = new(rec);
        return wrapper.Value;
    }

    /// <inheritdoc />
    public override DataRec SetValue(object value, DataRec rec)
    {
        // The cast throws InvalidCastException unless value is a T or null, and the initializer
        // sets Value before UpdateData runs.
        DataWrapper<T> wrapper = new(rec) { Value = (T)value };
        wrapper.UpdateData();
        // The same rec instance that was passed in is returned, after UpdateData.
        return rec;
    }

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder builder = new StringBuilder();
        // The name printed is the non-generic one, so output for LibItemPropertyObject<T> looks
        // the same as for the non-generic record.
        builder.Append(nameof(LibItemPropertyObject));
        builder.Append(" { ");
        if (PrintMembers(builder))
        {
            builder.Append(' ');
        }
        builder.Append('}');
        return builder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append(nameof(DataType));
        builder.Append(" = ");
        builder.Append(DataType);
        builder.Append(", ");
        builder.Append(nameof(Unit));
        builder.Append(" = ");
        builder.Append(Unit.ToString());
        builder.Append(", ");
        builder.Append(nameof(Setup));
        builder.Append(" = ");
        builder.Append(Setup);
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // This uses the same mixing as the non-generic record, so equal member values give equal
        // hashes across both forms only if the base hashes match.
        return ((((base.GetHashCode() * -1521134295) + EqualityComparer<Type>.Default.GetHashCode(DataType)) * -1521134295) + EqualityComparer<TypeUnit>.Default.GetHashCode(Unit)) * -1521134295 + EqualityComparer<byte[]>.Default.GetHashCode(Setup);
    }

    /// <inheritdoc />
    public virtual bool Equals(LibItemPropertyObject<T>? other)
    {
        // As in the non-generic record, Setup arrays are compared by reference.
        return (object)this == other || (base.Equals(other) && EqualityComparer<Type>.Default.Equals(DataType, other.DataType) && EqualityComparer<TypeUnit>.Default.Equals(Unit, other.Unit) && EqualityComparer<byte[]>.Default.Equals(Setup, other.Setup));
    }

    /// <inheritdoc />
    protected LibItemPropertyObject(LibItemPropertyObject<T> original)
        : base(original)
    {
        // The copy shares the original's Setup array.
        DataType = original.DataType;
        Unit = original.Unit;
        Setup = original.Setup;
    }
}
