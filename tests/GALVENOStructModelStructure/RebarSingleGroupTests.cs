using GALVENO.StructModel.Structure;
using Xunit;

namespace Tests.GALVENOStructModelStructure
{
	public class RebarSingleGroupTests
	{
		/// <summary>
		/// A new group has no span patterns yet, so a pattern added to it has no part to split:
		/// nothing changes.
		/// </summary>
		[Fact]
		public void APatternAddedToANewGroupLeavesItWithoutSpanPatterns()
		{
			var group = new RebarSingleGroup(new DesignMemberReinforcedSection(null));

			group.AddRebarPattern(new RebarSingleGroupPattern(true, 0, 1));

			Assert.Null(group.SpanPatterns);
		}
	}
}
