/*
 * Describes library item properties as records that copy grid metadata from a DefineRec and read
 * or write a typed value inside a DataRec. Each subclass wraps the rec in a DataWrapper of the
 * matching parameter type. Its GetValue reads Value.Value. Its SetValue checks the incoming type,
 * assigns the value, calls UpdateData and returns the same rec instance. The string variant can
 * pass values through an IValueConverter looked up by name and unit. The enum variant exposes
 * Define.EnumDef as combobox options and stores the chosen option as a string.
 */
namespace PrideZa.PropertyGrid.WsLib;

using System;
using System.Linq;
using SyneLin.OpenModel;
using SyneLin.WsLib;
using SyneLin.Common;
using PrideZa.PropertyGrid.Types;
using System.Windows.Data;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using System.Text;
using System.Windows.Media.Animation;

public abstract record LibItemProperty(
	int Id,
	int GroupId,
	string DisplayName,
	string ToolTip,
	Type PropertyType,
	int Index,
	DefineRec Define
)
{
	public abstract object GetValue(DataRec rec);
	public abstract DataRec SetValue(object value, DataRec rec);
}

public record LibItemPropertyDouble(
	int Id,
	int GroupId,
	string DisplayName,
	string ToolTip,
	int Index,
	TypeUnit Unit,
	string ValueConverter,
	string ConverterParameter,
	DefineRec Define) : LibItemProperty(Id, GroupId, DisplayName, ToolTip, typeof(double), Index, Define)
{
	/// <summary>
	/// Builds the record from a definition, casting its Unit to TypeUnit and using Header and
	/// Description as display name and tooltip.
	/// </summary>
	public LibItemPropertyDouble(DefineRec rec, int groupId, int index)
		: this(rec.Id, groupId, rec.Header, rec.Description, index, (TypeUnit)rec.Unit, rec.ValueConverter, rec.ConverterParameter, rec)
	{
		// A missing converter parameter becomes "default", so code reading ConverterParameter sees
		// a non-null value when this constructor is used.
		if (ConverterParameter == null)
		{
			ConverterParameter = "default";
		}
	}

	public override object GetValue(DataRec rec) =>
		new DataWrapper<DoubleParam>(rec).Value.Value;

	/// <summary>
	/// Any value that is not a boxed double, including a boxed int or null, throws
	/// ArgumentException. The rec is modified in place and also returned.
	/// </summary>
	public override DataRec SetValue(object value, DataRec rec)
	{
		if (value is double valueToinsert)
		{
			new DataWrapper<DoubleParam>(rec)
			{
				Value = { Value = valueToinsert }
			}.UpdateData();

			return rec;
		}
		else
		{
			throw new System.ArgumentException();
		}
	}
}

public record LibItemPropertyInt(
	int Id,
	int GroupId,
	string DisplayName,
	string ToolTip,
	int Index,
	DefineRec Define) : LibItemProperty(Id, GroupId, DisplayName, ToolTip, typeof(int), Index, Define)
{
	public LibItemPropertyInt(DefineRec rec, int groupId, int index)
		: this(rec.Id, groupId, rec.Header, rec.Description, index, rec)
	{
	}
	public override object GetValue(DataRec rec) =>
		new DataWrapper<IntParam>(rec).Value.Value;

	public override DataRec SetValue(object value, DataRec rec)
	{
		// Only a boxed int passes; a long or double throws, even when it holds a whole number.
		if (value is int valueToinsert)
		{
			new DataWrapper<IntParam>(rec)
			{
				Value = { Value = valueToinsert }
			}.UpdateData();

			return rec;
		}
		else
		{
			throw new System.ArgumentException();
		}
	}

}

public record LibItemPropertyBool(
	int Id,
	int GroupId,
	string DisplayName,
	string ToolTip,
	int Index,
	DefineRec Define) : LibItemProperty(Id, GroupId, DisplayName, ToolTip, typeof(bool), Index, Define)
{
	public LibItemPropertyBool(DefineRec rec, int groupId, int index)
		: this(rec.Id, groupId, rec.Header, rec.Description, index, rec)
	{
	}
	public override object GetValue(DataRec rec) =>
		new DataWrapper<BoolParam>(rec).Value.Value;

	public override DataRec SetValue(object value, DataRec rec)
	{
		if (value is bool valueToinsert)
		{
			new DataWrapper<BoolParam>(rec)
			{
				Value = { Value = valueToinsert }
			}.UpdateData();

			return rec;
		}
		else
		{
			throw new System.ArgumentException();
		}
	}

}

