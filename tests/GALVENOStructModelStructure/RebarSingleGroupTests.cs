using System.Collections.Generic;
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

		/// <summary>
		/// A copy of a group with one span of one part 0 to 1: moving the end of the copy's part
		/// leaves the original's part as it was.
		/// </summary>
		[Fact]
		public void ACopyOfAGroupHasSpanPatternsOfItsOwn()
		{
			var group = new RebarSingleGroup(new DesignMemberReinforcedSection(null));
			var part = new RebarSingleGroupPattern(true, 0, 1);
			group.SpanPatterns = new List<ISpanPattern> { new SpanPattern(new List<IRebarPatternBase> { part }) };

			var copy = (RebarSingleGroup)group.Clone();
			copy.SpanPatterns[0].ExistingPartsPattern[0].EndPosition = 0.5;

			Assert.Same(part, group.SpanPatterns[0].ExistingPartsPattern[0]);
			Assert.Equal(1, part.EndPosition);
		}
	}
}
