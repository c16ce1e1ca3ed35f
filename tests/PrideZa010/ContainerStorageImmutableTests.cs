using System.Linq;
using System.Xml.Linq;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Loading;
using PrideZa.SMemberModel;
using Xunit;

namespace Tests.PrideZa010
{
	public class ContainerStorageImmutableTests
	{
		[Fact]
		public void ACopyTakesTheChangesAndTheOriginalKeepsItsState()
		{
			var storage = new ContainerStorageImmutable();
			storage.BeginTransaction(TransactionType.Exclusive);
			var lc1 = new LoadCase { Name = "G" };
			Assert.Equal(1, storage.GetContainer<ILoadCase>().Add(lc1));
			storage.EndTransaction();

			// A change is made on a copy; dropping the copy rolls it back.
			var copy = new ContainerStorageImmutable(storage);
			Assert.Empty(copy.GetChangedContainers(storage));
			Assert.Equal(2, copy.GetContainer<ILoadCase>().Add(new LoadCase { Name = "Q" }));
			copy.Commit();

			Assert.Equal(new[] { typeof(ILoadCase).GUID }, copy.GetChangedContainers(storage));
			Assert.Equal(new[] { "G" }, storage.GetContainer<ILoadCase>().Select(l => l.Name));
			Assert.Equal(new[] { "G", "Q" }, copy.GetContainer<ILoadCase>().OrderBy(l => l.Id).Select(l => l.Name));
			Assert.Same(lc1, copy.GetContainer<ILoadCase>().GetValue(1));
			// Items resolve their storage through the shared provider, which points at the copy.
			Assert.Same(copy, ((ElementBase)lc1).StorageProvider.GetStorage());
		}

		[Fact]
		public void CoordinateSystemsAreKeptAndCopied()
		{
			var storage = new ContainerStorageImmutable();
			var lcs = new CoordSystemByZup();
			Assert.Equal(1, storage.GetContainer<ICoordSystem>().Add(lcs));
			Assert.Same(lcs, storage.GetContainer<ICoordSystem>().GetValue(1));

			var copy = new ContainerStorageImmutable((IContainerStorage)storage);
			Assert.True(copy.TryGetContainer(out IContainer<ICoordSystem> copied));
			Assert.Same(lcs, copied.GetValue(1));
		}

		[Fact]
		public void ItsContainersWrittenToXmlReadBackIntoTheModelContainers()
		{
			var storage = new ContainerStorageImmutable();
			storage.GetContainer<ILoadCase>().AddWithId(new LoadCase { Name = "G", Type = LoadCaseSubType.SelfWeight }, 3);
			storage.GetContainer<ILoadCase>().Add(new LoadCase { Name = "Q", Description = "live" });

			var xml = new XElement("Model", storage.GetContainer<ILoadCase>().WriteXElement<LoadCase>());
			var read = new Container<ILoadCase>();
			read.ReadXElement<LoadCase>(xml);

			Assert.Equal(new[] { 3, 4 }, read.GetElements().Keys.OrderBy(k => k));
			Assert.Equal(LoadCaseSubType.SelfWeight, read.GetValue(3).Type);
			Assert.Equal("live", read.GetValue(4).Description);
		}
	}
}
