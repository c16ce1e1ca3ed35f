using System;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimApiLink.Importers;
using Xunit;

namespace Tests.PrideZaBimApiLink
{
	public class BimApiImporterTests
	{
		private sealed class CountingNodeImporter : IntIdentifierImporter<IIdeaNode>
		{
			public int Made { get; private set; }

			public override IIdeaNode Create(int id)
			{
				Made++;
				return new IdeaNode(id) { Name = "N" + id, Vector = new IdeaVector3D(id, 0, 0) };
			}
		}

		/// <summary>
		/// An item is made once per identifier until the
		/// importer is cleared (a new import scope); an item kind without a registered importer is an
		/// error naming it.
		/// </summary>
		[Fact]
		public void ItemsMadeOncePerIdentifierAndUnregisteredKindRefused()
		{
			var nodes = new CountingNodeImporter();
			var importer = new BimApiImporter(new ImportersConfiguration().RegisterImporter(nodes), new NullImporterHook(), null);

			IIdeaNode node = importer.Get<IIdeaNode>(7);
			Assert.Same(node, importer.Get<IIdeaNode>(7));
			Assert.Equal("7", node.Id);
			Assert.Equal(1, nodes.Made);
			importer.Clear();
			importer.Get<IIdeaNode>(7);
			Assert.Equal(2, nodes.Made);

			var error = Assert.Throws<InvalidOperationException>(() => importer.Get<IIdeaMember1D>(1));
			Assert.Contains(nameof(IIdeaMember1D), error.Message);
		}
	}
}
