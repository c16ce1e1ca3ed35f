/*
 * Console program that forwards one diagnostic event. It picks a real or a console-dumping
 * collector from its single argument and reads a JSON payload from standard input. It then
 * initializes the collector with the payload's DSN and environment, replays the breadcrumbs, and
 * captures either the message or the exception. Any failure is printed with its stack trace and
 * sets exit code 1.
 */
using System;
using System.Text;
using PrideZa.Diagnostics.Internal;

namespace PrideZa.Diagnostics.OoPSentry
{
	
	internal class Program
	{
		private static void Main(string[] args)
		{
			try
			{
				Console.WriteLine("PrideZa.Diagnostics.OoPSentry version " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version?.ToString());

				IIdeaSentryCollector ideaSentryCollector = null;
				Console.WriteLine("Parsing command line...");
				// Exactly one argument is accepted. Zero or several arguments throw into the catch
				// below, which sets exit code 1.
				if (args.Length != 1)
				{
					throw new Exception("Expecting 1 command line argument.");
				}
				if (args[0] == "--report-to-sentry")
				{
					Console.WriteLine("Configuring Sentry collector...");
					ideaSentryCollector = new InProcessSentryCollector(new IdeaWindowsInformationGetter(), new LicenseIdGetter(), null);
				}
				else if (args[0] == "--mock-sentry-to-console")
				{
					Console.WriteLine("Configuring mocked Sentry collector...");
					ideaSentryCollector = new ConsoleDumpingSentryCollectorMock();
				}
				else
				{
					throw new Exception("Unsupported command line argument \"" + args[0] + "\".");
				}

				// Blocks until the sender closes standard input, so the whole payload arrives
				// before parsing.
				string jsonString = Console.In.ReadToEnd();
				OutOfProcessSentryData receivedData = OutOfProcessSentryData.DeserializeFromJson(jsonString);
				if (string.IsNullOrEmpty(receivedData.SentryDsn))
				{
					throw new Exception("Received data don't contain Sentry DSN.");
				}

				// No tag callback is given, so the console mock prints empty event tags.
				ideaSentryCollector.Init(receivedData.SentryDsn, null, receivedData.Environment, new IdeaDiagnosticsSettings());

				foreach (BreadcrumbsData breadcrumb in receivedData.Breadcrumbs)
				{
					ideaSentryCollector.AddBreadcrumb(breadcrumb.Message, breadcrumb.Category, breadcrumb.Level);
				}

				// The message takes precedence: when both a message and an exception are present,
				// only the message is captured. When neither is present, nothing is captured after
				// the breadcrumbs.
				if (receivedData.Message != null)
				{
					ideaSentryCollector.CaptureMessage(receivedData.Message.Message, receivedData.Message.Level, null);
				}
				else if (receivedData.Exception != null)
				{
					ideaSentryCollector.CaptureException(receivedData.Exception.GetException(), receivedData.Exception.Level, null);
				}

			}
			catch (Exception exception)
			{
				StringBuilder textToLog = new ();
				textToLog.AppendFormat("Error {0}\nError diagnostics:\ntype \"{1}\"\n{2}", exception.Message, (exception.GetType().ToString()), exception.StackTrace);
				Console.WriteLine(textToLog);
				Environment.ExitCode = 1;
			}
		}
	}
}
