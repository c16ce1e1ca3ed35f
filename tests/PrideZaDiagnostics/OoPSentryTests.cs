using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using SentryServer;
using Xunit;

namespace Tests.PrideZaDiagnostics
{
	/// <summary>The tests that start processes run alone, after the others, so that no other test sees them come and go.</summary>
	[CollectionDefinition("processes", DisableParallelization = true)]
	public class ProcessCollection
	{
	}

	/// <summary>Runs PrideZa.Diagnostics.OoPSentry.exe as a process, with the event as JSON on its input.</summary>
	[Collection("processes")]
	public class OoPSentryTests
	{
		private const string EventWithMessage =
			"{\"SentryDsn\":\"http://key@127.0.0.1:{port}/1\",\"Environment\":\"test\"," +
			"\"Breadcrumbs\":[{\"Message\":\"Model opened\",\"Category\":\"ui\",\"Level\":\"Information\"}]," +
			"\"Message\":{\"Message\":\"Check failed\",\"Level\":\"Error\"}}";

		private static (int exitCode, string output) Run(string argument, string input)
		{
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrideZa.Diagnostics.OoPSentry.exe");
			bool mono = Type.GetType("Mono.Runtime") != null;
			var start = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + argument)
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true
			};
			start.EnvironmentVariables.Remove("DisableIdeaTracking");
			using (Process process = Process.Start(start))
			{
				process.StandardInput.Write(input);
				process.StandardInput.Close();
				string output = process.StandardOutput.ReadToEnd();
				Assert.True(process.WaitForExit(60000), "the sender did not end");
				return (process.ExitCode, output);
			}
		}

		private static int FreePort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		[Fact]
		public void MockModePrintsTheEvent()
		{
			var (exitCode, output) = Run("--mock-sentry-to-console", EventWithMessage.Replace("{port}", "9"));

			Assert.Equal(0, exitCode);
			Assert.Contains("Init: DSN = \"http://key@127.0.0.1:9/1\".", output);
			Assert.Contains("AddBreadCrumb: message = \"Model opened\", category = \"ui\", level = Information.", output);
			Assert.Contains("CaptureMessage: message = \"Check failed\", level = Error.", output);
		}

		[Fact]
		public void ReportModeSendsTheEventToTheDsn()
		{
			int port = FreePort();
			using (var server = new SentryStandIn(port))
			{
				var (exitCode, output) = Run("--report-to-sentry", EventWithMessage.Replace("{port}", port.ToString()));

				Assert.Equal(0, exitCode);
				ReceivedRequest request = server.WaitFor("Check failed", TimeSpan.FromSeconds(30));
				Assert.NotNull(request);
				Assert.Equal("1", request.Project);
				Assert.Contains("\"environment\":\"test\"", request.Body);
				Assert.Contains("Model opened", request.Body);
			}
		}

		[Fact]
		public void WrongArgumentEndsWithExitCode1()
		{
			var (exitCode, output) = Run("--send", "");

			Assert.Equal(1, exitCode);
			Assert.Contains("Error Unsupported command line argument \"--send\".", output);
		}

		[Fact]
		public void EventWithoutDsnEndsWithExitCode1()
		{
			var (exitCode, output) = Run("--mock-sentry-to-console", "{\"Message\":{\"Message\":\"Check failed\",\"Level\":\"Error\"}}");

			Assert.Equal(1, exitCode);
			Assert.Contains("Error Received data don't contain Sentry DSN.", output);
			Assert.DoesNotContain("CaptureMessage", output);
		}
	}
}
