/*
 * Marks a property with the unit converter that applies to it; the converter is fixed when the
 * attribute is constructed.
 */
using System;

namespace GALVENO.Common.UnitConverters
{
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class UnitAttribute : Attribute
	{
		// This is a positional argument
		public UnitAttribute(UnitConverterType converter)
		{
			this.Converter = converter;
		}

		public UnitConverterType Converter
		{
			get; private set;
		}
	}
}
