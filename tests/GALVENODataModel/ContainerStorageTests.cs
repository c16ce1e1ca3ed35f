using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using GALVENO.DataModel;
using Perst;
using Xunit;

namespace Tests.GALVENODataModel
{
	// Containers are keyed by typeof(T).GUID; Mono gives Guid.Empty to a type without [Guid].
	[Guid("0C4B7A5E-1F3D-4C1E-9A51-3F1C2B0D6A01")]
	public interface ITestNode : IModelItem
	{
		double X { get; set; }
	}

	[Guid("0C4B7A5E-1F3D-4C1E-9A51-3F1C2B0D6A02")]
	public interface ITestBeam : IModelItem
	{
		ITestNode Start { get; set; }
	}

	public class TestNode : ElementBase, ITestNode
	{
		private double x;

		public double X
		{
			get => x;
			set { x = value; Modify(); }
		}
	}

	public class TestBeam : ElementBase, ITestBeam
	{
		private ItemInContainerId startId;
		private ITestNode start;

		public ITestNode Start
		{
			get => LazyLoadedStorageItem<ITestNode>.GetValue(this, startId, ref start);
			set => LazyLoadedStorageItem<ITestNode>.SetValue(this, ref startId, ref start, value);
		}
	}

	public class ContainerStorageTests : IDisposable
	{
		private readonly string file = Path.Combine(Path.GetTempPath(), "cs-" + Guid.NewGuid() + ".dbs");

		public void Dispose()
		{
			ContainerStorage.MultiClientSupport = false;
			File.Delete(file);
		}

		private ContainerStorage Open(out Storage db)
		{
			db = StorageFactory.Instance.CreateStorage();
			db.Open(file, 1 << 20);
			if (db.Root == null)
			{
				db.Root = new ContainerStorage(db);
			}

			return (ContainerStorage)db.Root;
		}

		[Fact]
		public void SavedModelOpensAgainWithItsItemsAndLinks()
		{
			var cs = Open(out var db);
			var node = new TestNode { X = 2.5 };
			cs.GetContainer<ITestNode>().Add(node);
			node.Name = "N1";
			var beam = new TestBeam();
			cs.GetContainer<ITestBeam>().Add(beam);
			beam.Start = node;
			cs.NamedInstanceMap.Add("ModelName", "frame");
			db.Close();

			var cs2 = Open(out var db2);
			var node2 = cs2.GetContainer<ITestNode>().GetValue(1);
			var beam2 = cs2.GetContainer<ITestBeam>().GetValue(1);
			Assert.Equal(2.5, node2.X);
			Assert.Equal("N1", node2.Name);
			Assert.Equal(typeof(ITestNode).GUID, node2.ContainerID);
			Assert.Same(node2, beam2.Start);
			Assert.True(cs2.NamedInstanceMapTryGetValue("ModelName", out var name));
			Assert.Equal("frame", name);
			Assert.Same(cs2, ((ElementBase)beam2).StorageProvider.GetStorage());
			db2.Close();
		}

		[Fact]
		public void RolledBackTransactionLeavesTheCommittedModel()
		{
			ContainerStorage.MultiClientSupport = true;
			var cs = Open(out var db);
			cs.BeginTransaction(TransactionType.Exclusive);
			var node = new TestNode { X = 1 };
			cs.GetContainer<ITestNode>().Add(node);
			cs.EndTransaction();

			cs.BeginTransaction(TransactionType.Exclusive);
			node.X = 7;
			cs.GetContainer<ITestNode>().Add(new TestNode { X = 3 });
			cs.RollBackTransaction();

			Assert.Single(cs.GetContainer<ITestNode>());
			Assert.Equal(1, node.X);
			db.Close();
		}

		[Fact]
		public void ContainerWrittenToXmlReadsBackWithIdsAndNextId()
		{
			var container = new Container<ITestNode>();
			container.Add(new TestNode { X = 4 });
			container.AddWithId(new TestNode { X = 5 }, 7);

			var xml = new XElement("Model", container.WriteXElement<TestNode>());
			var read = new Container<ITestNode>();
			read.ReadXElement<TestNode>(xml);

			Assert.Equal(new[] { 1, 7 }, read.GetElements().Keys.OrderBy(k => k));
			Assert.Equal(5, read.GetValue(7).X);
			Assert.Equal(8, read.Add(new TestNode()));
		}

		[Fact]
		public void ContainerMadeFromADictionaryAddsUnderTheNextFreeKey()
		{
			var source = new Dictionary<int, ITestNode> { { 1, new TestNode { X = 1 } }, { 2, new TestNode { X = 2 } } };
			var container = new Container<ITestNode>(source);

			Assert.Equal(3, container.Add(new TestNode { X = 3 }));
			Assert.Equal(3, container.Count);
		}

		[Fact]
		public void StoredItemReplacedByNullInALazyListReadsBackAsNull()
		{
			var cs = Open(out var db);
			var node = new TestNode { X = 1 };
			cs.GetContainer<ITestNode>().Add(node);
			var beam = new TestBeam();
			cs.GetContainer<ITestBeam>().Add(beam);
			var list = new LazyLoadedStorageList<ITestNode>(beam, new List<ItemInContainerId> { node.StorageIdentifier }, new List<ITestNode> { node });
			Assert.Same(node, list[0]);

			list[0] = null;

			Assert.Null(list[0]);
			// an ArrayList is filled through the non-generic CopyTo
			Assert.Equal(new object[] { null }, new ArrayList(list).ToArray());
			db.Close();
		}
	}
}
