using System;
using GALVENO;
using GALVENO.Common;
using GALVENO.StructModel.CodeEditions;
using SyneLin.WsLibCssService;
using Xunit;

namespace Tests.GALVENO126
{
	public class CountryCodeTests
	{
		[Fact]
		public void Code_type_and_country_map_both_ways()
		{
			Assert.Equal(CountryCode.SINGAPORE, CodeType.STD_INDIAN.GetCountryCode());
			Assert.Equal(CodeType.STD_INDIAN, CountryCode.SINGAPORE.GetCodeType());
			// UNKNOWN falls back to the Eurocode.
			Assert.Equal(CodeType.STD_EUROCODE, CodeType.UNKNOWN.GetCountryCode().GetCodeType());
			Assert.Throws<NotImplementedException>(() => CountryCode.BS.GetCodeType());
		}

#pragma warning disable CS0618 // AmericanSubcode is kept for old projects
		[Fact]
		public void Code_names_carry_the_american_subcode()
		{
			Assert.Equal("AISC - LRFD (2016)", CountryCode.AMERICAN.GetCodeName(AmericanSubcode.LRFD16));
			Assert.Equal("AISC", CodeType.STD_AMERICAN_LRFD.GetCodeName());
			Assert.Equal("SIA", CountryCode.SIASIA.GetCodeName(AmericanSubcode.ASD10));
			Assert.Equal(string.Empty, CountryCode.UNKNOWN.GetCodeName());
		}
#pragma warning restore CS0618
	}
}
