/*
 * Exposes weld settings as a script-facing parameter whose values are read and written through
 * ObjectGetter against a cache created in the constructor. Weld type differs from the other
 * properties: it is read back as an Enum and also has a separate SetWeldType method routed through
 * ObjectGetter.
 */
namespace SyneLin.Connections.Wrapper
{
    using SyneLin.Connections.Data;
    using System;

    /// <inheritdoc cref="IWeldDataParam" />
    public class WeldDataWrp : ConnectionParamWrapper<WeldData>, IWeldDataParam
    {
        #region Public Methods

        /// <inheritdoc />    
        public WeldDataWrp(IConnectionScriptEngine engine, WeldData data) : base(engine, data)
        {
            ObjectGetter.GetObjectStorage().CreateCache(data.ToBasicString(), this);
        }
        #endregion
#region Public Properties

/// <inheritdoc />
public WeldTypeCode WeldType
{
    // The stored value is read as a boxed Enum and unboxed to WeldTypeCode; a null or a value of
    // another enum type makes this cast throw.
    get => (WeldTypeCode)ObjectGetter.GetItemValue<Enum>(this);
    set => ObjectGetter.AddItemValue(this, value);
}

/// <inheritdoc />
public string WeldMaterialName
{
    get => ObjectGetter.GetItemValue<string>(this);
    set => ObjectGetter.AddItemValue(this, value);
}

/// <inheritdoc />
public double Size
{
    get => ObjectGetter.GetItemValue<double>(this);
    set => ObjectGetter.AddItemValue(this, value);
}

/// <inheritdoc />
public double BeginOffset
{
    get => ObjectGetter.GetItemValue<double>(this);
    set => ObjectGetter.AddItemValue(this, value);
}

/// <inheritdoc />
public double EndOffset
{
    get => ObjectGetter.GetItemValue<double>(this);
    set => ObjectGetter.AddItemValue(this, value);
}

/// <inheritdoc />
public double IntermittentLength
{
    get => ObjectGetter.GetItemValue<double>(this);
    set => ObjectGetter.AddItemValue(this, value);
}

/// <inheritdoc />
public double IntermittentGap
{
    get => ObjectGetter.GetItemValue<double>(this);
    set => ObjectGetter.AddItemValue(this, value);
}

/// <inheritdoc />
public void SetWeldType(WeldTypeCode weldTypeCode)
=> ObjectGetter.SetWeldType(this, weldTypeCode);

#endregion
}
}
