using System;
using System.Linq;
using System.Reflection;
using DraneNia.AdmToAdm.AdmSignalR.Integration;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Libraries;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.Conversion.Implementation;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using TORTETRA.OpenAPI;
using TORTETRA.OpenAPI.OpenAPIEnums;
using TORTETRA.OpenAPI.StructureModelDefinition;
using Xunit;

namespace Tests.TORTETRA
{
    public class StructureTests
    {
        private readonly AdmToAdmClient client = new AdmToAdmClient();
        private readonly Structure structure = new Structure();

        public StructureTests()
        {
            // The automation environment hands the program link to the structure it opens.
            typeof(Structure).GetMethod("SetServiceWrapper", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(this.structure, new object[] { new AdmToAdmServiceWrapper(this.client) });
        }

        [Fact]
        public void StructureBuildsTheModelThatImportsIntoTheOutsideModel()
        {
            ApiGuid steel = Guid.NewGuid(), concrete = Guid.NewGuid(), css = Guid.NewGuid(), group = Guid.NewGuid(), loadCase = Guid.NewGuid();
            var nodes = Enumerable.Range(0, 4).Select(_ => (ApiGuid)Guid.NewGuid()).ToArray();
            Assert.True(this.structure.CreateMaterial(new Material(steel, "S235", MaterialType.Steel, "S235")));
            Assert.True(this.structure.CreateMaterial(new Material(concrete, "C25/30", MaterialType.Concrete, "C25/30")));
            Assert.True(this.structure.CreateCrossSection(new CrossSectionManufactured(css, "CS1", steel, "IPE200", FormCode.ISection, DescriptionId.IPE)));
            var xy = new[] { (0, 0), (6, 0), (6, 4), (0, 4) };
            for (int i = 0; i < 4; i++)
            {
                Assert.True(this.structure.CreateNode(new StructNode(nodes[i], "N" + (i + 1), xy[i].Item1, xy[i].Item2, 3)));
            }

            Assert.True(this.structure.CreateBeam(new Beam(Guid.NewGuid(), "B1", css, new[] { nodes[0], nodes[1] }) { EccentricityEz = 0.1 }));
            Assert.True(this.structure.CreateBeam(new Beam(Guid.NewGuid(), "B2", css, new[] { nodes[1], nodes[2] })));
            Assert.True(this.structure.CreateSlab(new Slab(Guid.NewGuid(), "S1", concrete, 0.2, nodes)));
            Assert.True(this.structure.CreatePointSupport(new PointSupport(Guid.NewGuid(), "Sn1", nodes[0]) { ConstraintRx = eConstraintType.Free }));
            Assert.True(this.structure.CreateLoadGroup(new LoadGroup(group, "LG1", LoadGroupType.Variable)));
            Assert.True(this.structure.CreateLoadCase(new LoadCase(loadCase, "LC1", eActionTypeAbrre.Transient, group, LoadCaseType.Static) { Duration = Duration.Short }));

            var model = this.client.AnalysisModel;
            var slab = model.OfType<StructuralSurfaceMember>().Single();
            Assert.Equal(new[] { "N1", "N2", "N3", "N4" }, slab.Edges.Select(edge => edge.NodeStart.Name));
            Assert.Equal("N1", slab.Edges[3].NodeEnd.Name);
            Assert.Equal(Duration.Short, model.OfType<StructuralLoadCase>().Single().Duration);
            Assert.Equal(ConstraintType.Free, model.OfType<StructuralPointSupport>().Single().RotationX.Type);
            Assert.Equal(nodes[0], this.structure.FindGuid("N1"));

            var sen = new SenConversionBootstrapper().CreateImport().Import(model);
            Assert.Equal(new[] { "B1", "B2" }, sen.AllObjects.OfType<SenStructuralCurveMember>().Select(b => b.Name).OrderBy(n => n));
            Assert.Equal("S1", sen.AllObjects.OfType<SenStructuralSurfaceMember>().Single().Name);
        }

        [Fact]
        public void RefusedObjectReturnsFalseAndUnknownReferenceThrows()
        {
            var id = Guid.NewGuid();
            Assert.True(this.structure.CreateMaterial(new Material(id, "S235", MaterialType.Steel, "S235")));

            Assert.False(this.structure.CreateMaterial(new Material(id, "S355", MaterialType.Steel, "S355")));
            var unknown = Guid.NewGuid();
            var error = Assert.Throws<ArgumentException>(() => this.structure.CreateCrossSection(new CrossSectionManufactured(Guid.NewGuid(), "CS1", unknown, "IPE200", FormCode.ISection, DescriptionId.IPE)));
            Assert.Contains(unknown.ToString(), error.Message);
            Assert.Single(this.client.AnalysisModel);
        }
    }
}
