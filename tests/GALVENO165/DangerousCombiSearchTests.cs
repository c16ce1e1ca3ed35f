using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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

namespace Tests.GALVENO165
{
	/// <summary>
	/// The search of dangerous combinations on a two-span beam (one member of two 5 m elements),
	/// its model and the load cases' results brought in as the links bring them (the open model
	/// converter writes the linear analysis' result files, the results provider reads them).
	/// Groups: G permanent (gamma 1.35 / 1.0), Q variable (gamma 1.5, psi 0.7 / 0.5 / 0.3); load
	/// cases LC1 (G, both spans), LC2 (Q, span 1), LC3 (Q, span 2). My at the sections 0, 0.5, 1 of
	/// each span: LC1 0, 17.5, -31.25 | -31.25, 17.5, 0; LC2 0, 48, -31.25 | -31.25, -15.5, 0;
	/// LC3 0, -15.5, -31.25 | -31.25, 48, 0.
	/// </summary>
	[Collection("Material library")]
	public class DangerousCombiSearchTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "dc-" + Guid.NewGuid());
		private StructModelFED model;

		public void Dispose()
		{
			model?.Dispose();
			Directory.Delete(dir, true);
		}

		private static Om.ReferenceElement Ref(Om.OpenElementId item) => new Om.ReferenceElement(item);

		private IMember1D OpenBeam(Om.Loading.Relation variableRelation)
		{
			var om = new Om.OpenModel();
			var steel = new Om.Material.MatSteelEc2 { Id = 70, Name = "S 235", E = 210e9, fy = 235e6, fy40 = 215e6 };
			om.MatSteel.Add(steel);
			var ipe = new Om.CrossSection.CrossSectionParameter { Id = 80, Name = "IPE300", Material = Ref(steel) };
			Om.CrossSection.CrossSectionFactory.FillRolledI(ipe, 0.15, 0.3, 0.0071, 0.0107, 0.015, 0, 0);
			om.CrossSection.Add(ipe);
			for (int i = 0; i < 3; i++)
			{
				om.Point3D.Add(new Om.Geometry3D.Point3D { Id = 10 + i, X = 5 * i });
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
			var g = new Om.Loading.LoadGroupEC { Id = 50, Name = "G", GroupType = Om.Loading.LoadGroupType.Permanent, GammaGSup = 1.35, GammaGInf = 1.0, Dzeta = 0.85 };
			var q = new Om.Loading.LoadGroupEC { Id = 51, Name = "Q", GroupType = Om.Loading.LoadGroupType.Variable, Relation = variableRelation, GammaQ = 1.5, Psi0 = 0.7, Psi1 = 0.5, Psi2 = 0.3 };
			om.LoadGroup.Add(g);
			om.LoadGroup.Add(q);
			om.LoadCase.Add(new Om.Loading.LoadCase { Id = 60, Name = "LC1", LoadGroup = Ref(g) });
			om.LoadCase.Add(new Om.Loading.LoadCase { Id = 61, Name = "LC2", LoadGroup = Ref(q) });
			om.LoadCase.Add(new Om.Loading.LoadCase { Id = 62, Name = "LC3", LoadGroup = Ref(q) });

			var my = new Dictionary<int, double[][]>
			{
				{ 30, new[] { new[] { 0, 17.5, -31.25 }, new[] { 0, 48, -31.25 }, new[] { 0, -15.5, -31.25 } } },
				{ 31, new[] { new[] { -31.25, 17.5, 0 }, new[] { -31.25, -15.5, 0 }, new[] { -31.25, 48, 0 } } },
			};
			var results = new Res.OpenModelResult();
			var onMembers = new Res.ResultOnMembers();
			results.ResultOnMembers.Add(onMembers);
			foreach (var element in my)
			{
				var onMember = new Res.ResultOnMember(new Res.Member { Id = element.Key, MemberType = Res.MemberType.Element1D }, Res.ResultType.InternalForces);
				for (int s = 0; s < 3; s++)
				{
					var section = new Res.ResultOnSection { AbsoluteRelative = Res.AbsoluteRelative.Relative, Position = 0.5 * s };
					for (int lc = 0; lc < 3; lc++)
					{
						section.Results.Add(new Res.ResultOfInternalForces { Loading = new Res.ResultOfLoading { Id = 60 + lc }, My = element.Value[lc][s] });
					}
					onMember.Results.Add(section);
				}
				onMembers.Members.Add(onMember);
			}

			var generator = new IDEAOpenFormatModelGenerator(new PerstStructModelFactory());
			IServiceInputParam project = null;
			generator.OpenIdeaProjectFromIdeaOpenModel(om, "P", ref project, dir, null, GALVENO.CountryCode.EU);
			model = (StructModelFED)project.StructuralModel;
			Assert.True(generator.AddResultsIntoIdeaProjectFromIdeaOpenModelResult(results, project));
			return model.ContainerStorage.GetContainer<IMember1D>().GetValue(40);
		}

		private ICombiInput Envelope(TypeOfCombi_EC type)
		{
			var combination = new CombiInputEC { Name = type.ToString(), TypeLinear_Envelope = TypeLinEnv.Envelope, TypeCombiEC = type };
			foreach (var lc in model.ContainerStorage.GetContainer<ILoadCase>().GetElements().Values)
			{
				combination.Items.Add(new CombiItem(lc, 1));
			}
			return combination;
		}

		private static string Rule(CombiDescription combination)
		{
			return string.Join(" ", combination.NonZeroCombiRules.OrderBy(c => c.Lc.Id).Select(c => c.Lc.Name + "*" + Math.Round((double)c.LcCoeff, 4)));
		}

		/// <summary>
		/// My of each combination found at the section, read as the internal forces protocol reads
		/// it: smallest and largest with their rules.
		/// </summary>
		private static (double Min, string MinRule, double Max, string MaxRule) AtSection(IFemResultsProvider reader, IModelItem member, int section, IList<CombiDescription> found)
		{
			var values = found.Select(c =>
			{
				var combination = c;
				reader.GetResultsVal(TypeResults.RO, member, new FEMIdent(true, section), 0, ref combination, out float[] forces);
				return (My: (double)forces[4], Rule: Rule(c));
			}).ToList();
			var min = values.OrderBy(v => v.My).First();
			var max = values.OrderBy(v => v.My).Last();
			return (min.My, min.Rule, max.My, max.Rule);
		}

		[Fact]
		public void ExtremeMyAtMidSpanComesFromTheRightCasesAndFactors()
		{
			IMember1D beam = OpenBeam(Om.Loading.Relation.Standard);
			var reader = new FemResultsProvider(model, new ResultsSettings());
			Assert.Equal(6, reader.GetNumSection(beam));
			IIdentSection midSpan;
			reader.GetDx(TypeResults.RO, beam, new FEMIdent(true, 1), out midSpan);
			Assert.Equal(2.5, midSpan.GetDx(), 9);

			var provider = model.GetDangerousCombiProvider();
			var setup = provider.CreateDangerousCombiSetup();
			setup.Add(DangerousItem.My);
			var uls = provider.GetDangerousCombinations(model, reader.GetResultsStorage(TypeResults.RO), reader.ResultsSettings, new List<IModelItem> { beam }, Envelope(TypeOfCombi_EC.ULS), setup);

			// Max: 1.35 * 17.5 + 1.5 * 48 (LC3 favourable, left out); min: 1.0 * 17.5 + 1.5 * -15.5.
			var mid = AtSection(reader, beam, 1, uls);
			Assert.Equal(95.625, mid.Max, 3);
			Assert.Equal("LC1*1.35 LC2*1.5", mid.MaxRule);
			Assert.Equal(-5.75, mid.Min, 3);
			Assert.Equal("LC1*1 LC3*1.5", mid.MinRule);
			// Between the sections at 0 and 2.5 m the values are linear: at 1.25 m half of those at 2.5 m.
			var maxCombination = uls.First(c => Rule(c) == mid.MaxRule);
			reader.GetResultsVal(TypeResults.RO, beam, new FEMIdent(false, -1), 1.25, ref maxCombination, out float[] between);
			Assert.Equal(95.625 / 2, between[4], 3);
			// Over the support both spans' variable cases add: 1.35 * -31.25 + 1.5 * 2 * -31.25.
			var support = AtSection(reader, beam, 2, uls);
			Assert.Equal(-135.9375, support.Min, 3);
			Assert.Equal("LC1*1.35 LC2*1.5 LC3*1.5", support.MinRule);
			// Each combination once: the two of each mid-span, the support's two, none more.
			Assert.Equal(6, uls.Count);
			Assert.All(uls, c => Assert.Equal(CombiDescriptionType.MaxMin, c.DescriptionType));

			// Quasi-permanent (6.16b): permanent 1.0, variable psi2 = 0.3.
			var quasi = provider.GetDangerousCombinations(model, reader.GetResultsStorage(TypeResults.RO), reader.ResultsSettings, new List<IModelItem> { beam }, Envelope(TypeOfCombi_EC.SLS_QuasiPermanent), setup);
			var midQuasi = AtSection(reader, beam, 1, quasi);
			Assert.Equal(17.5 + 0.3 * 48, midQuasi.Max, 3);
			Assert.Equal("LC1*1 LC2*0.3", midQuasi.MaxRule);
		}

		[Fact]
		public void ExclusiveGroupActsWithOneCaseAndSixTenABTakesTheWorseExpression()
		{
			IMember1D beam = OpenBeam(Om.Loading.Relation.Exclusive);
			var reader = new FemResultsProvider(model, new ResultsSettings());
			var provider = model.GetDangerousCombiProvider();
			var setup = provider.CreateDangerousCombiSetup();
			setup.Add(DangerousItem.BENDING_Y);
			var storage = reader.GetResultsStorage(TypeResults.RO);

			var uls = provider.GetDangerousCombinations(model, storage, reader.ResultsSettings, new List<IModelItem> { beam }, Envelope(TypeOfCombi_EC.ULS), setup);
			// Only one of LC2 / LC3 over the support: 1.35 * -31.25 + 1.5 * -31.25.
			var support = AtSection(reader, beam, 2, uls);
			Assert.Equal(-89.0625, support.Min, 3);
			Assert.Equal(2, support.MinRule.Split(' ').Length);

			// (6.10a) 1.35 * 17.5 + 1.5 * 0.7 * 48 = 74.025 against (6.10b) 0.85 * 1.35 * 17.5 + 1.5 * 48 = 92.08.
			var ab = provider.GetDangerousCombinations(model, storage, reader.ResultsSettings, new List<IModelItem> { beam }, Envelope(TypeOfCombi_EC.EC0_ULS_Permanent_Ch6_10a_10b), setup);
			var mid = AtSection(reader, beam, 1, ab);
			Assert.Equal(0.85 * 1.35 * 17.5 + 72, mid.Max, 3);
			Assert.Equal("LC1*1.1475 LC2*1.5", mid.MaxRule);

			// A load case asked alone is its own combination; Clear forgets the ones found, so
			// the ids start over from the shared counter's next value.
			ILoadCase lc2 = model.ContainerStorage.GetContainer<ILoadCase>().GetValue(61);
			var single = provider.GetDangerousCombinations(model, storage, reader.ResultsSettings, new List<IModelItem> { beam }, lc2, setup).Single();
			Assert.Equal("LC2*1", Rule(single));
			provider.Clear();
			var again = provider.GetDangerousCombinations(model, storage, reader.ResultsSettings, new List<IModelItem> { beam }, lc2, setup).Single();
			Assert.NotSame(single, again);
		}
	}
}
