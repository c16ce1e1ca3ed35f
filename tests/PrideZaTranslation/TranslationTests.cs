using Xunit;
using PrideZa.Translation;

namespace Tests.PrideZaTranslation
{
	public class TranslationTests
	{
		[Fact]
		public void Texts_are_looked_up_by_key()
		{
			Assert.Equal("Load Case", Resources.LoadsView_newLoadCase);
			Assert.Equal("\r\nWidth of concrete slab above the flange.", Resources.CompositeBeamRResT1Control_TooltipName_bn2);
		}
	}
}
