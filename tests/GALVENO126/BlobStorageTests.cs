using System;
using System.IO;
using System.Text;
using GALVENO.Common.BlobStorage;
using PrideZa.Public;
using Xunit;

namespace Tests.GALVENO126
{
	public class BlobStorageTests
	{
		private static void Put(IBlobStorage storage, string id, string text)
		{
			using (var content = new MemoryStream(Encoding.UTF8.GetBytes(text)))
			{
				storage.Write(content, id);
			}
		}

		private static string Get(IBlobStorage storage, string id)
		{
			using (var reader = new StreamReader(storage.Read(id)))
			{
				return reader.ReadToEnd();
			}
		}

		[Fact]
		public void Committed_contents_come_back_when_the_storage_is_refreshed()
		{
			string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			string name = Path.Combine(root, "connection1");
			var provider = new ConnectionBlobStorageProvider();

			IBlobStorage storage = provider.GetBlobStorage(name);
			Assert.Same(storage, provider.GetBlobStorage(name));
			Put(storage, "plates.xml", "<plates/>");
			provider.Commit(name);
			Assert.True(File.Exists(Path.Combine(root, "Project", "plates.xml")));

			File.Delete(Path.Combine(name, "plates.xml"));
			provider.RefreshBlobStorage(name);
			Assert.Equal("<plates/>", Get(provider.GetBlobStorage(name), "plates.xml"));
			Directory.Delete(root, true);
		}

		[Fact]
		public void Temporary_storage_is_removed_when_disposed()
		{
			string folder;
			using (var storage = new TemporaryBlobStorageOnDisk())
			{
				Put(storage, "a/b.txt", "x");
				folder = storage.WorkingDirectory;
				Assert.Equal("x", Get(storage, "a/b.txt"));
			}

			Assert.False(Directory.Exists(folder));
		}
	}
}
