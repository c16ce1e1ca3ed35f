using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using SyneLin.Connections;
using Xunit;

namespace Tests.SyneLinConnections
{
	public class ConnectionTopologiesTests
	{
		[Fact]
		public void A_catalogue_read_back_from_binary_finds_its_templates()
		{
			var topology = new ConnectionTopology { Description = "beam to column" };
			var known = new TemplatesForTopology { Topology = topology };
			known.SupportedTemplates.Add(new TemplateDetailData { TemplateId = "T1", Description = "end plate" });
			var catalogue = new ConnectionTopologies();
			catalogue.KnownTopologies.Add(known);

			ConnectionTopologies copy;
			using (var stream = new MemoryStream())
			{
				var formatter = new BinaryFormatter();
				formatter.Serialize(stream, catalogue);
				stream.Position = 0;
				copy = (ConnectionTopologies)formatter.Deserialize(stream);
			}

			// the caches are built again after reading, from the templates read
			Assert.Equal(new[] { "T1" }, copy.GetAllTemplates().Select(t => t.TemplateId));
			Assert.True(copy.GetTopologyForTemplate("T1", out ConnectionTopology found));
			Assert.Equal("beam to column", found.Description);
		}
	}
}
