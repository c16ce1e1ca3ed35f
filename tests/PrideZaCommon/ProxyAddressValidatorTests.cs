using PrideZa.Common.Exceptions;
using PrideZa.Common.Proxy;
using Xunit;

namespace Tests.PrideZaCommon
{
	public class ProxyAddressValidatorTests
	{
		[Fact]
		public void ValidAddressGivesTheProxy()
		{
			var proxy = ProxyAddressValidator.IsProxyAddressInCorrectFormat("http://127.0.0.1", 3128);
			Assert.Equal("http://127.0.0.1:3128/", proxy.Address.ToString());
		}

		[Fact]
		public void MalformedAddressIsRefused()
		{
			var e = Assert.Throws<InvalidProxyConfigurationException>(() => ProxyAddressValidator.IsProxyAddressInCorrectFormat("http://proxy host", 3128));
			Assert.Equal("Proxy IP address http://proxy host:3128 is not in correct format", e.Message);
		}
	}
}
