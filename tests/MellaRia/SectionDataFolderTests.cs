using System;
using System.IO;
using System.Linq;
using MellaRia;
using MellaRia.Infrastructure;
using SyneLin.OpenCheckData;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Concrete;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Material;
using Xunit;

namespace Tests.MellaRia
{
	// The section data folder Data/Beam: one reinforced concrete section (a 0.3 x 0.5 rectangle with
	// two bars and a stirrup), one load case with its internal forces, the setup.
	public class SectionDataFolderTests : IDisposable
	{
		private readonly string folder;

		public SectionDataFolderTests()
		{
			folder = Path.Combine(Path.GetTempPath(), "MellaRia" + Guid.NewGuid().ToString("N"), "Beam");
			Directory.CreateDirectory(folder);
			foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MellaRia", "Data", "Beam")))
			{
				File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
			}
		}

		public void Dispose()
		{
			Directory.Delete(Path.GetDirectoryName(folder), true);
		}

		[Fact]
		public void SectionDataMapsToOpenModel()
		{
			var mellaRia = new XEP_MellaRia(folder, XEP_CheckResultsId.ShearAndTorsion_VT_ULS, true);
			Assert.True(mellaRia.PrepareOnlyIOMData());

			OpenModel model = OpenModel.LoadFromXmlFile(Path.Combine(folder, "IOM_Beam_section_0_combi_1.xml"));

			MatConcreteEc2 concrete = Assert.IsType<MatConcreteEc2>(Assert.Single(model.MatConcrete));
			Assert.Equal("C30/37", concrete.Name);
			Assert.Equal(30e6, concrete.Fck);
			Assert.Equal(ConcAggregateType.Quartzitic, concrete.AggregateType);
			MatReinforcementEc2 steel = Assert.IsType<MatReinforcementEc2>(Assert.Single(model.MatReinforcement));
			Assert.Equal(ReinfClass.B, steel.Class);

			CrossSectionComponent css = Assert.IsType<CrossSectionComponent>(Assert.Single(model.CrossSection));
			CssComponent component = Assert.Single(css.Components);
			Assert.Equal(4, component.Geometry.Outline.Segments.Count);
			Assert.Equal(0.5, component.Geometry.Outline.Segments[1].EndPoint.Y);

			ReinforcedCrossSection rcs = Assert.Single(model.ReinforcedCrossSection);
			Assert.Equal(css.Id, rcs.CrossSection.Id);
			// the second bar names its material by name, the first by its number
			Assert.Equal(new[] { 0.05, 0.25 }, rcs.Bars.Select(b => b.Point.X));
			Stirrup stirrup = Assert.Single(rcs.Stirrups);
			Assert.True(stirrup.IsClosed);
			Assert.True(stirrup.TorsionCheck);

			StagedCheckSection section = Assert.Single(model.StagedCheckSection);
			Assert.Equal(rcs.Id, section.ReinfSection.Id);
			StagedCheckSectionExtreme extreme = Assert.Single(section.Extremes);
			Assert.Equal(-100000.0, extreme.Fundamental.InternalForces.N);
			Assert.Equal(30000.0, extreme.QuasiPermanent.InternalForcesVariable.My);

			ConcreteMemberDataEc2 memberData = Assert.IsType<ConcreteMemberDataEc2>(Assert.Single(model.ConcreteMemberData));
			Assert.Equal(ConcreteMemberType.Beam, memberData.MemberType);
			Assert.Equal(ExposureClassEc2.XC3, memberData.ExposureClassesData.Carbonation);
			Assert.False(memberData.ExposureClassesData.NoCorrosionCheck);
			Assert.True(memberData.CalculationSetup.UlsShear);
			Assert.False(memberData.CalculationSetup.SlsCrack);
			Assert.Equal(50, Assert.IsType<ProjectDataConcreteEc2>(model.ProjectDataConcrete).DesignWorkingLife);

			Assert.Equal(NationalAnnexCode.DIN, Assert.IsType<ProjectDataEc>(model.ProjectData.CodeDependentData).AnnexCode);
			SetupValue2Double gammaC = Assert.IsType<SetupValue2Double>(model.ConcreteSetup.SetupValues.Single(v => v.Id == 2));
			Assert.Equal(1.5, gammaC.Value1);
			// DIN takes the second z_dec of the building crack width table
			var crackWidths = Assert.IsType<SetupValueTableW>(model.ConcreteSetup.SetupValues.Single(v => v.Id == 10));
			Assert.Equal(0.2, Assert.IsType<SetupValueBoolDouble>(crackWidths.TableValues.Single(v => v.Id == 4)).Value2);
		}

		[Fact]
		public void SectionWithoutTendonsGetsNoPrestressingCode()
		{
			new XEP_MellaRia(folder, XEP_CheckResultsId.ShearAndTorsion_VT_ULS, false).Run();

			string line = Assert.Single(File.ReadAllLines(Path.Combine(folder, "Beam.results")));
			Assert.StartsWith("(:Res :S 0 :C 1 :V NaN;", line);
			Assert.EndsWith(":EWN EWN_Idea.xml|E/3; )", line);
		}
	}
}
