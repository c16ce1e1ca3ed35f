using GALVENO.Services.Concrete.ServicePoint.Results.SIA;
using Xunit;

namespace Tests.GALVENOServicesConcreteServicePo
{
	public class SIAResultTests
	{
		[Fact]
		public void Joint_shear_keeps_the_greatest_ratio_up_to_the_infinity_marker()
		{
			var joint = new ResULSShearJointOneCombiSIA { InfinityCheckValue = 1000, LeverArm = 0.6, InterfaceShearForce = -300 };

			Assert.Equal(500, joint.CalcCheckValue(), 9);
			Assert.Equal(500, joint.CheckValue, 9);

			joint.InterfaceShearForce = 60;
			Assert.Equal(100, joint.CalcCheckValue(), 9);
			Assert.Equal(500, joint.CheckValue, 9);

			joint.InterfaceShearForce = 6000;
			joint.CalcCheckValue();
			Assert.True(joint.CheckCheckValue());

			// A force with no lever arm gives the marker and leaves the check value.
			joint.LeverArm = 0;
			Assert.Equal(1000, joint.CalcCheckValue(), 9);
		}
	}
}
