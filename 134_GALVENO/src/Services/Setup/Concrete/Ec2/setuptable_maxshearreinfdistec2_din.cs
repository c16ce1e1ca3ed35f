/*
 * Configurable table that gives a maximum spacing from the design shear, the shear resistances,
 * fck and h. Each band returns a factor times h, capped by a fixed value. The band is chosen by
 * |ved| relative to 0.3 and 0.6 of vrdmax, with separate factors for fck up to 50e6 and above it.
 * Every property setter raises a change notification and calls Modify only when the value actually
 * changes. The same settings round-trip through XML under fixed element names and are compared
 * with a 1e-6 tolerance.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Runtime.InteropServices;
using GALVENO.Services;
using GALVENO.Services.Setup;

namespace GALVENO.Services.Setup.Concrete.Ec2
{

/// <summary>
/// Exposed to COM. Its limits live in five factor/value pairs, and Check switches the whole rule on
/// or off.
/// </summary>
[ComVisible(true)]
	public class SetupTable_MaxShearReinfDistEc2_DIN: SetupXValues
	{

	#region Private Members

	private Boolean check;
	/// <summary>
	/// Factor1–Factor3 apply when fck is at most 50e6, and Factor4 and Factor5 when it is higher.
	/// Factor3 and Value3 also serve the top shear band of the higher-strength range.
	/// </summary>
	private Double factor1, factor2, factor3, factor4, factor5;
	private Double value1, value2, value3, value4, value5;

	#endregion // Private Members

	/// <summary>
	/// Defaults are set straight into the fields, so construction raises no notifications and does
	/// not call Modify.
	/// </summary>
	public SetupTable_MaxShearReinfDistEc2_DIN()
	{
		check = true;
		factor1 = 0.7;
		factor2 = 0.5;
		factor3 = 0.25;
		factor4 = 0.7;
		factor5 = 0.5;
		value1 = 0.3;
		value2 = 0.3;
		value3 = 0.2;
		value4 = 0.2;
		value5 = 0.2;
	}


	/// <summary>
	/// Returns null when Check is off, so callers must treat null as "no limit". For example, fck =
	/// 30e6, h = 0.5, ved = 100 and vrdmax = 1000 give |ved| ≤ 300, so v1 = 0.7·0.5 = 0.35, capped
	/// to 0.3.
	/// </summary>
	public Double? GetValue(Double ved, Double vrdc, Double vrdmax, Double fck, Double h)
	{
		if (!Check)
			return null;

		// The strength comparison uses a 1e-6 tolerance. The shear comparisons below use 1e-10 and
		// test |ved|, so the sign of the shear does not matter.
		if (fck.IsLesserOrEqual(50e6, 1e-6))
		{
			if (Math.Abs(ved).IsLesserOrEqual(0.3 * vrdmax, 1e-10))
			{
				var v1 = Factor1* h;
				// Only for h below 200e-3 with |ved| ≤ vrdc is the result raised to at least
				// 150e-3. For example, h = 0.15 gives v1 = 0.105, raised to 0.15, and min(0.15,
				// 0.3) = 0.15.
				if (h.IsLesser(200e-3, 1e-6) && Math.Abs(ved).IsLesserOrEqual(vrdc, 1e-10))
				{
					v1 = Math.Max(v1, 150e-3);	
				}
				return Math.Min(v1, Value1);
			}

			// This is the middle band, for 0.3·vrdmax < |ved| ≤ 0.6·vrdmax.
			if (Math.Abs(ved).IsLesserOrEqual(0.6 * vrdmax, 1e-10))
				return Math.Min(Factor2 * h, Value2);
		
			return Math.Min(Factor3 * h, Value3);
		}
	
		if (Math.Abs(ved).IsLesserOrEqual(0.3 * vrdmax, 1e-10))
			return Math.Min(Factor4 * h, Value4);

		if (Math.Abs(ved).IsLesserOrEqual(0.6 * vrdmax, 1e-10))
			return Math.Min(Factor5 * h, Value5);
		
		// For the highest band at fck above 50e6, the limit reuses Factor3 and Value3 rather than
		// a separate pair.
		return Math.Min(Factor3 * h, Value3);
    }

	/// <summary>
	/// Every setter below follows the same pattern: an exact Equals test, then the field update,
	/// NotifyPropertyChanged with the property name, and Modify.
	/// </summary>
	public Boolean Check
	{
		get { return check; }
		set 
		{ 
			if (!value.Equals(check))
			{
				check = value;
				NotifyPropertyChanged("Check");
				Modify();
			}
		}
	}

	public Double Factor1
	{
		get { return factor1; }
		set 
		{ 
			if (!value.Equals(factor1)) 
			{
				factor1 = value;
				NotifyPropertyChanged("Factor1");
				Modify();
			}
		}
	}

	public Double Factor2
	{
		get { return factor2; }
		set 
		{ 
			if (!value.Equals(factor2)) 
			{
				factor2 = value;
				NotifyPropertyChanged("Factor2");
				Modify();
			}
		}
	}

	public Double Factor3
	{
		get { return factor3; }
		set
		{ 
			if (!value.Equals(factor3)) 
			{
				factor3 = value;
				NotifyPropertyChanged("Factor3");
				Modify();
			}
		}
	}

	public Double Factor4
	{
		get { return factor4; }
		set 
		{ 
			if (!value.Equals(factor4)) 
			{
				factor4 = value;
				NotifyPropertyChanged("Factor4");
				Modify();
			}
		}
	}

	public Double Factor5
	{
		get { return factor5; }
		set 
		{ 
			if (!value.Equals(factor5)) 
			{
				factor5 = value;
				NotifyPropertyChanged("Factor5");
				Modify();
			}
		}
	}

	public Double Value1
	{
		get { return value1; }
		set 
		{ 
			if (!value.Equals(value1)) 
			{
				value1 = value;
				NotifyPropertyChanged("Value1");
				Modify();
			}
		}
	}

	public Double Value2
	{
		get { return value2; }
		set 
		{ 
			if (!value.Equals(value2)) 
			{
				value2 = value;
				NotifyPropertyChanged("Value2");
				Modify();
			}
		}
	}

	public Double Value3
	{
		get { return value3; }
		set 
		{ 
			if (!value.Equals(value3)) 
			{
				value3 = value;
				NotifyPropertyChanged("Value3");
				Modify();
			}
		}
	}

	public Double Value4
	{
		get { return value4; }
		set 
		{ 
			if (!value.Equals(value4)) 
			{
				value4 = value;
				NotifyPropertyChanged("Value4");
				Modify();
			}
		}
	}

	public Double Value5
	{
		get { return value5; }
		set 
		{ 
			if (!value.Equals(value5)) 
			{
				value5 = value;
				NotifyPropertyChanged("Value5");
				Modify();
			}
		}
	}


	/// <summary>
	/// Reads the base data first, then each named element. Every element must be present, because
	/// Element returning null makes the .Value read throw. A value that fails to parse leaves the
	/// current setting unchanged. Values are assigned through the property setters, so changed
	/// values raise notifications and call Modify.
	/// </summary>
	public override void ReadXElement(XElement source, String customName = null)
	{
		base.ReadXElement(source, customName);
		var item = source;
		if (item != null)
		{
			Boolean boolValue = false;
			if (ParsingHelper.TryParse(item.Element("Check").Value, out boolValue))
				Check = boolValue;

			Double doubleValue;
			if (ParsingHelper.TryParse(item.Element("Factor1").Value, out doubleValue))
				Factor1 = doubleValue;
			if (ParsingHelper.TryParse(item.Element("Factor2").Value, out doubleValue))
				Factor2 = doubleValue;
			if (ParsingHelper.TryParse(item.Element("Factor3").Value, out doubleValue))
				Factor3 = doubleValue;
			if (ParsingHelper.TryParse(item.Element("Factor4").Value, out doubleValue))
				Factor4 = doubleValue;
			if (ParsingHelper.TryParse(item.Element("Factor5").Value, out doubleValue))
				Factor5 = doubleValue;
			
			if (ParsingHelper.TryParse(item.Element("Value1").Value, out doubleValue))
				Value1 = doubleValue;
			if (ParsingHelper.TryParse(item.Element("Value2").Value, out doubleValue))
				Value2 = doubleValue;
			if (ParsingHelper.TryParse(item.Element("Value3").Value, out doubleValue))
				Value3 = doubleValue;
			if (ParsingHelper.TryParse(item.Element("Value4").Value, out doubleValue))
				Value4 = doubleValue;
			if (ParsingHelper.TryParse(item.Element("Value5").Value, out doubleValue))
				Value5 = doubleValue;
		}
	}

	/// <summary>
	/// Writes the same element names that ReadXElement expects, appended after the base content, so
	/// a written element can be read back.
	/// </summary>
	public override XElement WriteXElement(String customName = null)
	{
		var source = base.WriteXElement(customName);
		source.Add(new XElement("Check", Check));

		source.Add(new XElement("Factor1", Factor1));
		source.Add(new XElement("Factor2", Factor2));
		source.Add(new XElement("Factor3", Factor3));
		source.Add(new XElement("Factor4", Factor4));
		source.Add(new XElement("Factor5", Factor5));

		source.Add(new XElement("Value1", Value1));
		source.Add(new XElement("Value2", Value2));
		source.Add(new XElement("Value3", Value3));
		source.Add(new XElement("Value4", Value4));
		source.Add(new XElement("Value5", Value5));

		return source;
	}

	/// <summary>
	/// Only another instance of this exact class can be equal. Check must match exactly, and every
	/// factor and value must match within 1e-6.
	/// </summary>
	public override Boolean Equals(object o)
	{
		var setup = o as SetupTable_MaxShearReinfDistEc2_DIN;
		if (setup != null)
		{		
			if (check != setup.check)
				return false;

			if (!factor1.IsEqual(setup.factor1, 1e-6))
				return false;
			if (!factor2.IsEqual(setup.factor2, 1e-6))
				return false;
			if (!factor3.IsEqual(setup.factor3, 1e-6))
				return false;
			if (!factor4.IsEqual(setup.factor4, 1e-6))
				return false;
			if (!factor5.IsEqual(setup.factor5, 1e-6))
				return false;

			if (!value1.IsEqual(setup.value1, 1e-6))
				return false;
			if (!value2.IsEqual(setup.value2, 1e-6))
				return false;
			if (!value3.IsEqual(setup.value3, 1e-6))
				return false;
			if (!value4.IsEqual(setup.value4, 1e-6))
				return false;
			if (!value5.IsEqual(setup.value5, 1e-6))
				return false;
			
			return true;
		}

		return false;
	}

	public override Int32 GetHashCode()
	{
		return base.GetHashCode();
	}

}

}
