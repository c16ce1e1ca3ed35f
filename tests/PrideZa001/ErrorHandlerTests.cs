using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Controls;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.AppErrorHandler;
using PrideZa.AppErrorHandler.Entities;
using PrideZa.AppErrorHandler.Extensions;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Internal;
using SentryServer;
using TroubleshootingServer;
using Xunit;

namespace Tests.PrideZa001
{
	/// <summary>
	/// The error handler as the programs register it (AddErrorHandleServices), reporting through the
	/// diagnostics to the Sentry stand-in and asking the troubleshooting stand-in; the dialogs (WPF)
	/// are recorded instead of shown. Runs with the processes: it sets up the diagnostics for itself.
	/// </summary>
	[Collection("processes")]
	public class ErrorHandlerTests
	{
		private class Dialogs : IErrorHandlerMessageBoxService, IWindowsMessageBoxWrapper
		{
			public string Title;
			public MessageDesigns Design;
			public TroubleshootingReturnEntity Entity;
			public string Fallback;

			public async Task ShowMessageBoxErrorDialogAsync(string title, string message, MessageDesigns design, Task<TroubleshootingReturnEntity> query, ContentControl owner, string reportedExceptionType, bool underInvisibleWindow)
			{
				Title = title;
				Design = design;
				Entity = await query;
			}

			public Task ShowSupportCenterErrorDialog(string title, string message, Task<string> supportCenterUrlTask, bool showLicenseButton, MessageDesigns design, ContentControl owner, string reportedExceptionType, bool underInvisibleWindow)
			{
				throw new NotSupportedException();
			}

			public void ShowWarningDialog(string message, string title) => Fallback = message;

			public void ShowErrorDialog(string message, string title) => Fallback = message;

			public void ShowCriticalDialog(string message, string title = null) => Fallback = message;
		}

		private static int FreePort()
		{
			var socket = new TcpListener(IPAddress.Loopback, 0);
			socket.Start();
			int port = ((IPEndPoint)socket.LocalEndpoint).Port;
			socket.Stop();
			return port;
		}

		[Fact]
		public async Task ErrorsAreReportedToSentryAndTheTroubleshootingServiceIsAskedAboutThem()
		{
			string folder = Path.Combine(Path.GetTempPath(), "errorhandler-" + Guid.NewGuid().ToString("N"));
			using var sentry = new SentryStandIn(FreePort());
			using var troubleshooting = new TroubleshootingStandIn(FreePort());
			string tracking = Environment.GetEnvironmentVariable("DisableIdeaTracking");
			Environment.SetEnvironmentVariable("DisableIdeaTracking", null);
			IDisposable diagnostics;
			try
			{
				diagnostics = IdeaDiagnostics.Init("errorhandler.log", sentryDsn: "http://key@127.0.0.1:" + sentry.Port + "/1", applicationName: "Tests Error Handler",
					settings: new IdeaDiagnosticsSettings { LogFolder = folder });
			}
			finally
			{
				Environment.SetEnvironmentVariable("DisableIdeaTracking", tracking);
			}

			using (diagnostics)
			{
				var dialogs = new Dialogs();
				var services = new ServiceCollection();
				services.AddSingleton<IErrorHandlerMessageBoxService>(dialogs);
				services.AddSingleton<IWindowsMessageBoxWrapper>(dialogs);
				PrideZa.AppErrorHandler.Extensions.ServiceCollectionExtensions.TroubleshootingServiceUrl = troubleshooting.BaseAddress;
				services.AddErrorHandleServices();
				IErrorHandler errorHandler = services.BuildServiceProvider().GetRequiredService<IErrorHandler>();
				IIdeaLogger appLogger = IdeaDiagnostics.GetLogger("tests.errorhandler");

				// an error: reported to Sentry, the service asked under the event's id: a new issue
				await errorHandler.HandleErrorAsync(appLogger, new InvalidOperationException("Beam B7 has no cross-section"), "Check failed");
				Assert.Null(dialogs.Fallback);
				Assert.Equal(MessageDesigns.Error, dialogs.Design);
				Assert.Equal("Error", dialogs.Title);
				Assert.Equal(ErrorStatus.Open, dialogs.Entity.Status);
				Assert.NotNull(sentry.WaitFor("Beam B7 has no cross-section", TimeSpan.FromSeconds(20)));
				TroubleshootingRequest asked = troubleshooting.Received.Single();
				Assert.Equal("/api/1.0/Troubleshooting/testserrorhandler/", asked.Path);
				Assert.Contains(asked.Query["sentryId"], sentry.Received.Select(r => r.Body).First(b => b.Contains("Beam B7")));

				// a critical failure already reported under a known id, whose issue is resolved
				Sentry.SentryId known = Sentry.SentryId.Create();
				troubleshooting.SetIssue(known.ToString(), IssueStatus.Resolved, "25.1.2");
				await errorHandler.HandleCriticalAsync(appLogger, new IOException("Project file locked"), "Save failed",
					errorHandlingParameters: new ErrorHandlingParameters { SentryId = known });
				Assert.Equal(ErrorStatus.Resolved, dialogs.Entity.Status);
				Assert.Equal("25.1.2", dialogs.Entity.ReleaseVersion);
				Assert.Null(sentry.WaitFor("Project file locked", TimeSpan.FromSeconds(1)));

				// a warning is logged only: not sent to Sentry, the service is not asked
				await errorHandler.HandleWarningAsync(appLogger, new ArgumentException("Load case LC3 is empty"), "Empty load case");
				Assert.Equal(MessageDesigns.Warning, dialogs.Design);
				Assert.Equal(ErrorStatus.NotReportedToSentry, dialogs.Entity.Status);
				Assert.Equal(2, troubleshooting.Received.Count);
			}
		}
	}
}