public record LibItemPropertyString(
	int Id,
	int GroupId,
	string DisplayName,
	string ToolTip,
	int Index,
	TypeUnit Unit,
	string ValueConverter,
	string ConverterParameter,
	DefineRec Define) : LibItemProperty(Id, GroupId, DisplayName, ToolTip, typeof(string), Index, Define)
{
	/// <summary>
	/// Set only by the definition-based constructor below.
	/// </summary>
	private readonly IValueConverterFactory _valueConverterFactory;

	public LibItemPropertyString(
		DefineRec rec,
		int groupId,
		int index,
		IValueConverterFactory valueConverterFactory
		) : this(rec.Id, groupId, rec.Header, rec.Description, index, (TypeUnit)rec.Unit, rec.ValueConverter, rec.ConverterParameter, rec)
	{
		_valueConverterFactory = valueConverterFactory;
	}

	public override object GetValue(DataRec rec)
	{
		var value = new DataWrapper<StringParam>(rec).Value;

		// With a converter name, the stored string goes through Convert, using ConverterParameter
		// and a null culture. A converter is fetched from the factory on every call.
		if (ValueConverter != null)
		{
			return CreateConverter(ValueConverter).Convert(value.Value, typeof(string), ConverterParameter, null);
		}

		return value.Value;
	}
	

	public override DataRec SetValue(object value, DataRec rec)
	{
		if (value is not string valueToinsert)
		{
			throw new System.ArgumentException();
		}

		if (ValueConverter != null)
		{
			// ConvertBack receives the original value, and its result is cast to string before it
			// is stored.
			valueToinsert = (string)CreateConverter(ValueConverter).ConvertBack(value, typeof(string), ConverterParameter, null);
		}

		new DataWrapper<StringParam>(rec)
		{
			Value = { Value = valueToinsert }
		}.UpdateData();

		return rec;
	}

	private IValueConverter CreateConverter(string valueConverter)
	{
		// The unit is passed to the factory, so the same converter name can produce different
		// converters for different units.
		return _valueConverterFactory.GetValueConverter(valueConverter, Unit);
	}

}

public record LibItemPropertyEnum(
	int Id,
	int GroupId,
	string DisplayName,
	string ToolTip,
	int Index,
	DefineRec Define) : LibItemProperty(Id, GroupId, DisplayName, ToolTip, typeof(ComboboxPropertyValue<object, string>), Index, Define)
{
	public LibItemPropertyEnum(DefineRec rec, int groupId, int index)
		: this(rec.Id, groupId, rec.Header, rec.Description, index, rec)
	{
	}
	public override object GetValue(DataRec rec)
	{
		string stringValue = new DataWrapper<StringParam>(rec).Value.Value;
		// Each EnumDef entry becomes an option pairing its Value with its Description.
		var options = Define.EnumDef.Select(edef => new ComboboxPropertyOption<object, string>(edef.Value, edef.Description));
		// The selected option is the first one whose value's ToString equals the stored string.
		// For example, a stored "B" with values A and B selects B. With no match, the selection is
		// null, but all options are still supplied.
		return new ComboboxPropertyValue<object, string>(options.FirstOrDefault(item => item.Value.ToString() == stringValue), options);
	}
	

	public override DataRec SetValue(object value, DataRec rec)
	{
		if (value is not ComboboxPropertyValue<object, string> valueToinsert)
		{
			throw new System.ArgumentException();
		}
		new DataWrapper<StringParam>(rec)
		{
			// The selected value is stored in its string form, which is the same form GetValue
			// compares against.
			Value = { Value = valueToinsert.SelectedOption.Value.ToString()}
		}.UpdateData();

		return rec;
	}
}
