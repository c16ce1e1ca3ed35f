using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using GALVENO.Common.UnitConverters;
using GALVENO.Units;
using Xunit;

namespace Tests.GALVENO126
{
	/// <summary>
	/// Each kind of unit through the converter the screens bind to. The chosen units are shared
	/// (one UnitDataControler), so each test sets the unit it needs and puts the first one back.
	/// </summary>
	[Collection("Units")]
	public class UnitConverterTests
	{
		public UnitConverterTests()
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		}

		private static string Show(System.Windows.Data.IValueConverter converter, double value, object parameter = null)
		{
			return (string)converter.Convert(value, typeof(string), parameter, CultureInfo.InvariantCulture);
		}

		private static void WithUnit(UnitsEnum key, string sign, Action action)
		{
			IUnitsDataItem item = UnitDataControler.Instance.UnitDataObject(key);
			BasicUnit before = item.SelectedUnit;
			item.SelectedUnit = item.AvailableUnits.Single(u => u.Sign == sign);
			try
			{
				action();
			}
			finally
			{
				item.SelectedUnit = before;
			}
		}

		[Fact]
		public void Length_in_millimetres_shows_and_parses_back()
		{
			WithUnit(UnitsEnum.Length, "mm", () =>
			{
				var converter = new PLConverter();
				Assert.Equal("1500.00", Show(converter, 1.5));
				Assert.Equal(1.5, (double)converter.ConvertBack("1500", typeof(double), null, CultureInfo.InvariantCulture), 9);
				Assert.Same(DependencyProperty.UnsetValue, converter.ConvertBack("abc", typeof(double), null, CultureInfo.InvariantCulture));
			});
		}

		[Fact]
		public void Area_squares_the_length_factor_and_the_sign()
		{
			WithUnit(UnitsEnum.Length, "mm", () =>
			{
				var converter = new PLLConverter();
				Assert.Equal("2000000.00", Show(converter, 2.0));
				Assert.Equal("mm2", Show(converter, 1.0, "signOnly"));
				Assert.Equal("mm<sup>2</sup>", Show(converter, 1.0, "htmlSign"));
			});
		}

		[Fact]
		public void Force_in_kilonewtons()
		{
			WithUnit(UnitsEnum.Force, "kN", () =>
			{
				var converter = new ForceConverter();
				Assert.Equal("1.50", Show(converter, 1500));
				Assert.Equal("kN", Show(converter, 1.0, "signOnly"));
			});
		}

		[Fact]
		public void Moment_in_kilonewton_metres()
		{
			WithUnit(UnitsEnum.BendMoment, "kNm", () => Assert.Equal("12.35", Show(new BendMomentConverter(), 12345)));
		}

		[Fact]
		public void Stress_in_megapascals()
		{
			WithUnit(UnitsEnum.Stress, "MPa", () => Assert.Equal("235.00", Show(new StressConverter(), 235e6)));
		}

		[Fact]
		public void Temperature_is_stored_in_kelvin_and_shown_in_celsius_by_default()
		{
			var converter = new TemperatureConverter();
			Assert.Equal("20.00", Show(converter, 293.15));
			Assert.Equal(293.15, (double)converter.ConvertBack("20", typeof(double), null, CultureInfo.InvariantCulture), 9);
			WithUnit(UnitsEnum.Temperature, "°F", () => Assert.Equal("68.00", Show(converter, 293.15)));
		}

		[Fact]
		public void Angle_in_degrees()
		{
			WithUnit(UnitsEnum.Angle, "°", () => Assert.Equal("180.00", Show(new AngleConverter(), Math.PI)));
		}

		[Fact]
		public void Mass_in_tonnes_and_time_in_hours()
		{
			WithUnit(UnitsEnum.Mass, "t", () => Assert.Equal("2.50", Show(new MassConverter(), 2500)));
			WithUnit(UnitsEnum.Time, "h", () => Assert.Equal("2", Show(new TimeConverter(), 7200)));
		}

		[Fact]
		public void Coefficient_in_percent_and_no_negative_zero()
		{
			WithUnit(UnitsEnum.Coeff, "%", () =>
			{
				var converter = new CoeffConverter();
				Assert.Equal("12.50", Show(converter, 0.125));
				Assert.Equal("0.00", Show(converter, -0.00001));
			});
		}

		[Fact]
		public void A_cleared_text_field_with_parseString_shows_nothing()
		{
			WithUnit(UnitsEnum.Length, "mm", () =>
			{
				Assert.Equal("1500.00", new PLConverter().Convert("1.5", typeof(string), "parseString", CultureInfo.InvariantCulture));
				Assert.Null(new PLConverter().Convert("", typeof(string), "parseString", CultureInfo.InvariantCulture));
				Assert.Null(new GLLConverter().Convert("", typeof(string), "parseString", CultureInfo.InvariantCulture));
			});
		}

		[Fact]
		public void Rounding_cuts_conversion_noise_before_rounding()
		{
			Assert.Equal("3", StraightConverter.FormatMetricValue(2.4999999999, 0, "F0", CultureInfo.InvariantCulture));
		}
	}
}
