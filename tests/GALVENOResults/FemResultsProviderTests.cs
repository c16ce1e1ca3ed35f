using System;
using System.IO;
using GALVENO.DataModel;
using GALVENO.Results;
using GALVENO.Services.Common;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using SyneLin.IdeaProject;
using SyneLin.StucturalModelFromOpenModel;
using Xunit;
using Om = SyneLin.OpenModel;
using Res = SyneLin.OpenModel.Result;

namespace Tests.GALVENOResults
{
	/// <summary>
	/// The internal forces of a member as its protocol reads them from the model's solved linear
	/// analysis: a member of two 4 m elements, results (load case LC1) brought in for the first
	/// element only, as the links bring them (the open model converter writes the K2 result files).
	/// </summary>
	[Collection("Material library")]
	public class FemResultsProviderTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "frp-" + Guid.NewGuid());
		private StructModelFED model;

		public void Dispose()
		{
			model?.Dispose();
			Directory.Delete(dir, true);
		}

		private static Om.ReferenceElement Ref(Om.OpenElementId item) => new Om.ReferenceElement(item);

		[Fact]
		public void MemberForcesComeFromItsElementsResultsInTheProtocolsOrder()
		{
			var om = new Om.OpenModel();
			var steel = new Om.Material.MatSteelEc2 { Id = 70, Name = "S 235", E = 210e9, fy = 235e6, fy40 = 215e6 };
			om.MatSteel.Add(steel);
			var ipe = new Om.CrossSection.CrossSectionParameter { Id = 80, Name = "IPE300", Material = Ref(steel) };
			Om.CrossSection.CrossSectionFactory.FillRolledI(ipe, 0.15, 0.3, 0.0071, 0.0107, 0.015, 0, 0);
			om.CrossSection.Add(ipe);
			for (int i = 0; i < 3; i++)
			{
				om.Point3D.Add(new Om.Geometry3D.Point3D { Id = 10 + i, X = 4 * i });
			}
			var member = new Om.Model.Member1D { Id = 40, Name = "B", Member1DType = Om.Model.Member1DType.Beam };
			for (int i = 0; i < 2; i++)
			{
				var segment = new Om.Geometry3D.LineSegment3D { Id = 20 + i, StartPoint = Ref(om.Point3D[i]), EndPoint = Ref(om.Point3D[i + 1]) };
				om.LineSegment3D.Add(segment);
				var element = new Om.Model.Element1D { Id = 30 + i, Segment = Ref(segment), CrossSectionBegin = Ref(ipe) };
				om.Element1D.Add(element);
				member.Elements1D.Add(Ref(element));
			}
			om.Member1D.Add(member);
			var g = new Om.Loading.LoadGroupEC { Id = 50, Name = "G", GroupType = Om.Loading.LoadGroupType.Permanent, GammaGSup = 1.35, GammaGInf = 1.0 };
			om.LoadGroup.Add(g);
			om.LoadCase.Add(new Om.Loading.LoadCase { Id = 60, Name = "LC1", LoadGroup = Ref(g) });

			var onElement = new Res.ResultOnMember(new Res.Member { Id = 30, MemberType = Res.MemberType.Element1D }, Res.ResultType.InternalForces);
			for (int s = 0; s < 2; s++)
			{
				var forces = new Res.ResultOfInternalForces { Loading = new Res.ResultOfLoading { Id = 60 }, N = -10, Qy = 1, Qz = 2, Mx = 3, My = 8 * s, Mz = -5 };
				onElement.Results.Add(new Res.ResultOnSection { AbsoluteRelative = Res.AbsoluteRelative.Relative, Position = s, Results = { forces } });
			}
			var results = new Res.OpenModelResult { ResultOnMembers = { new Res.ResultOnMembers { Members = { onElement } } } };

			var generator = new IDEAOpenFormatModelGenerator(new PerstStructModelFactory());
			IServiceInputParam project = null;
			generator.OpenIdeaProjectFromIdeaOpenModel(om, "P", ref project, dir, null, GALVENO.CountryCode.EU);
			model = (StructModelFED)project.StructuralModel;
			IMember1D beam = model.ContainerStorage.GetContainer<IMember1D>().GetValue(40);
			ILoadCase lc1 = model.ContainerStorage.GetContainer<ILoadCase>().GetValue(60);
			var combination = new CombiDescription { CombinationInput = lc1 };
			combination.CombiRule.Add(new CombiCoefficient(1, 0, lc1));

			// Before the analysis is done there are no results to read.
			Assert.Equal(0, new FemResultsProvider(model, null).GetNumSection(beam));

			Assert.True(generator.AddResultsIntoIdeaProjectFromIdeaOpenModelResult(results, project));
			var reader = new FemResultsProvider(model, new ResultsSettings());
			// The member has the sections of its first element; the second element has none.
			Assert.Equal(2, reader.GetNumSection(beam));
			IElement1D second = model.ContainerStorage.GetContainer<IElement1D>().GetValue(31);
			reader.GetResultsVal(TypeResults.RO, second, new FEMIdent(true, 0), 0, ref combination, out float[] none);
			Assert.Null(none);

			// The protocol's row at the member's end section: N, Vy, Vz, Mx, My, Mz at 4 m.
			reader.GetDx(TypeResults.RO, beam, new FEMIdent(true, 1), out IIdentSection end);
			Assert.Equal(4, end.GetDx(), 9);
			reader.GetResultsVal(TypeResults.RO, beam, new FEMIdent(true, 1), 0, ref combination, out float[] row);
			Assert.Equal(new float[] { -10, 1, 2, 3, 8, -5 }, row);
		}
	}
}
