using System.Collections.Generic;
using System.Reflection;
using GALVENO.Services.Concrete.SectionModel.SIA;
using GALVENO.Services.Concrete.SectionModel.GFRP;
using SyneLin.WsBasicTypes.Data;
using Xunit;

namespace Tests.GALVENO060
{
	public class VersionRecordTests
	{
		// The licence tools fill the licence data (DE.Instance.Data); here nothing does, so the
		// version records carry no licensee and no licence flag.
		[Theory]
		[InlineData(typeof(MatDiagCreatorBaseSIA), "Bridge.VersionInfoBuilder")]
		[InlineData(typeof(MatDiagCreatorBaseGFRP), "CreepShrinkage.VersionDataBuilder")]
		public void Version_record_without_licence_data_names_no_licensee(System.Type inAssembly, string builder)
		{
			var build = inAssembly.Assembly.GetType(builder).GetMethod("BuildVersionList", BindingFlags.Static | BindingFlags.NonPublic);
			var earlier = new VersionData { Name = "earlier" };
			var list = (List<VersionData>)build.Invoke(null, new object[] { new List<VersionData> { earlier }, "test" });

			Assert.Equal(2, list.Count);
			Assert.Same(earlier, list[0]);
			Assert.Equal("test", list[1].From);
			Assert.Null(list[1].Name);
			Assert.Null(list[1].ID);
			Assert.False(list[1].Is);
			Assert.Equal(inAssembly.Assembly.GetName().Version.ToString(), list[1].Vs);

			Assert.Single((List<VersionData>)build.Invoke(null, new object[] { null, "" }));
		}
	}
}
