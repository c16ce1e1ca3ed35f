using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GALVENO.Services.Common;
using GALVENO.StructModel;
using StructuralModelTools.Creator;
using SyneLin.IdeaProject;
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using SyneLin.UserDefinedForces.Client;
using SyneLin.UserDefinedForces.Service.Data;
using SyneLin.UserDefinedForces.Service.Service;
using SyneLin.WsLib;
using Unity;
using Xunit;
using Om = SyneLin.OpenModel;

namespace Tests.SyneLinUserDefinedForces
{
	[Collection("Material library")]
	public class UserDefinedForcesServiceTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "udf-" + Guid.NewGuid());
		private StructModelFED model;
		private IWsPipe pipe;

		public void Dispose()
		{
			model?.Dispose();
			Directory.Delete(dir, true);
		}

		private static Om.ReferenceElement Ref(Om.OpenElementId item) => new Om.ReferenceElement(item);

		/// <summary>
		/// The host: a structural model with a 3 m column "C" (member 40), a 4 m beam "B" (41) and
		/// the load case LC1 (60), the user defined forces module registered into its container,
		/// and the client's pipe to it.
		/// </summary>
		private UserDefinedForcesServiceDAL Client()
		{
			var om = new Om.OpenModel();
			var steel = new Om.Material.MatSteelEc2 { Id = 70, Name = "S 235", E = 210e9, fy = 235e6, fy40 = 215e6 };
			om.MatSteel.Add(steel);
			var ipe = new Om.CrossSection.CrossSectionParameter { Id = 80, Name = "IPE300", Material = Ref(steel) };
			Om.CrossSection.CrossSectionFactory.FillRolledI(ipe, 0.15, 0.3, 0.0071, 0.0107, 0.015, 0, 0);
			om.CrossSection.Add(ipe);
			om.Point3D.Add(new Om.Geometry3D.Point3D { Id = 10, Name = "N0" });
			om.Point3D.Add(new Om.Geometry3D.Point3D { Id = 11, Name = "N1", Z = 3 });
			om.Point3D.Add(new Om.Geometry3D.Point3D { Id = 12, Name = "N2", X = 4, Z = 3 });
			for (int i = 0; i < 2; i++)
			{
				var segment = new Om.Geometry3D.LineSegment3D { Id = 20 + i, StartPoint = Ref(om.Point3D[i]), EndPoint = Ref(om.Point3D[i + 1]) };
				om.LineSegment3D.Add(segment);
				var element = new Om.Model.Element1D { Id = 30 + i, Name = "E" + i, Segment = Ref(segment), CrossSectionBegin = Ref(ipe) };
				om.Element1D.Add(element);
				om.Member1D.Add(new Om.Model.Member1D { Id = 40 + i, Name = i == 0 ? "C" : "B", Member1DType = i == 0 ? Om.Model.Member1DType.Column : Om.Model.Member1DType.Beam, Elements1D = { Ref(element) } });
			}
			var g = new Om.Loading.LoadGroupEC { Id = 50, Name = "G", GroupType = Om.Loading.LoadGroupType.Permanent, GammaGSup = 1.35, GammaGInf = 1.0, Dzeta = 0.85 };
			om.LoadGroup.Add(g);
			om.LoadCase.Add(new Om.Loading.LoadCase { Id = 60, Name = "LC1", LoadGroup = Ref(g) });

			model = (StructModelFED)new PerstStructModelFactory().Create(dir, null, false).StructuralModel;
			new StructuralModelCreator().Create(model, om, out _);

			var container = new WsServiceContainer();
			container.RegisterInstance<IServiceInputParam>(new ServiceInputData { StructuralModel = model, StructModelWorkingDirectory = dir });
			pipe = WsPipe.Create(container, new SyneLin.UserDefinedForces.Service.Module());
			return new UserDefinedForcesServiceDAL(pipe);
		}

		[Fact]
		public void TheModuleRegistersTheServiceAndTheClientIsAnsweredThroughThePipe()
		{
			var dal = Client();

			bool opened = false;
			dal.Open(b => opened = b);
			Assert.True(opened);
			Assert.Equal("LC1", dal.MyUserDefinedForcesData.LoadCasesCollection[60].Name);
			Assert.Empty(dal.MyUserDefinedForcesData.UserDefinedForcesCollection);

			int id = 0;
			dal.GetMemberIdFromName("B", -1, r => id = r.Value);
			Assert.Equal(41, id);
			double length = 0;
			dal.GetMemberLength(id, r => length = r.Value);
			Assert.Equal(4, length, 9);

			// Only the members of the model take user defined forces: not a node, not a member
			// that is not there.
			var items = new List<ModelItemIdentifier>
			{
				new ModelItemIdentifier { ContainerType = "CI.StructModel.Structure.IMember1D, CI.StructuralModel", Id = 40 },
				new ModelItemIdentifier { ContainerType = "CI.Geometry3D.IPoint3D, CI.Geometry3D", Id = 11 },
				new ModelItemIdentifier { ContainerType = "CI.StructModel.Structure.IMember1D, CI.StructuralModel", Id = 99 },
			};
			List<ModelItemIdentifier> applicable = null;
			// (the client's FilterItemsApplicable is internal to it: the same call through its pipe)
			pipe.DoWithResolvedInterface<IUserDefinedForcesService, List<ModelItemIdentifier>>(i => i.FilterItemsApplicable(items), r => applicable = r);
			Assert.Equal(new[] { 40 }, applicable.Select(i => i.Id));
		}

		[Fact]
		public void ForcesWrittenThroughTheRecorderStayWhileTheirMemberIsThereAndAnUnknownNameKeepsTheGivenId()
		{
			var dal = Client();
			dal.Open(null);

			var force = new UserDefinedForcesDataItem { ID = 1, MemberID = 40, LoadCaseID = 60, X = 1.5, My = 12e3 };
			var gone = new UserDefinedForcesDataItem { ID = 2, MemberID = 99, LoadCaseID = 60 };
			dal.WriteData("UserForces|AddItem", default(WsDataRecorder_WriteType), new List<WsDataRecord>
			{
				new WsDataRecord { Action = WsDataRecordAction.Add, Type = "UserForces", Id = 1, Value = force },
				new WsDataRecord { Action = WsDataRecordAction.Add, Type = "UserForces", Id = 2, Value = gone },
			});

			dal.Open(null);
			var kept = Assert.Single(dal.MyUserDefinedForcesData.UserDefinedForcesCollection.Values);
			Assert.Equal(12e3, kept.My);
			Assert.Equal("C", kept.MemberName);

			int id = 0;
			dal.GetMemberIdFromName("X", 7, r => id = r.Value);
			Assert.Equal(7, id);
			DoubleParam length = null;
			dal.GetMemberLength(99, r => length = r);
			Assert.True(((IEmpty)length).IsEmpty());
		}
	}
}
