using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using ConModeler.ConnectionPlugIn;
using GALVENO;
using GALVENO.StructModel.CodeEditions;
using SyneLin.Common;
using SyneLin.Common.Parameters;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using Xunit;
using CodeEditionDataAmerica = GALVENO.CodeEditionDataAmerica;
using CodeEditionDataCanada = GALVENO.CodeEditionDataCanada;

namespace Tests.ConModelerConnectionPlugIn
{
	public class ConnectionDataContractTests
	{
		// as the connection store writes a connection's data: System.Text.Json, NaN and infinities allowed
		private static readonly JsonSerializerOptions Options = new JsonSerializerOptions
		{
			NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals
		};

		[Fact]
		public void Contract_written_to_json_reads_back_with_the_code_dependent_header_data()
		{
			var data = new ConnectionDataContract();
			data.HeaderData.Name = "Apex";
			data.HeaderData.DesignCode = CodeType.csUS;
			data.HeaderData.CreateCodeDependentDataDefault(new CodeEditionDataAmerica { SteelCodeEdition = AmericanSubcode.LRFD22 });
			data.Beams.Add(1, new BeamData
			{
				Id = 1,
				Name = "B1",
				IsBearing = true,
				Data = new LibItemData { ShortName = "BEAM", Data = new Dictionary<int, DataRec> { { 7, new DataRec { Id = 7, Type = "Int", Data = new byte[] { 1, 2 } } } } }
			});
			data.Forces.Add(3, new InternalForcesData { Id = 3, BeamId = 1, LoadId = 2, N = -25000, My = double.NaN, IsBegin = true });
			data.ReportSetup.Add(1, ReportSetupData.Default);
			data.ClippingBox.Add(1, ClippingBoxData.Default);
			data.Parameters.Add(4, new ParameterData { Id = 4 });

			string json = JsonSerializer.Serialize(data, Options);
			var read = JsonSerializer.Deserialize<ConnectionDataContract>(json, Options);

			Assert.Equal(data.HeaderData.ConnectionID, read.HeaderData.ConnectionID);
			Assert.Equal("Apex", read.HeaderData.Name);
			var aisc = Assert.IsType<ConnectionHeaderDataAISC>(read.HeaderData.CodeDependentData);
			Assert.Equal(data.HeaderData.CodeDependentData, aisc);
			Assert.Equal(AmericanSubcode.LRFD22, aisc.CodeEditionData.SteelCodeEdition);
			Assert.Equal(" - AISC 360-22 (LRFD)", aisc.GetCodeEditionName());
			Assert.Equal(new byte[] { 1, 2 }, read.Beams[1].Data.Data[7].Data);
			Assert.True(read.Beams[1].IsBearing);
			Assert.Equal(-25000, read.Forces[3].N);
			Assert.True(double.IsNaN(read.Forces[3].My));
			Assert.Equal(new[] { "RP_ProjectData", "RP_Paragraph", "RP_ProjectMaterials", "RP_ProjectItems", "RP_ProjectSettings", "RP_TheoreticalBackground", "RP_SoftwareInfo" },
				read.ReportSetup[1].ParagraphsOrder.ConvertAll(p => p.ID));
			Assert.Equal(0.01, read.ClippingBox[1].Back);
			Assert.Equal(4, read.Parameters[4].Id);
		}

