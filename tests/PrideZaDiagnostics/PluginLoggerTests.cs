using System;
using PrideZa.Plugin;
using PrideZa.Diagnostics.PluginAdapter;
using Xunit;

namespace Tests.PrideZaDiagnostics
{
	[Collection("log file")]
	public class PluginLoggerTests
	{
		private readonly LogFile logFile;

		public PluginLoggerTests(LogFile logFile)
		{
			this.logFile = logFile;
		}

		private class PublicEvent : PrideZa.Public.IIdeaUserEvent
		{
			public string EventCategory => "Plugin";
			public string EventName => "ModelExported";
			public string EventAction => "Export";
			public string EventLabel => "members";
			public long? EventValue => 12;
		}

		[Fact]
		public void PluginLogReachesTheApplicationLog()
		{
			IPluginLogger logger = PluginLogger.GetPluginLogger("tests.plugin");
			logger.LogInformation("Plugin connected");
			logger.LogEventInformation(new PublicEvent(), "Export dialog");

			string text = logFile.Text();
			Assert.Contains("[INF] tests.plugin: Plugin connected", text);
			Assert.Contains("tests.plugin: User event Plugin/ModelExported/Export label 'members' value 12 screen 'Export dialog'", text);
		}

		[Fact]
		public void NullLoggerIsRefused()
		{
			Assert.Throws<ArgumentNullException>(() => new PluginLogger(null));
		}
	}
}
