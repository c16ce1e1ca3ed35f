using System;
using System.IO;
using System.Linq;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;
using Xunit;

namespace Tests.SyneLinOpenModel
{
	public class OpenModelXmlTests
	{
		// Two members on three points, a steel material, a cross-section, a load case in a group.
		internal static OpenModel TwoMemberModel()
		{
			var model = new OpenModel { OriginSettings = new OriginSettings { CountryCode = CountryCode.ECEN, ProjectName = "frame" } };
			var steel = new MatSteelEc2 { Id = 1, Name = "S355", E = 210e9, fy = 355e6, fu = 490e6, fy40 = 335e6 };
			model.AddObject(steel);
			var css = new CrossSectionParameter { Id = 1, Name = "HEB200", CrossSectionType = CrossSectionType.UniqueName, Material = new ReferenceElement(steel) };
			css.Parameters.Add(new ParameterString { Name = "UniqueName", Value = "HEB200" });
			model.AddObject(css);
			for (int i = 0; i < 3; i++)
			{
				model.AddObject(new Point3D { Id = i + 1, Name = "N" + (i + 1), X = 4.0 * i, Z = i == 0 ? 0 : 3.0 });
			}

			for (int i = 0; i < 2; i++)
			{
				int id = i + 1;
				var line = new LineSegment3D { Id = id, StartPoint = new ReferenceElement(model.Point3D[i]), EndPoint = new ReferenceElement(model.Point3D[i + 1]),
					LocalCoordinateSystem = new CoordSystemByVector { VecX = new Vector3D { X = 1 }, VecY = new Vector3D { Y = 1 }, VecZ = new Vector3D { Z = 1 } } };
				model.AddObject(line);
				var polyLine = new PolyLine3D { Id = id };
				polyLine.Segments.Add(new ReferenceElement(line));
				model.AddObject(polyLine);
				var element = new Element1D { Id = id, Name = "E" + id, Segment = new ReferenceElement(polyLine), CrossSectionBegin = new ReferenceElement(css), CrossSectionEnd = new ReferenceElement(css) };
				model.AddObject(element);
				var member = new Member1D { Id = id, Name = "M" + id, Member1DType = i == 0 ? Member1DType.Column : Member1DType.Beam };
				member.Elements1D.Add(new ReferenceElement(element));
				model.AddObject(member);
			}

			var group = new LoadGroupEC { Id = 1, Name = "LG1", GroupType = LoadGroupType.Permanent, GammaGSup = 1.35, GammaGInf = 1.0 };
			model.AddObject(group);
			model.AddObject(new LoadCase { Id = 1, Name = "LC1", LoadType = LoadCaseType.Permanent, Type = LoadCaseSubType.PermanentSelfweight, LoadGroup = new ReferenceElement(group) });
			return model;
		}

		private static OpenModelResult ResultsOnFirstMember()
		{
			var onMember = new ResultOnMember(new Member { Id = 1, MemberType = MemberType.Element1D }, ResultType.InternalForces);
			var section = new ResultOnSection { AbsoluteRelative = AbsoluteRelative.Relative, Position = 0.5 };
			section.Results.Add(new ResultOfInternalForces { Loading = new ResultOfLoading { Id = 1, LoadingType = LoadingType.LoadCase }, N = -12.5, My = 3.25 });
			onMember.Results.Add(section);
			var members = new ResultOnMembers();
			members.Members.Add(onMember);
			var result = new OpenModelResult();
			result.ResultOnMembers.Add(members);
			return result;
		}

		[Fact]
		public void ModelAndResultsWrittenToXmlComeBackEqual()
		{
			string dir = Path.Combine(Path.GetTempPath(), "iom-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				var model = TwoMemberModel();
				string modelFile = Path.Combine(dir, "model.xml");
				model.SaveToXmlFile(modelFile);
				var read = OpenModel.LoadFromXmlFile(modelFile);
				Assert.Equal(model.SaveToXmlString(), read.SaveToXmlString());
				Assert.Equal(335e6, Assert.IsType<MatSteelEc2>(read.MatSteel.Single()).fy40);
				Assert.Equal("HEB200", ((ParameterString)Assert.IsType<CrossSectionParameter>(read.CrossSection.Single()).Parameters[0]).Value);
				Assert.Equal(new[] { "PolyLine3D", "CrossSectionParameter" }, new[] { read.Element1D[1].Segment.TypeName, read.Element1D[1].CrossSectionEnd.TypeName });
				Assert.IsType<LoadGroupEC>(read.LoadGroup.Single());
				Assert.Equal(Member1DType.Column, read.Member1D[0].Member1DType);

				var results = ResultsOnFirstMember();
				string resultFile = Path.Combine(dir, "model.xmlR");
				results.SaveToXmlFile(resultFile);
				OpenModelResult readResults;
				using (var stream = File.OpenRead(resultFile))
				{
					readResults = OpenModelResult.LoadFromStream(stream);
				}

				var section = Assert.IsType<ResultOnSection>(readResults.ResultOnMembers[0].Members[0].Results[0]);
				var forces = Assert.IsType<ResultOfInternalForces>(section.Results[0]);
				Assert.Equal(new[] { -12.5, 3.25, 0.5 }, new[] { forces.N, forces.My, section.Position });
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void ItemsGoToTheListOfTheirKindAndIdsCountPerKind()
		{
			var model = TwoMemberModel();
			Assert.Equal(3, model.GetMaxId(new Point3D()));
			Assert.Equal(0, model.GetMaxId(new CombiInputEC()));
			Assert.Same(model.Member1D[1], model.GetExistingObject(new Member1D { Id = 2 }));
			Assert.Null(model.GetExistingObject(new Element1D { Id = 7 }));
			Assert.Throws<ArgumentException>(() => model.AddObject(new CoordSystemByVector()));
		}

		[Fact]
		public void ContainerCarriesModelAndResultsInOneDocument()
		{
			var container = new OpenModelContainer { OpenModel = TwoMemberModel(), OpenModelResult = ResultsOnFirstMember() };
			var serializer = new System.Xml.Serialization.XmlSerializer(typeof(OpenModelContainer));
			var writer = new StringWriter();
			serializer.Serialize(writer, container);
			var read = (OpenModelContainer)serializer.Deserialize(new StringReader(writer.ToString()));
			Assert.Equal(container.OpenModel.SaveToXmlString(), read.OpenModel.SaveToXmlString());
			Assert.Equal(1, read.OpenModelResult.ResultOnMembers[0].Members[0].Member.Id);
		}
	}
}
