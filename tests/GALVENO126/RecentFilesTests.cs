using System;
using System.IO;
using System.Linq;
using SyneLin.Common;
using Xunit;

namespace Tests.GALVENO126
{
	public class RecentFilesTests
	{
		[Fact]
		public void Manager_keeps_the_last_ten_files_newest_first_in_its_file()
		{
			// The manager keeps its list under the user's local application data; point that at a
			// temporary folder.
			string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			string xdg = Environment.GetEnvironmentVariable("XDG_DATA_HOME"), local = Environment.GetEnvironmentVariable("LOCALAPPDATA");
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
			Environment.SetEnvironmentVariable("LOCALAPPDATA", home);
			string listFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SYNELIN", "PrideZaRecentFiles.txt");
			RecentFilesManager manager;
			try
			{
				manager = RecentFilesManager.Instance;
			}
			finally
			{
				Environment.SetEnvironmentVariable("XDG_DATA_HOME", xdg);
				Environment.SetEnvironmentVariable("LOCALAPPDATA", local);
			}

			// The manager's file watcher reloads the list after each save: give it time to settle
			// between the saves, as between a user's openings of files.
			for (int i = 1; i <= 11; i++)
			{
				manager.AddRecord($"p{i}.ideaCon", "Con");
				System.Threading.Thread.Sleep(200);
			}
			manager.AddRecord("p5.ideaCon", "Con");
			System.Threading.Thread.Sleep(200);

			string[] names = manager.MyRecentFiles.Select(r => r.FileName).ToArray();
			Assert.Equal(new[] { "p5", "p11", "p10", "p9", "p8", "p7", "p6", "p4", "p3", "p2" }, names.Select(n => n.Replace(".ideaCon", "")).ToArray());

			var stored = new RecentFiles();
			using (var stream = new PrideZa.FileLocking.ExclusiveFileStream(listFile, FileMode.Open))
			{
				stored.Read(stream);
			}
			Assert.Equal(names, stored.Files.Select(r => r.FileName).ToArray());
		}

		[Fact]
		public void A_file_without_the_marker_line_is_rejected()
		{
			var files = new RecentFiles();
			using (var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes("something else\n1\n0\n")))
			{
				Assert.Throws<ArgumentException>(() => files.Read(stream));
			}
		}
	}
}
