using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using AdvanceDesignPlugIn_AlnoRix;
using Xunit;

namespace Tests.AdvanceDesignPlugInAlnoRix
{
	[Collection("processes")]
	public class AdvanceDesignAlnoRixTests
	{
		/// <summary>
		/// The host's plug-in starts the companion app found one folder above its own with the
		/// host's process id, the model file, the folder (its trailing backslash cut), the project
		/// name and the host's window handle. The companion app is the stand-in app (stubs/IdeaApps)
		/// under the companion's name: it writes down its arguments beside the model file.
		/// </summary>
		[Fact]
		public void StartsTheCompanionAppWithTheHostsProcessAndModel()
		{
			string pluginFolder = Path.GetDirectoryName(typeof(AdvanceDesignAlnoRix).Assembly.Location);
			string companion = Path.Combine(Directory.GetParent(pluginFolder).FullName, "PrideZa.AdvanceDesignPluginApp.exe");
			string folder = Path.Combine(Path.GetTempPath(), "advancedesign-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			File.Copy(Path.Combine(pluginFolder, "AlnoRix.exe"), companion, true);
			try
			{
				string model = Path.Combine(folder, "frame.ad");
				File.WriteAllText(model, "");

				new AdvanceDesignAlnoRix().StartIDEA_Connection(model, folder + "\\", "Frame project");

				string record = Path.Combine(folder, "AlnoRix.started.txt");
				for (int i = 0; i < 300 && !File.Exists(record); i++)
				{
					Thread.Sleep(100);
				}
				Assert.Equal(new[] { Process.GetCurrentProcess().Id.ToString(), model, folder, "Frame project", "0", "project: " + model }, File.ReadAllLines(record));
			}
			finally
			{
				File.Delete(companion);
				Directory.Delete(folder, true);
			}
		}

		/// <summary>
		/// A model file whose name holds a space reaches the companion app as one argument.
		/// </summary>
		[Fact]
		public void PassesAModelNameWithASpaceAsOneArgument()
		{
			string pluginFolder = Path.GetDirectoryName(typeof(AdvanceDesignAlnoRix).Assembly.Location);
			string companion = Path.Combine(Directory.GetParent(pluginFolder).FullName, "PrideZa.AdvanceDesignPluginApp.exe");
			string folder = Path.Combine(Path.GetTempPath(), "advancedesign-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			File.Copy(Path.Combine(pluginFolder, "AlnoRix.exe"), companion, true);
			try
			{
				string model = Path.Combine(folder, "frame 1.ad");
				File.WriteAllText(model, "");

				new AdvanceDesignAlnoRix().StartIDEA_Connection(model, folder, "Frame project");

				string record = Path.Combine(folder, "AlnoRix.started.txt");
				for (int i = 0; i < 300 && !File.Exists(record); i++)
				{
					Thread.Sleep(100);
				}
				Assert.Equal(new[] { Process.GetCurrentProcess().Id.ToString(), model, folder, "Frame project", "0", "project: " + model }, File.ReadAllLines(record));
			}
			finally
			{
				File.Delete(companion);
				Directory.Delete(folder, true);
			}
		}
	}
}
