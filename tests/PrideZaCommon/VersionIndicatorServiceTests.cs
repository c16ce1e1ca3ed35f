using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.Common;
using PrideZa.Diagnostics;
using Xunit;

namespace Tests.PrideZaCommon
{
	public class VersionIndicatorServiceTests
	{
		private class UserInformation : IIdeaCurrentUserInformationGetter
		{
			public string VersionUrl;
			public string GetVersionUrlEnvironmentValue() => VersionUrl;
			public string GetLauncherBackendUrlEnvironmentValue() => null;
		}

		private class Environment : IIdeaEnvironmentTypeProvider
		{
			public bool RunningInProductionEnvironment() => true;
			public bool RunningInDevOrTestingEnvironment() => false;
		}

		[Fact]
		public async Task NewVersionIsReportedFromTheVersionService()
		{
			var portFinder = new TcpListener(IPAddress.Loopback, 0);
			portFinder.Start();
			int port = ((IPEndPoint)portFinder.LocalEndpoint).Port;
			portFinder.Stop();

			using (var versionService = new HttpListener())
			{
				versionService.Prefixes.Add($"http://127.0.0.1:{port}/");
				versionService.Start();
				Task<string> answered = Task.Run(() =>
				{
					HttpListenerContext context = versionService.GetContext();
					byte[] body = Encoding.UTF8.GetBytes("{\"status\":\"updateAvailable\"}");
					context.Response.OutputStream.Write(body, 0, body.Length);
					context.Response.Close();
					return context.Request.Url.AbsolutePath + " " + context.Request.Headers["X-Correlation-ID"];
				});

				var services = new ServiceCollection();
				services.AddSingleton<IIdeaCurrentUserInformationGetter>(new UserInformation { VersionUrl = $"http://127.0.0.1:{port}" });
				services.AddSingleton<IIdeaEnvironmentTypeProvider>(new Environment());
				services.AddCommonServices();
				using (ServiceProvider provider = services.BuildServiceProvider())
				{
					bool available = await provider.GetRequiredService<IVersionIndicatorService>().IsNewVersionAvailableAsync();

					Assert.True(available);
					string request = await answered;
					Assert.StartsWith("/api/1.0/version/pridezaexe/", request);
					Assert.Matches(" [0-9a-f-]{36}$", request);
				}
			}
		}
	}
}
