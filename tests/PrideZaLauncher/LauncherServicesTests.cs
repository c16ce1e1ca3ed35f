using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Moq;
using System.IO;
using System.IO.Abstractions;
using System.Net.Http;
using System.Threading;
using LauncherBackendServer;
using PrideZa.Diagnostics;
using PrideZa.Launcher.Models;
using PrideZa.Launcher.Services;
using PrideZa.License.Auth;
using PrideZa.License.Seat;
using Xunit;

namespace Tests.PrideZaLauncher
{
	/// <summary>183's launcher services: its backend client against the stand-in backend, and a module started for a project file.</summary>
	[Collection("processes")]
	public class LauncherServicesTests
	{
		private static LauncherBackendService Client(string baseUrl)
		{
			return new LauncherBackendService(new HttpClient { BaseAddress = new Uri(baseUrl) }, new FileSystem(), IdeaDiagnostics.GetLogger("tests.launcher"), new ConnectivityService());
		}

		[Fact]
		public void TheBackendGivesTheStartTilesTheirPagesAndTakesFeedback()
		{
			using (var backend = new LauncherBackendStandIn())
			{
				var client = Client(backend.BaseUrl);

				Response start = client.FetchInitialDataAsync(new Version(25, 1, 3), CancellationToken.None).Result;
				Assert.Equal("GET /1.0/start?version=25.1.3", backend.Requests[0]);
				Tile tile = Assert.Single(start.Tiles);
				Assert.Equal(new Layout(Row.Top, Column.Left, Size.Stretched, Size.Normal), tile.Layout);
				Assert.Empty(start.BusinessMessages);

				Assert.Contains("news.html", client.FetchHtmlAsync(tile.ContentUri, CancellationToken.None).Result);

				client.SendFeedbackAsync(new FeedbackRequest("works"), CancellationToken.None).Wait();
				Assert.Equal("{\"feedbackText\":\"works\"}", Assert.Single(backend.Feedbacks));
			}
		}

		[Fact]
		public void ABackendThatFailsGivesTheErrorTile()
		{
			string baseUrl;
			using (var backend = new LauncherBackendStandIn())
			{
				baseUrl = backend.BaseUrl;
			}

			// nothing listens there any more: the start data gives the local error page, full size
			Response start = Client(baseUrl).FetchInitialDataAsync(new Version(1, 0), CancellationToken.None).Result;
			Tile tile = Assert.Single(start.Tiles);
			Assert.EndsWith("/ErrorContent.html", tile.ContentUri.OriginalString);
			Assert.Equal(new Layout(Row.Top, Column.Left, Size.Stretched, Size.Stretched), tile.Layout);
			Assert.Null(start.Update);
		}

		[Fact]
		public void AProjectFileStartsItsModulesExecutableWithThePath()
		{
			var paths = new ProcessPathService();
			string folder = Path.Combine(Path.GetTempPath(), "launcher-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				string project = Path.Combine(folder, "my project.IDEACON");
				File.WriteAllText(project, "");
				File.WriteAllText(Path.Combine(folder, "x.ideacon.txt"), "");

				Module? module = paths.GetModuleFromFileName(project);
				Assert.Equal(Module.Connection, module);
				Assert.Equal(Path.Combine(Path.GetDirectoryName(typeof(ProcessPathService).Assembly.Location), "AlnoRix.exe"), paths.GetModulePath(module.Value));
				Assert.Equal(Module.Rcs, paths.GetModuleFromFileName("a.rcs"));
				Assert.Equal("Idea.exe", Path.GetFileName(paths.GetModulePath(Module.ImportRobot)));
				Assert.Null(paths.GetModuleFromFileName("notes.txt"));

				// the stand-in app records its arguments beside the project it was handed
				var logger = IdeaDiagnostics.GetLogger("tests.launcher");
				var launcher = new ModuleLauncher(logger, new ProcessManagementService(paths, logger), paths, null, null);
				Assert.Throws<FileNotFoundException>(() => launcher.ImportFiles(new Uri(Path.Combine(folder, "x.ideacon") + ".txt")));
				launcher.LaunchProject(new Uri(project));
				string record = Path.Combine(folder, "AlnoRix.started.txt");
				for (int i = 0; i < 300 && !File.Exists(record); i++)
				{
					Thread.Sleep(100);
				}
				Assert.Equal(new[] { project, "project: " + project }, File.ReadAllLines(record));
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void WithoutLicenceNoModuleIsAllowed()
		{
			// the licence stand-in refuses (no user, no seat: the seat is released, none reserved) and
			// the licence data store that 001's CheckModules loads is not there: the refresh fails,
			// so no module is offered, though the connection app is installed beside the launcher
			var paths = new ProcessPathService();
			Assert.True(paths.ModuleExecutableExists(Module.Connection));
			var seats = new SeatService(new SeatReservationService(), IdeaDiagnostics.GetLogger("tests.launcher"));
			var provider = new AllowedModulesProvider(paths, new AuthenticationInformationProvider(), new SeatStatusProvider(), seats);

			var error = Assert.Throws<AggregateException>(() => provider.RefreshAsync(true, CancellationToken.None).Result);
			Assert.IsAssignableFrom<IOException>(error.InnerException);
		}

		[Fact]
		public void TheAllowedModulesAreRefreshedAtOnceThenOnTheTimerUntilCancelled()
		{
			var provider = new Mock<IAllowedModulesProvider>();
			provider.Setup(p => p.RefreshAsync(false, It.IsAny<CancellationToken>())).ReturnsAsync(new List<Module> { Module.Connection });
			var updater = new AllowedModulesUpdater(provider.Object);
			using (var cancel = new CancellationTokenSource())
			{
				IReadOnlyList<Module> refreshed = null;
				updater.PermissionsRefreshed += (sender, modules) => { refreshed = modules; cancel.Cancel(); };
				cancel.CancelAfter(TimeSpan.FromSeconds(30));

				// the ribbon's refresh: the first at once, the next in 15 minutes; cancelled while waiting
				Task run = updater.RefreshPeriodicallyAsync(false, cancel.Token);
				Assert.ThrowsAny<OperationCanceledException>(() => run.GetAwaiter().GetResult());
				Assert.Equal(new[] { Module.Connection }, refreshed);
				Assert.Equal(new[] { Module.Connection }, updater.AllowedModules);
				provider.Verify(p => p.RefreshAsync(false, It.IsAny<CancellationToken>()), Times.Once());
			}
		}

		[Fact]
		public void CancellingTheSignInOfTheSeatCheckClosesTheWindow()
		{
			var seat = new Mock<ISeatStatusProvider>();
			seat.Setup(s => s.GetSeatStatusAsync(It.IsAny<EmbeddedOperationMode>(), It.IsAny<CancellationToken>())).Returns(Task.FromException<SeatStatus>(new SignInCanceledException()));
			var data = new Mock<IInitialDataUpdater>();
			data.Setup(d => d.FetchAsync(It.IsAny<Version>(), It.IsAny<CancellationToken>())).Returns(Task.CompletedTask);
			var window = new Mock<GALVENO.UI.Common.Dialogs.ICloseable>();
			var viewModel = new PrideZa.Launcher.ViewModels.MainWindowViewModel(IdeaDiagnostics.GetLogger("tests.launcher"), null, null, null, null,
				data.Object, Mock.Of<PrideZa.AppErrorHandler.Interfaces.IErrorHandler>(), seat.Object);

			viewModel.LoadedCommand.ExecuteAsync(window.Object).GetAwaiter().GetResult();

			window.Verify(w => w.Close(), Times.Once());
		}
	}
}
