using System.Globalization;
using System.Threading;
using GALVENO.StructModel.Libraries.Material.ECEN;
using PropertyGrid.Atributes;
using PropertyGrid.Extra;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.PropertyCalculators;
using Xunit;

namespace Tests.PropertyGrid
{
	/// <summary>
	/// The rules the attributed material descriptions give their item models: the shear modulus
	/// calculated from E and Poisson's ratio, and the predefined range of Poisson's ratio.
	/// (UIPropertyGrid itself, a WPF ItemsControl, builds the items only in a window.)
	/// </summary>
	public class MaterialDescriptionRulesTests
	{
		[Fact]
		public void ShearModulusIsCalculatedFromEAndPoissonsRatio()
		{
			var steel = new MatSteelECEN { E = 210e9, Poisson = 0.3 };
			var type = typeof(MatSteelECEN);

			new GModulusCalculator().Calculate(steel, type.GetProperty("G"), type.GetProperty("E"), type.GetProperty("Poisson"));

			Assert.Equal(210e9 / 2.6, steel.G, 3);
		}

		[Fact]
		public void PoissonsRatioMustLieStrictlyBetweenZeroAndAHalf()
		{
			var validate = new ValidateAttribute(typeof(PredefinedPoissonsRatioValidator));
			validate.ValidationClass.InsertValidationDefinition(validate);

			Assert.True(validate.ValidationClass.Validate(0.3));
			Assert.False(validate.ValidationClass.Validate(0.5));
			Assert.False(validate.ValidationClass.Validate(0.0));
		}

		[Fact]
		public void ThicknessTypedWithADecimalCommaIsReadUnderACommaCulture()
		{
			var culture = Thread.CurrentThread.CurrentCulture;
			try
			{
				Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
				var row = new MaterialStrengthInternal { MaxThicknessWrapper = "12,5" };

				Assert.Equal(12.5, row.MaxThickness);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}
	}
}
