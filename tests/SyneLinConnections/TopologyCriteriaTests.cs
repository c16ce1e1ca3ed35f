using System.Collections.Generic;
using SyneLin.Connections;
using Xunit;

namespace Tests.SyneLinConnections
{
	public class TopologyCriteriaTests
	{
		[Fact]
		public void A_member_angle_passes_a_criterion_when_any_of_its_ranges_holds_it()
		{
			var limits = new List<AngleLimit>
			{
				new AngleLimit { Min = 0, Max = 30 },
				new AngleLimit { Min = 80, Max = 100 },
			};

			// both ends of a range belong to it
			Assert.True(DesignMemberCriteria.InWithinLimits(80, limits));
			Assert.True(DesignMemberCriteria.InWithinLimits(30, limits));
			Assert.False(DesignMemberCriteria.InWithinLimits(45, limits));

			// no list: no condition; an empty list: nothing passes
			Assert.True(DesignMemberCriteria.InWithinLimits(45, null));
			Assert.False(DesignMemberCriteria.InWithinLimits(45, new List<AngleLimit>()));
		}
	}
}
