using SyneLin.LTools;
using Xunit;

namespace Tests.PrideZa001
{
	/// <summary>The licence library wrapper over the stand-in library (stubs/ShaferFilechck), which refuses.</summary>
	public class LicenceTests
	{
		[Fact]
		public void TheLicenceCheckAnswersNotLicensed()
		{
			var shafer = new Shafer();
			bool badImage = false;
			Assert.True(shafer.Init(ref badImage, null) >= 0);
			Assert.False(badImage);

			int status = 0;
			Assert.Equal(0, shafer.GetLicenseStatus(ref status));
			Assert.Equal(Shafer.LicenseStatus.PROD_PRODFEATNOTFOUND, (Shafer.LicenseStatus)status);

			int featureStatus = 0;
			Assert.Equal(0, shafer.CheckFloatingFeature("any feature", ref featureStatus));
			Assert.Equal(Shafer.FEATSTATUS.FEATSTATUS_UNAUTH, (Shafer.FEATSTATUS)featureStatus);
			Assert.True(shafer.GetLicense("any code", null) < 0);
			string date = null;
			Assert.True(shafer.GetSubscriptionExpiryDate(ref date) < 0);
			shafer.ApplicationEndNSL();
		}
	}
}
