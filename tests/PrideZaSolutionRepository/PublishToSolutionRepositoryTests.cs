using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using ConnectionLibraryServer;
using PrideZa.ConDesignProposer.Common;
using PrideZa.SolutionProposer;
using PrideZa.SolutionRepository;
using Xunit;

namespace Tests.PrideZaSolutionRepository
{
	/// <summary>
	/// A design item published through 162's Publisher to the connection library stand-in, and the
	/// design set found in 026's repository (its cloud cache, pulled by the publisher) and proposed by
	/// 162's ConDesignProposer.
	/// </summary>
	public class PublishToSolutionRepositoryTests : IDisposable
	{
		private readonly string folder = Path.Combine(Path.GetTempPath(), "solutionrepository-" + Guid.NewGuid().ToString("N"));

		private static int FreePort()
		{
			var socket = new TcpListener(IPAddress.Loopback, 0);
			socket.Start();
			int port = ((IPEndPoint)socket.LocalEndpoint).Port;
			socket.Stop();
			return port;
		}

		private static ConDesignItem Item(string name, string template)
		{
			var item = new ConDesignItem { Name = name, DesignCode = "ECEN", ConDesignItemId = Guid.NewGuid() };
			item.DesignData.Manufacture.ManufacturingType = ManufacturingTypes.Bolted;
			item.DesignData.Manufacture.ConnectionTemplate = template == null ? null : Convert.ToBase64String(Encoding.UTF8.GetBytes(template));
			return item;
		}

		private IConDesignRepository Repository(ConnectionLibraryStandIn server, string cache)
		{
			var client = new ConnectionLibraryCloudClient(new HttpClient { BaseAddress = new Uri(server.BaseAddress) });
			return ConDesignRepositoryFactory.CreateLocalRepository(Path.Combine(folder, "ideaset"), Path.Combine(folder, cache), client);
		}

		[Fact]
		public async Task PublishedDesignItemIsFoundInItsDesignSetOfTheRepository()
		{
			using var server = new ConnectionLibraryStandIn(FreePort());
			IConDesignRepository repository = Repository(server, "cache");
			await repository.InitializeIdeaSetAsync();
			var client = new ConnectionLibraryCloudClient(new HttpClient { BaseAddress = new Uri(server.BaseAddress) });
			var publisher = new Publisher(client, (IDesignSetSynchronizer)repository);
			Assert.True(await publisher.IsAvailableAsync());

			ConDesignItem item = Item("End plate IPE 300", "<ConnectionTemplate><TypologyCode>1C-B</TypologyCode></ConnectionTemplate>");
			byte[] picture = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3 };
			await publisher.PublishAsync(item, picture, new byte[] { 7, 7 }, CancellationToken.None, ConDesignSetType.Private);

			var proposer = new PrideZa.ConDesignProposer.ConDesignProposer(repository);
			ConDesignSet set = Assert.Single(proposer.ProposeDesignSets());
			Assert.Equal(ConDesignSetType.Private, set.Type);
			ConDesignItem found = Assert.Single(repository.ConDesignItems.Where(i => i.ConDesignSetId == set.Id));
			Assert.Equal(item.ConDesignItemId, found.ConDesignItemId);
			Assert.Equal("End plate IPE 300", found.Name);
			Assert.Equal(ManufacturingTypes.Bolted, found.DesignData.Manufacture.ManufacturingType);
			Assert.Equal("1C-B", Tools.GetTypologyCodeFromBase64String(found.DesignData.Manufacture.GetTemplate()));
			Assert.Equal(picture, await repository.GetPictureAsync(found.ConDesignItemId));
			Assert.Equal(new byte[] { 7, 7 }, server.GetProject(item.ConDesignItemId));
		}

		[Fact]
		public async Task RepublishedSetIsDownloadedAgainAndItemsWithoutTemplateAreLeftOut()
		{
			using var server = new ConnectionLibraryStandIn(FreePort());
			var client = new ConnectionLibraryCloudClient(new HttpClient { BaseAddress = new Uri(server.BaseAddress) });
			IConDesignRepository repository = Repository(server, "cache");
			await repository.InitializeIdeaSetAsync();
			var synchronizer = (IDesignSetSynchronizer)repository;
			var publisher = new Publisher(client, synchronizer);

			await publisher.PublishAsync(Item("Fin plate", "<T><TypologyCode>A</TypologyCode></T>"), new byte[] { 1 }, new byte[] { 1 }, CancellationToken.None, ConDesignSetType.Company);
			// into the company set the first publish made: it changed, its items are downloaded again
			await publisher.PublishAsync(Item("Cleat", "<T><TypologyCode>B</TypologyCode></T>"), new byte[] { 2 }, new byte[] { 2 }, CancellationToken.None, ConDesignSetType.Company);
			Assert.Equal(new[] { "Cleat", "Fin plate" }, repository.ConDesignItems.Select(i => i.Name).OrderBy(n => n).ToArray());

			// an item the service has no template of can't be used: it is not taken into the repository
			await publisher.PublishAsync(Item("No template", null), new byte[] { 3 }, new byte[] { 3 }, CancellationToken.None, ConDesignSetType.Private);
			Assert.Equal(2, repository.ConDesignSets.Count());
			Assert.DoesNotContain(repository.ConDesignItems, i => i.Name == "No template");

			// another repository on the same cache loads the sets and their items without asking the service for them again
			int calls = server.Received.Count;
			IConDesignRepository second = Repository(server, "cache");
			await second.InitializeIdeaSetAsync();
			await ((IDesignSetSynchronizer)second).LoadAllDataFromCacheAsync(CancellationToken.None);
			Assert.Equal(new[] { "Cleat", "Fin plate" }, second.ConDesignItems.Select(i => i.Name).OrderBy(n => n).ToArray());
			Assert.DoesNotContain(server.Received.Skip(calls), r => r.Path.EndsWith("/DesignSets", StringComparison.Ordinal) || r.Path.EndsWith("/DesignItems", StringComparison.Ordinal));
		}

