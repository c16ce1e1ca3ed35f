using System.Globalization;
using System.Linq;
using System.Threading;
using GALVENO.Common.Formulas;
using GALVENO.Common.UnitConverters;
using GALVENO.Units;
using Xunit;

namespace Tests.GALVENO126
{
	[Collection("Units")]
	public class FormulasGeneratorTests
	{
		private sealed class Generator : FormulasGenerator
		{
		}

		public FormulasGeneratorTests()
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		}

		[Fact]
		public void Unit_strings_follow_the_chosen_units()
		{
			IUnitsDataItem force = UnitDataControler.Instance.UnitDataObject(UnitsEnum.Force);
			IUnitsDataItem coeff = UnitDataControler.Instance.UnitDataObject(UnitsEnum.Coeff);
			BasicUnit forceBefore = force.SelectedUnit, coeffBefore = coeff.SelectedUnit;
			force.SelectedUnit = force.AvailableUnits.Single(u => u.Sign == "kN");
			coeff.SelectedUnit = coeff.AvailableUnits.Single(u => u.Sign == "1e-4");
			try
			{
				var generator = new Generator();
				Assert.Equal("kN", generator.ForceUnitString);
				Assert.Equal("\\cdot 10^{-4}", generator.StrainUnitString);
				Assert.Equal("2.50", FormulasGenerator.ToStr(2500, FormulasConverterType.Force));
				Assert.Equal(string.Empty, generator.GetFormulas(null));
			}
			finally
			{
				force.SelectedUnit = forceBefore;
				coeff.SelectedUnit = coeffBefore;
			}
		}

		[Fact]
		public void Without_a_converter_the_value_is_plain_text()
		{
			Assert.Equal("2.5", FormulasGenerator.ToStr(2.5, FormulasConverterType.None));
			Assert.Equal("1.123457", FormulasGenerator.LitNum(1.1234567));
		}
	}
}
