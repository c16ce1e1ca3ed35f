using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Anchors.AnchorsCalculationTypes;
using SyneLin.Connections.Data;
using SyneLin.WsLibCssService;
using Xunit;

namespace Tests.PrideZaConnectionBasicTypes
{
	public class AnchorageViewTests
	{
		[Fact]
		public void Sp16_stand_off_anchors_in_compression_show_the_concrete_interaction_they_check()
		{
			var anchor = new AnchorCheckResDataExt { CodeType = CodeType.SP16, BasePlateContactType = BasePlateContactType.Gap, BoltTensionForce = -5000 };

			Assert.Contains(nameof(IAnchorCheckResData.InteractionTensionShearConcrete), AnchorageViewFactory.GetViewProperties(new[] { anchor }));
		}
	}
}