		[Fact]
		public async Task BuiltInSetIsReadFromItsFolderWithTheTemplatesItNamesAndJoinedWithTheCloudSets()
		{
			string ideaSet = Path.Combine(folder, "ideaset");
			Directory.CreateDirectory(ideaSet);
			Guid itemId = Guid.NewGuid();
			Guid templateId = Guid.NewGuid();
			string template = Convert.ToBase64String(Encoding.UTF8.GetBytes("<T><TypologyCode>2C</TypologyCode></T>"));
			File.WriteAllText(Path.Combine(ideaSet, "data-sets.json"), "[{\"Id\":\"" + Constants.PrideZaDesignSetID + "\",\"Name\":\"Built-in\"}]");
			File.WriteAllText(Path.Combine(ideaSet, "data-items.json"), "[{\"Name\":\"Built-in end plate\",\"ConDesignItemId\":\"" + itemId + "\",\"ConDesignSetId\":\"" + Constants.PrideZaDesignSetID + "\",\"DesignData\":{\"Manufacture\":{\"ConnectionTemplate\":\"" + templateId + "\"}}}]");
			File.WriteAllText(Path.Combine(ideaSet, templateId + ".json"), "{\"designData\":{\"manufacture\":{\"connectionTemplate\":\"" + template + "\"}}}");
			File.WriteAllBytes(Path.Combine(ideaSet, itemId + ".png"), new byte[] { 9, 8 });
			using var server = new ConnectionLibraryStandIn(FreePort());
			var client = new ConnectionLibraryCloudClient(new HttpClient { BaseAddress = new Uri(server.BaseAddress) });
			await client.PublishFromDesktop_V9_Async(new CdiPublishData { Cdi = Item("Cloud", "<T/>") }, CancellationToken.None, ConDesignSetType.Company);

			IConDesignRepository repository = Repository(server, "cache");
			await repository.InitializeIdeaSetAsync();
			ConDesignItem builtIn = Assert.Single(repository.LocalConDesignItems);
			Assert.True(builtIn.IsIdeaSetItem());
			// the template is named by id: read from its file in the folder when asked for
			Assert.Equal("2C", Tools.GetTypologyCodeFromBase64String(builtIn.DesignData.Manufacture.GetTemplate()));
			Assert.Equal(new byte[] { 9, 8 }, await repository.GetPictureAsync(itemId));

			await ((IDesignSetSynchronizer)repository).PullAllDataFromCloudAsync(CancellationToken.None);
			Assert.Equal(new[] { "Built-in", "Company" }, repository.ConDesignSets.Select(set => set.Name).ToArray());
			Assert.Equal(new[] { "Built-in end plate", "Cloud" }, repository.ConDesignItems.Select(i => i.Name).ToArray());
			Assert.DoesNotContain(server.Received, r => r.Path.EndsWith("/" + itemId + "/Picture", StringComparison.Ordinal));
		}

		[Fact]
		public async Task PublishingFailsWhenTheServiceRefusesTheItemAndTheServiceIsUnavailableWhenStopped()
		{
			int port = FreePort();
			var client = new ConnectionLibraryCloudClient(new HttpClient { BaseAddress = new Uri("http://127.0.0.1:" + port + "/") });
			using (var server = new ConnectionLibraryStandIn(port))
			{
				// the name of a design item is required
				await Assert.ThrowsAsync<HttpRequestException>(() => client.PublishFromDesktop_V9_Async(new CdiPublishData { Cdi = Item("", null) }, CancellationToken.None, ConDesignSetType.Private));
				Assert.Equal("[]", Encoding.UTF8.GetString(await client.GetDesignSetsAsync(CancellationToken.None)));
			}
			Assert.False(await client.IsAvailable());
		}

		[Fact]
		public async Task CacheFileReadAndStoredAgainHoldsOnlyTheNewSets()
		{
			string path = Path.Combine(folder, "cache", "data-sets.json");
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, "[{\"Name\":\"A set with a longer name\"}]");
			using (var file = new CloudCacheStorageFile(path))
			{
				Assert.Equal("A set with a longer name", Assert.Single(await file.ReadDesignSetsAsync()).Name);
				await file.StoreDesignSetsAsync(new List<ConDesignSet> { new ConDesignSet { Name = "New" } });
			}

			List<ConDesignSet> stored = Newtonsoft.Json.JsonConvert.DeserializeObject<List<ConDesignSet>>(File.ReadAllText(path));
			Assert.Equal("New", Assert.Single(stored).Name);
		}

		public void Dispose()
		{
			try
			{
				Directory.Delete(folder, true);
			}
			catch (IOException)
			{
				// a picture prefetch may still hold its cache file
			}
		}
	}
}
