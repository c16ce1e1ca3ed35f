using System.Collections.Generic;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.Connections.Wrapper;
using Xunit;

namespace Tests.SyneLinConnections
{
	public class ParamWrapperTests
	{
		private sealed class RecordingEngine : IConnectionScriptEngine
		{
			public readonly List<object> Wrappers = new List<object>();

			public IUpdateConnectorProperties UpdateConnectorProperties => null;

			public object EvaluateValue(string reference) => null;

			public void AddParamWrap(object paramWrapper) => Wrappers.Add(paramWrapper);
		}

		[Fact]
		public void A_cleat_wrapper_edits_its_data_and_hands_out_an_independent_copy()
		{
			var engine = new RecordingEngine();
			var data = new CleatData
			{
				Name = "CLEAT1",
				Thickness = 0.01,
				Weld = new WeldData { Size = 0.004, WeldMaterialName = "E42" },
			};

			var wrapper = new CleatParamWrp(engine, data);

			Assert.Same(wrapper, Assert.Single(engine.Wrappers));

			// the weld sub-wrapper reads and writes the cleat's weld data through the object storage
			Assert.Equal(0.004, wrapper.Weld.Size);
			wrapper.Weld.Size = 0.006;
			wrapper.Weld.SetWeldType(WeldTypeCode.Fillet);
			Assert.Equal(0.006, data.Weld.Size);
			Assert.Equal(WeldTypeCode.Fillet, data.Weld.WeldType);
			wrapper.Thickness = 0.015;
			Assert.Equal(0.015, data.Thickness);
			Assert.Null(wrapper.Fastening);
			Assert.Null(wrapper.ConnectedMember);

			// the pre-design strategies work on a copy: changing it leaves the operation's data as it was
			ICommandData<CleatData> commandData = wrapper;
			Assert.Same(data, commandData.GetCommandData());
			CleatData copy = commandData.CreateCommandData();
			copy.Thickness = 0.02;
			copy.Weld.Size = 0.008;
			Assert.Equal("CLEAT1", copy.Name);
			Assert.Equal(0.015, data.Thickness);
			Assert.Equal(0.006, data.Weld.Size);
		}

		[Fact]
		public void The_end_plate_on_flanges_wrapper_reaches_its_data_through_the_obfuscated_accessors()
		{
			var engine = new RecordingEngine();
			var data = new EndPlateOnFlangesData { Name = "EP1", Thickness = 0.02, ConnectionType = ConnectionType.Bolted, MemberWeld = new WeldData { Size = 0.005 } };
			var wrapper = new EndPlateOnFlangesParamWrp(engine, data);

			Assert.Equal("EP1", wrapper.Name);
			Assert.Equal(0.02, wrapper.Thickness);
			Assert.Equal(ConnectionType.Bolted, wrapper.ConnectionType);
			Assert.Equal(0.005, wrapper.MemberWeld.Size);
			Assert.Null(wrapper.PlateWeld);
			Assert.Null(wrapper.Member1);
			wrapper.OffsetTop = 0.03;
			wrapper.RemainingPart1 = AddedMemberPartCode.End;
			wrapper.IsWeld = true;
			Assert.Equal(0.03, data.OffsetTop);
			Assert.Equal(AddedMemberPartCode.End, data.RemainingPart1);
			Assert.True(data.IsWeld);
			Assert.Same(wrapper, Assert.Single(engine.Wrappers));
		}
	}
}
