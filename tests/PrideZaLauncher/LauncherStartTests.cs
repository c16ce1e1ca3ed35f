using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using LauncherBackendServer;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.Diagnostics;
using PrideZa.Launcher;
using PrideZa.Launcher.Services;
using PrideZa.License;
using PrideZa.License.Tools;
using Xunit;

namespace Tests.PrideZaLauncher
{
	/// <summary>183's start over the services its Main registers: the app its factory makes stops at the refused licence.</summary>
	[Collection("processes")]
	public class LauncherStartTests
	{
		/// <summary>The start (Program) as Main makes it, with its dependencies read from the container.</summary>
		private sealed class Start : Program
		{
			public void ReadDependencies(IServiceProvider provider)
			{
				InitializeDependencies(provider);
			}
		}

		private static ServiceProvider ProgramsContainer()
		{
			var services = new ServiceCollection();
			typeof(Program).GetMethod("ConfigureServices", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { services });
			return services.BuildServiceProvider();
		}

		[Fact]
		public async Task TheAppsStartStopsAtTheRefusedSeatAndTheLicenceManagerIsRefused()
		{
			using (ServiceProvider provider = ProgramsContainer())
			using (var start = new Start())
			{
				// what the start reads before the app (general settings, Windows and environment
				// information, first start dialog), then the app its factory makes
				start.ReadDependencies(provider);
				var app = (App)new LauncherAppFactory(provider).CreateApp();
				try
				{
					var refused = await Assert.ThrowsAsync<UnauthorizedAccessException>(() => app.OnStartupAsync(new string[0], CultureInfo.InvariantCulture));
					Assert.Equal("No seat is available: not licensed.", refused.Message);
				}
				finally
				{
					await app.OnExitAsync(0);
				}

				// the licence manager the settings' "License" command runs is refused as well
				ILicenseAppRunner runner = provider.GetRequiredService<ILicenseFactory>().CreateLicenseRunner();
				await Assert.ThrowsAsync<UnauthorizedAccessException>(() => runner.RunLicenseProcessAsync(LicenseRunMode.SilentIfCheckinNotImpossible));
			}
		}

		[Fact]
		public void TheUsersLauncherBackendUrlPointsTheBackendClientThere()
		{
			string old = Environment.GetEnvironmentVariable(IdeaCurrentUserInformationGetter.LauncherBackendUrlVariable);
			using (var backend = new LauncherBackendStandIn())
			{
				Environment.SetEnvironmentVariable(IdeaCurrentUserInformationGetter.LauncherBackendUrlVariable, backend.BaseUrl);
				try
				{
					using (ServiceProvider provider = ProgramsContainer())
					{
						var client = provider.GetRequiredService<ILauncherBackendService>();
						Assert.Single(client.FetchInitialDataAsync(new Version(25, 1), CancellationToken.None).Result.Tiles);
						Assert.Equal("GET /1.0/start?version=25.1", Assert.Single(backend.Requests));
					}
				}
				finally
				{
					Environment.SetEnvironmentVariable(IdeaCurrentUserInformationGetter.LauncherBackendUrlVariable, old);
				}
			}
		}
	}
}