		[Fact]
		public void Data_records_change_the_dictionaries_they_name_in_order()
		{
			var data = new ConnectionDataContract();
			data.DataRecorderUpdate(new List<WsDataRecord>
			{
				new WsDataRecord { Action = WsDataRecordAction.Add, Type = "cnBeam", Id = 1, Value = new BeamData { Id = 1, Name = "B1" } },
				new WsDataRecord { Action = WsDataRecordAction.Change, Type = "cnBeam", Id = 1, Value = new BeamData { Id = 1, Name = "B1a" } },
				// Change of an id not there adds it, Delete of an id not there does nothing
				new WsDataRecord { Action = WsDataRecordAction.Change, Type = "cnLoads", Id = 5, Value = LoadEffectData.Default },
				new WsDataRecord { Action = WsDataRecordAction.Delete, Type = "cnOpCommand", Id = 9 },
				// header records go to a throwaway dictionary
				new WsDataRecord { Action = WsDataRecordAction.Change, Type = "cnHeader", Id = 1, Value = ConnectionHeaderData.Default },
			});
			Assert.Equal("B1a", data.Beams[1].Name);
			Assert.True(data.Loads.ContainsKey(5));
			Assert.Empty(data.OpCommands);

			Assert.Throws<ArgumentException>(() => data.DataRecorderUpdate(new List<WsDataRecord>
			{
				new WsDataRecord { Action = WsDataRecordAction.Add, Type = "cnBeam", Id = 1, Value = new BeamData() }
			}));
			// a value of another type than the dictionary's
			Assert.Throws<ArgumentException>(() => data.DataRecorderUpdate(new List<WsDataRecord>
			{
				new WsDataRecord { Action = WsDataRecordAction.Add, Type = "cnBeam", Id = 2, Value = new OpCommandData() }
			}));
			Assert.Throws<ArgumentException>(() => data.DataRecorderUpdate(new List<WsDataRecord>
			{
				new WsDataRecord { Action = WsDataRecordAction.Add, Type = "NoSuchDictionary", Id = 2, Value = new BeamData() }
			}));
		}

		[Fact]
		public void Code_dependent_header_data_follows_the_design_code_and_survives_a_clone()
		{
			var data = new ConnectionDataContract();
			data.HeaderData.DesignCode = CodeType.csCanada;
			data.HeaderData.CreateCodeDependentDataDefault(new CodeEditionDataCanada { SteelCodeEdition = CanadianCodeEdition.CSA19 });
			Assert.Equal(CanadianCodeEdition.S16_19, data.HeaderData.GetCSAData().CodeEdition);
			Assert.Equal(" - S16:19", data.HeaderData.GetCSAData().GetCodeEditionName());
			Assert.Null(data.HeaderData.GetAISCData());
			Assert.Equal(GALVENO.ApplicationSettings.PreDesign.InitialAutodesignType.None, data.HeaderData.InitialAutodesignType);

			ConnectionDataContract clone = data.Clone();
			Assert.Equal(data.HeaderData.ConnectionID, clone.HeaderData.ConnectionID);
			Assert.NotSame(data.HeaderData.CodeDependentData, clone.HeaderData.CodeDependentData);
			Assert.Equal(CanadianCodeEdition.S16_19, clone.HeaderData.GetCSAData().CodeEdition);

			// without edition data the US default is kept; EN has no code-dependent data
			data.HeaderData.DesignCode = CodeType.csUS;
			data.HeaderData.CreateCodeDependentDataDefault();
			Assert.Equal(AmericanSubcode.Common_360_322_358, data.HeaderData.GetAISCData().DesignSubcode);
			data.HeaderData.DesignCode = CodeType.csEU;
			data.HeaderData.CreateCodeDependentDataDefault();
			Assert.Null(data.HeaderData.CodeDependentData);
			Assert.Equal(GALVENO.ApplicationSettings.PreDesign.InitialAutodesignType.CBFEM, data.HeaderData.InitialAutodesignType);
		}

		[Fact]
		public void Setting_the_edition_on_a_cloned_csa_header_leaves_the_original_edition_data()
		{
			var data = new ConnectionDataContract();
			data.HeaderData.DesignCode = CodeType.csCanada;
			data.HeaderData.CreateCodeDependentDataDefault(new CodeEditionDataCanada { SteelCodeEdition = CanadianCodeEdition.CSA19 });

			data.Clone().HeaderData.GetCSAData().CodeEdition = CanadianCodeEdition.CSA14;

			Assert.Equal(CanadianCodeEdition.CSA19, data.HeaderData.GetCSAData().CodeEditionData.SteelCodeEdition);
		}
	}
}
