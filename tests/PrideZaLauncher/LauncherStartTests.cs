using System;
using System.Globalization;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.AppErrorHandler.Extensions;
using PrideZa.Common;
using PrideZa.Diagnostics;
using PrideZa.Launcher;
using PrideZa.Launcher.Services;
using PrideZa.License;
using PrideZa.License.Tools;
using PrideZa.WindowsTools;
using Xunit;

namespace Tests.PrideZaLauncher
{
	/// <summary>183's start past its services: the app its factory makes stops at the refused licence.</summary>
	[Collection("processes")]
	public class LauncherStartTests
	{
		private class UserInformation : IIdeaCurrentUserInformationGetter
		{
			public string GetVersionUrlEnvironmentValue() => null;
			public string GetLauncherBackendUrlEnvironmentValue() => null;
		}

		private class Environment : IIdeaEnvironmentTypeProvider
		{
			public bool RunningInProductionEnvironment() => true;
			public bool RunningInDevOrTestingEnvironment() => false;
		}

		[Fact]
		public async Task TheAppsStartStopsAtTheRefusedSeatAndTheLicenceManagerIsRefused()
		{
			// the registrations Program.ConfigureServices makes for the app's start (the settings
			// screens aside); the user and environment getters stand for AddCommonIdeaServices
			var services = new ServiceCollection();
			services.AddDiagnosticsServices().AddCommonServices().AddWindowsToolsServices().AddErrorHandleServices();
			services.AddSingleton<IIdeaCurrentUserInformationGetter, UserInformation>();
			services.AddSingleton<IIdeaEnvironmentTypeProvider, Environment>();
			services.AddSingleton<IIdeaLogger>(_ => IdeaDiagnostics.GetLogger("launcher.app"));
			services.AddLicenseServices();
			services.AddSingleton<ILicenseFactory, LicenseFactory>();
			services.AddSingleton<ISeatService, SeatService>();

			using (ServiceProvider provider = services.BuildServiceProvider())
			{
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
	}
}
