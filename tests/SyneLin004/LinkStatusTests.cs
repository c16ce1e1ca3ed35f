using System;
using System.IO;
using System.Windows;
using System.Windows.Threading;
using SyneLin.LinkInstaller.Model;
using SyneLin.LinkInstaller.VM;
using Tests.SyneLin037;
using Xunit;

namespace Tests.SyneLin004
{
	/// <summary>The Link Installer's status check (004's LinksVM.CheckStatus) running a real checker.</summary>
	[Collection("processes")]
	public class LinkStatusTests
	{
		/// <summary>Checks the link on this thread and runs what it posted to the application's dispatcher.</summary>
		private static LinkVM Check(Link link)
		{
			new Application();
			var vm = new LinkVM(link);
			LinksVM.CheckStatus(vm);
			var frame = new DispatcherFrame();
			Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
			Dispatcher.PushFrame(frame);
			return vm;
		}

		[Fact]
		public void TheTortetraCheckerTellsTheHostIsInstalledAndTheLinkIsNot()
		{
			using (var program = new LinkProgram())
			{
				program.SetKey("HKLM", @"SOFTWARE\TORTETRA\Installer\TortetraEngineer\24.0", "DisplayName", "Tortetra Engineer");
				string registry = Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH");
				Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(program.Home, "machine"));
				try
				{
					LinkVM vm = Check(InstallerData.CreateMockData().Links.Find(l => l.CheckStatusCommand == "SyneLin.TestLinkTORTETRA.exe"));

					Assert.True(vm.IsInitialized);
					Assert.Null(vm.ErrorMsg);
					Assert.True(vm.AppInstalled);
					Assert.False(vm.IsInstalled);
					Assert.True(vm.ShowInstallBtn);
				}
				finally
				{
					Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
				}
			}
		}

		[Fact]
		public void OutputWithoutKnownKeysAndAMissingToolAreShownAsErrors()
		{
			// a tool NetFolderHelper can't find: its FileNotFoundException is the link's error
			LinkVM missing = Check(new Link { ResID_Name = "X", CheckStatusCommand = "NoSuchChecker.exe" });
			Assert.True(missing.ShowError);
			Assert.False(missing.AppInstalled);

			LinkVM none = Check(new Link { ResID_Name = "X" });
			Assert.Equal("Status N/A", none.ErrorMsg);
			Assert.True(none.IsInitialized);
		}
	}
}
