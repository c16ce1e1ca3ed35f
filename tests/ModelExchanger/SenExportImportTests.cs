using System.Linq;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Libraries;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.Results;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.Conversion.Contracts;
using ModelExchanger.Tortetra.Conversion.Implementation;
using ModelExchanger.Tortetra.DataAccess.Models.Connections;
using ModelExchanger.Tortetra.DataAccess.Models.Libraries;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using ModelExchanger.Tortetra.DataAccess.Models.Results.TwoD;
using Xunit;

namespace Tests.ModelExchanger
{
    public class SenExportImportTests
    {
        private static readonly SenConversionBootstrapper Bootstrapper = new SenConversionBootstrapper();

        [Fact]
        public void ExportGivesAnalysisModelWithReferencesAreasAndLengths()
        {
            var model = Bootstrapper.CreateExport().Export(SenSampleModel.Create(),
                new SenExportConfiguration { LocalCoordinateSystem = LocalCoordinateSystem.Global, IsAreaCalculationUse = true, IsLengthCalculationUse = true });

            Assert.True(model.IsModelValid(), string.Join("; ", model.Errors));
            var steel = model.OfType<StructuralMaterial>().Single(m => m.Type == MaterialType.Steel);
            Assert.Equal(("S235", "JR"), (steel.Name, steel.Quality));
            var section = Assert.IsType<StructuralManufacturedCrossSection>(model.OfType<StructuralCrossSection>().Single());
            Assert.Same(steel, section.Material);
            Assert.Equal(DescriptionId.IPE, section.DescriptionId);

            var beams = model.OfType<StructuralCurveMember>().OrderBy(b => b.Name).ToArray();
            Assert.Equal(new[] { "B1", "B2" }, beams.Select(b => b.Name));
            Assert.All(beams, beam => Assert.Same(section, beam.CrossSection));
            Assert.Same(model.OfType<StructuralPointConnection>().Single(n => n.Name == "N2"), beams[0].Curves[0].NodeEnd);
            Assert.Equal(6, beams[0].Length.Value.Meters, 9);
            Assert.Equal(0.1, beams[0].AnalysisEccentricityZEnd.Meters, 9);

            var slab = model.OfType<StructuralSurfaceMember>().Single();
            Assert.Equal(24, slab.Area.Value.SquareMeters, 9);
            Assert.Equal(0.2, slab.Thickness.Meters, 9);
            Assert.Equal(Member2DType.Plate, (Member2DType)slab.Type);

            var support = model.OfType<StructuralPointSupport>().Single();
            Assert.Equal("N1", support.Node.Name);
            Assert.Equal(ConstraintType.Flexible, support.TranslationZ.Type);
            Assert.Equal(5e6, support.TranslationZ.Stiffness.Value.NewtonsPerMeter, 6);

            var loadCase = model.OfType<StructuralLoadCase>().Single();
            Assert.Same(model.OfType<StructuralLoadGroup>().Single(), loadCase.LoadGroup);
            Assert.Null(loadCase.Duration);
        }

        [Fact]
        public void ImportGivesBackTheOutsideModel()
        {
            var analysisModel = Bootstrapper.CreateExport().Export(SenSampleModel.Create());

            var sen = Bootstrapper.CreateImport().Import(analysisModel);

            var steel = sen.AllObjects.OfType<SenStructuralMaterial>().Single(m => m.Type == MaterialType.Steel);
            Assert.Equal("S235{JR}", steel.Name);
            var section = sen.AllObjects.OfType<SenStructuralCrossSection>().Single();
            Assert.Equal((CrossSectionType.Manufactured, "IPE"), (section.CrossSectionType, section.DescriptionId));
            var beams = sen.AllObjects.OfType<SenStructuralCurveMember>().OrderBy(b => b.Name).ToArray();
            Assert.Equal(new[] { "B1", "B2" }, beams.Select(b => b.Name));
            Assert.All(beams, beam => Assert.Same(section, beam.CrossSection));
            Assert.Same(sen.AllObjects.OfType<SenStructuralPointConnection>().Single(n => n.Name == "N1"), beams[0].Curves[0].NodeStart);
            Assert.Equal(0.1, beams[0].EccentricityEz, 9);
            var slab = sen.AllObjects.OfType<SenStructuralSurfaceMember>().Single();
            Assert.Equal((4, 0.2), (slab.Edges.Count, slab.Thickness));
            var support = sen.AllObjects.OfType<SenStructuralPointSupport>().Single();
            Assert.Equal((ConstraintType.Flexible, 5e6), (support.TranslationZType, support.TranslationZStiffness));
            Assert.Equal("LG1", sen.AllObjects.OfType<SenStructuralLoadCase>().Single().LoadGroup.Name);
            Assert.Equal(LocalCoordinateSystem.Global, sen.ModelInformation?.OriginalLocalCoordinateSystem ?? LocalCoordinateSystem.Global);
        }

        [Fact]
        public void ResultsOnSlabEdgeGoToItsEdgeWithSections()
        {
            var sen = SenSampleModel.Create();
            foreach (var (index, x) in new[] { (1, 6.0), (0, 0.0), (2, 3.0) })
            {
                sen.Results.Add(new SenInternalForcesOn2DEdge { Name = "S1/1", Index = index, LoadCase = "LC1", PosX = x, PosY = 0, PosZ = 3, Nx = 10 * x });
            }

            sen.Results.Add(new SenInternalForcesOn2DEdge { Name = "S1/9", Index = 0, LoadCase = "LC1", PosX = 3, PosY = 2, PosZ = 3 });

            var model = Bootstrapper.CreateExport().Export(sen);

            var results = model.OfType<ResultAnalysis2DInternalForces>().OrderBy(r => r.Index).ToArray();
            Assert.Equal(3, results.Length);
            Assert.All(results, r => Assert.Equal((0, "S1", "LC1"), (r.Edge, r.Member2D.Name, r.LoadCase.Name)));
            Assert.Same(model.OfType<StructuralLoadCase>().Single(), results[0].LoadCase);
            Assert.Equal(new[] { 0.0, 3.0, 6.0 }, results.Select(r => r.Section.Meters));
            Assert.Equal(new[] { 0.0, 30.0, 60.0 }, results.Select(r => r.Nx));
        }

        [Fact]
        public void RigidMemberOnOneSlabEdgeComesBackWithoutASecondEdge()
        {
            var sen = SenSampleModel.Create();
            sen.Add(new SenRelConnectsRigidMember
            {
                Id = System.Guid.NewGuid(), Name = "RM1", Node = sen.AllObjects.OfType<SenStructuralPointConnection>().Single(n => n.Name == "N1"),
                Member2DFirst = sen.AllObjects.OfType<SenStructuralSurfaceMember>().Single(), EdgeFirst = 1
            });

            var back = Bootstrapper.CreateImport().Import(Bootstrapper.CreateExport().Export(sen));

            var rigidMember = back.AllObjects.OfType<SenRelConnectsRigidMember>().Single();
            Assert.Equal((1, (int?)null), (rigidMember.EdgeFirst, rigidMember.EdgeSecond));
        }
    }
}
