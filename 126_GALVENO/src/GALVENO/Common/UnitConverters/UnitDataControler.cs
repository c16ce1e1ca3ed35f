using System;
using System.Collections.Generic;
using GALVENO.Units;

namespace GALVENO.Common.UnitConverters
{
	/// <summary>
	/// The unit settings of every kind of quantity, in UnitsEnum order.
	/// </summary>
	public class UnitsData
	{
		public UnitsData(List<UnitItemBase> data)
		{
			Data = data;
		}

		/// <summary>One item per UnitsEnum value; the value is the index.</summary>
		public List<UnitItemBase> Data { get; private set; }
	}

	/// <summary>
	/// Holds the unit chosen for each kind of quantity and converts values between the stored
	/// (metric) unit and the chosen one. The converters and the settings screens share the one
	/// instance, so a unit chosen there applies everywhere.
	/// </summary>
	public sealed class UnitDataControler
	{
		private static readonly Lazy<UnitDataControler> instance = new Lazy<UnitDataControler>(() => new UnitDataControler());

		private UnitDataControler()
		{
			var data = new List<UnitItemBase>();
			foreach (UnitsEnum key in Enum.GetValues(typeof(UnitsEnum)))
			{
				// Aliases repeat a value already added.
				if ((int)key == data.Count)
				{
					data.Add(CreateItem(key));
				}
			}

			UnitsData = new UnitsData(data);
		}

		public static UnitDataControler Instance
		{
			get { return instance.Value; }
		}

		public UnitsData UnitsData { get; private set; }

		/// <summary>The setting of one kind of quantity.</summary>
		public IUnitsDataItem UnitDataObject(UnitsEnum key)
		{
			return UnitsData.Data[(int)key];
		}

		/// <summary>Converts a stored (metric) value to the unit chosen for the kind.</summary>
		public double Convert(UnitsEnum key, double value)
		{
			return UnitDataObject(key).SelectedUnit.Convert(value);
		}

		/// <summary>Converts a value in the unit chosen for the kind back to the stored unit.</summary>
		public double ConvertBack(UnitsEnum key, double value)
		{
			return UnitDataObject(key).SelectedUnit.ConvertBack(value);
		}

		/// <summary>Numeric format string for the decimals set for the kind, e.g. "F2".</summary>
		public string FormatExpresion(UnitsEnum key)
		{
			return UnitDataObject(key).FormatExpresion;
		}

		private static UnitItemBase CreateItem(UnitsEnum key)
		{
			string group = key.ToString().StartsWith("Cs", StringComparison.Ordinal) ? "Cs" : "Common";
			string name = key.ToString();
			switch (key)
			{
				case UnitsEnum.Length:
				case UnitsEnum.Size:
				case UnitsEnum.SizeSmall:
				case UnitsEnum.Thickness:
				case UnitsEnum.PlateThickness:
				case UnitsEnum.MaterialThicknesSmall:
				case UnitsEnum.Length_Small:
				case UnitsEnum.speciallength:
				case UnitsEnum.CsLength:
				case UnitsEnum.CsAxialDeformation:
				case UnitsEnum.CsHorizontalDeformation:
					return new LengthUnit(group, name);
				case UnitsEnum.Stress:
				case UnitsEnum.CsPress:
					return new PressUnit(group, name);
				case UnitsEnum.Force:
				case UnitsEnum.CsForce:
				case UnitsEnum.CsHorizontalForce:
					return new ForceUnit(group, name);
				case UnitsEnum.BendMoment:
				case UnitsEnum.CsMoment:
					return new MomentUnit(group, name);
				case UnitsEnum.Angle:
				case UnitsEnum.Dimensionless_Angle:
				case UnitsEnum.CsAngle:
				case UnitsEnum.CsAngularDeformation:
					return new AngleUnit(group, name);
				case UnitsEnum.Mass:
				case UnitsEnum.CsMass:
					return new MassUnit(group, name);
				case UnitsEnum.Temperature:
				case UnitsEnum.CsTemperature:
					return new TemperatureUnit(group, name);
				case UnitsEnum.Time:
				case UnitsEnum.ShortTime:
				case UnitsEnum.CsTime:
					return new TimeUnit(group, name);
				case UnitsEnum.RelativeHumidity:
				case UnitsEnum.CsRelativeHumidity:
					return new RelativeHumidityUnit(group, name);
				case UnitsEnum.HeatTransfer:
				case UnitsEnum.HeatTransferCoefficient:
				case UnitsEnum.CsHeatTransferCoefficient:
					return new HeatTransferCoefficientUnit(group, name);
				case UnitsEnum.ThermalConductivity:
				case UnitsEnum.CsThermalConductivity:
					return new ThermalConductivityUnit(group, name);
				case UnitsEnum.DensityOfMass:
				case UnitsEnum.CsDensity:
					return new DensityUnit(group, name);
				case UnitsEnum.DensityOfSpecificHeat:
				case UnitsEnum.CsSpecificHeat:
					return new SpecificHeatUnit(group, name);
				case UnitsEnum.CsFlexuralStiffness:
				case UnitsEnum.CsFlexuralStiffnessT:
					return new FlexuralStiffnessUnit(group, name);
				case UnitsEnum.CsRotationalStiffness:
					return new RotationalStiffnessUnit(group, name);
				case UnitsEnum.CsForcePerUnitLength:
				case UnitsEnum.CsTranslationalStiffness:
					return new ForcePerLengthUnit(group, name);
				default:
					// Coefficients, counts and the kinds without a physical unit.
					return new CoefficientUnit(group, name);
			}
		}
	}
}
