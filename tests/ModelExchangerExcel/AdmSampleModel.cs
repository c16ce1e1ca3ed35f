using System;
using ModelExchanger.AnalysisDataModel;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Libraries;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.Services;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.Subtypes;
using UnitsNet;

namespace Tests.ModelExchangerExcel
{
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    /// <summary>
    /// A 6 m x 4 m slab S1 on four nodes, a beam B1 (IPE200) under its first edge, a spring
    /// support in N1, a hinge H1 on the slab's third edge (index 2) and one load case.
    /// </summary>
    internal static class AdmSampleModel
    {
        internal static AnalysisModel Create()
        {
            var steel = new StructuralMaterial(Guid.NewGuid(), "S235", MaterialType.Steel, "S235");
            var concrete = new StructuralMaterial(Guid.NewGuid(), "C25/30", MaterialType.Concrete, "C25/30");
            var ipe = new StructuralManufacturedCrossSection(Guid.NewGuid(), "CS1", steel, "IPE200", FormCode.ISection, DescriptionId.IPE);
            var n1 = Node("N1", 0, 0);
            var n2 = Node("N2", 6, 0);
            var n3 = Node("N3", 6, 4);
            var n4 = Node("N4", 0, 4);
            var beam = new StructuralCurveMember(Guid.NewGuid(), "B1", new[] { Line(n1, n2) }, ipe);
            var slab = new StructuralSurfaceMember(Guid.NewGuid(), "S1", new[] { Line(n1, n2), Line(n2, n3), Line(n3, n4), Line(n4, n1) }, concrete, Length.FromMeters(0.2)) { Type = Member2DType.Plate };
            var support = new StructuralPointSupport(Guid.NewGuid(), "Sn1", n1)
            {
                TranslationX = new Constraint<ForcePerLength?>(ConstraintType.Fixed, null),
                TranslationZ = new Constraint<ForcePerLength?>(ConstraintType.Flexible, ForcePerLength.FromNewtonsPerMeter(5e6)),
            };
            var hinge = new RelConnectsSurfaceEdge
            {
                Id = Guid.NewGuid(), Name = "H1", Member2D = slab, Edge = 2,
                RotationX = new Constraint<RotationalStiffnessPerLength?>(ConstraintType.Free, null),
                CoordinateDefinition = CoordinateDefinition.Relative, StartPointRelative = 0, EndPointRelative = 1
            };
            var group = new StructuralLoadGroup(Guid.NewGuid(), "LG1", LoadGroupType.Permanent);
            var loadCase = new StructuralLoadCase(Guid.NewGuid(), "LC1", ActionType.Permanent, group, LoadCaseType.SelfWeight);

            var model = new AnalysisModel();
            var service = new AnalysisModelService();
            foreach (IAnalysisObject item in new IAnalysisObject[] { steel, concrete, ipe, n1, n2, n3, n4, beam, slab, support, hinge, group, loadCase })
            {
                service.AddItemToModel(model, item);
            }

            return model;
        }

        private static StructuralPointConnection Node(string name, double x, double y)
            => new StructuralPointConnection(Guid.NewGuid(), name, Length.FromMeters(x), Length.FromMeters(y), Length.FromMeters(3));

        private static Curve<StructuralPointConnection> Line(StructuralPointConnection start, StructuralPointConnection end)
            => new Curve<StructuralPointConnection>(CurveGeometricalShape.Line, new[] { start, end });
    }
}
