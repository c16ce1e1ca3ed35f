using PrideZa.UserMprl.CssData;
using Xunit;

namespace Tests.PrideZaUserMprl
{
	public class ShapeNameTests
	{
		[Fact]
		public void DefaultNameGivesTheDimensionsInTheFormattersLengthUnit()
		{
			// Lengths are kept in metres; a coefficient of 0.001 shows them in millimetres.
			var mm = new CssStringFormatter(0.001, 1);
			Assert.Equal("Rectangle 500, 300", new ShapeConcreteRectangle(0.3, 0.5).GetDefaultName(mm));
			Assert.Equal("Rectangle 50, 30", new ShapeConcreteRectangle(0.3, 0.5).GetDefaultName(new CssStringFormatter(0.01, 1)));
		}
	}
}
