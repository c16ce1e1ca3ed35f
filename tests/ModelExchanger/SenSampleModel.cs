using System;
using System.Collections.Generic;
using DataModelDataAccess;
using DataModelDataAccess.Subtypes;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.Tortetra.DataAccess.Models.Libraries;
using ModelExchanger.Tortetra.DataAccess.Models.Loads;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using UnitsNet;

namespace Tests.ModelExchanger
{
    /// <summary>
    /// A small model as the outside program gives it: a 6 m x 4 m slab S1 at 3 m, beams B1 and B2
    /// under two of its edges, a fixed support in N1 and one load case.
    /// </summary>
    internal static class SenSampleModel
    {
        public static SenModel Create()
        {
            var steel = new SenStructuralMaterial { Id = Guid.NewGuid(), Name = "S235{JR}", Type = MaterialType.Steel };
            var concrete = new SenStructuralMaterial { Id = Guid.NewGuid(), Name = "C25/30", Type = MaterialType.Concrete };
            var ipe = new SenStructuralCrossSection
            {
                Id = Guid.NewGuid(), Name = "CS1", Material = steel, CrossSectionType = CrossSectionType.Manufactured,
                Profile = "IPE200", FormCode = FormCode.ISection, DescriptionId = "ipe"
            };
            var n1 = Node("N1", 0, 0);
            var n2 = Node("N2", 6, 0);
            var n3 = Node("N3", 6, 4);
            var n4 = Node("N4", 0, 4);
            var b1 = new SenStructuralCurveMember { Id = Guid.NewGuid(), Name = "B1", CrossSection = ipe, Type = Member1DType.Beam, Curves = { Line(n1, n2) }, EccentricityEz = 0.1 };
            var b2 = new SenStructuralCurveMember { Id = Guid.NewGuid(), Name = "B2", CrossSection = ipe, Type = Member1DType.Beam, Curves = { Line(n2, n3) } };
            var slab = new SenStructuralSurfaceMember
            {
                Id = Guid.NewGuid(), Name = "S1", Material = concrete, Thickness = 0.2, Type = Member2DType.Plate,
                Edges = { Line(n1, n2), Line(n2, n3), Line(n3, n4), Line(n4, n1) }
            };
            var support = new SenStructuralPointSupport
            {
                Id = Guid.NewGuid(), Name = "Sn1", Node = n1,
                TranslationXType = ConstraintType.Fixed, TranslationYType = ConstraintType.Fixed, TranslationZType = ConstraintType.Flexible,
                TranslationZStiffness = 5e6, RotationXType = ConstraintType.Free, RotationYType = ConstraintType.Free, RotationZType = ConstraintType.Free
            };
            var group = new SenStructuralLoadGroup { Id = Guid.NewGuid(), Name = "LG1", LoadGroupType = LoadGroupType.Permanent };
            var loadCase = new SenStructuralLoadCase { Id = Guid.NewGuid(), Name = "LC1", LoadGroup = group, ActionType = ActionType.Permanent, LoadType = LoadCaseType.SelfWeight };

            var model = new SenModel();
            model.Add(steel, concrete, ipe, n1, n2, n3, n4, b1, b2, slab, support, group, loadCase);
            return model;
        }

        private static SenStructuralPointConnection Node(string name, double x, double y) =>
            new SenStructuralPointConnection { Id = Guid.NewGuid(), Name = name, X = Length.FromMeters(x), Y = Length.FromMeters(y), Z = Length.FromMeters(3) };

        private static Curve Line(SenStructuralPointConnection start, SenStructuralPointConnection end) =>
            new Curve { GeometricalShape = CurveGeometricalShape.Line, Nodes = new List<SenStructuralPointConnection> { start, end }, NodeStart = start, NodeEnd = end };
    }
}
