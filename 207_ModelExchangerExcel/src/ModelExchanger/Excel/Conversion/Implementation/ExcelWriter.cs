using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Exceptions;
using ModelExchanger.AnalysisDataModel;
using ModelExchanger.AnalysisDataModel.Contracts;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Libraries;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.Models;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Excel.Conversion.Contracts;

namespace ModelExchanger.Excel.Conversion.Implementation
{
    // The global namespace AnalysisModel (006, 145) hides this type at file level.
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    /// <summary>
    /// Writes the analysis model as a SAF workbook (see <see cref="SafSheets"/>): model
    /// information, materials, manufactured and parametric cross-sections, nodes, members,
    /// surfaces, point supports, surface edge hinges (edge indexes from 0), load groups and load
    /// cases. The model is validated first.
    /// </summary>
    internal sealed class ExcelWriter : IExcelWriter
    {
        private static readonly Type[] WrittenKinds =
        {
            typeof(ModelInformation), typeof(StructuralMaterial), typeof(StructuralManufacturedCrossSection), typeof(StructuralParametricCrossSection),
            typeof(StructuralPointConnection), typeof(StructuralCurveMember), typeof(StructuralSurfaceMember), typeof(StructuralPointSupport),
            typeof(RelConnectsSurfaceEdge), typeof(StructuralLoadGroup), typeof(StructuralLoadCase)
        };

        private readonly IAnalysisModelService analysisModelService;

        internal ExcelWriter(IAnalysisModelService analysisModelService)
        {
            this.analysisModelService = Guard.IsNotNull(analysisModelService, nameof(analysisModelService));
        }

        public void Write(AnalysisModel model, Stream stream)
        {
            Guard.IsNotNull(model, nameof(model));
            Guard.IsNotNull(stream, nameof(stream));

            var others = model.Select(item => item.GetType()).Where(type => !WrittenKinds.Contains(type)).Distinct().Select(type => type.Name).ToArray();
            if (others.Length > 0)
            {
                throw new ModelExchangerException("A SAF workbook holds no " + string.Join(", ", others) + " objects");
            }

            this.analysisModelService.ValidateModel(model);
            model.EnforceModelValidity();

            WorkbookFile.Write(new[]
            {
                Sheet(SafSheets.ModelInformation, model.OfType<ModelInformation>(), new[] { "Name", "Local coordinate system", "Local origin X [m]", "Local origin Y [m]", "Local origin Z [m]", "Id" },
                    item => new object[] { item.Name, item.LocalCoordinateSystem.ToString(), item.LocalOriginX.Meters, item.LocalOriginY.Meters, item.LocalOriginZ.Meters, Id(item) }),
                Sheet(SafSheets.Material, model.OfType<StructuralMaterial>(), new[] { "Name", "Type", "Quality", "Id" },
                    item => new object[] { item.Name, item.Type.ToString(), item.Quality, Id(item) }),
                Sheet(SafSheets.CrossSection, model.OfType<StructuralCrossSection>(), new[] { "Name", "Material", "Type", "Profile", "Form code", "Description ID", "Shape", "Parameters [m]", "Id" },
                    CrossSectionRow),
                Sheet(SafSheets.Node, model.OfType<StructuralPointConnection>(), new[] { "Name", "X [m]", "Y [m]", "Z [m]", "Id" },
                    item => new object[] { item.Name, item.X.Meters, item.Y.Meters, item.Z.Meters, Id(item) }),
                Sheet(SafSheets.Member, model.OfType<StructuralCurveMember>(), new[] { "Name", "Type", "Cross section", "Nodes", "Segments", "Behaviour", "System line", "Id" },
                    item => new object[] { item.Name, (string)item.Type, item.CrossSection.Name, SafSheets.JoinList(RunNodes(item.Curves, false, item.Name)), Shapes(item.Curves), item.Behaviour.ToString(), item.SystemLine.ToString(), Id(item) }),
                Sheet(SafSheets.Surface, model.OfType<StructuralSurfaceMember>(), new[] { "Name", "Type", "Material", "Thickness [m]", "Nodes", "Edges", "Behaviour", "Id" },
                    item => new object[] { item.Name, (string)item.Type, item.Material.Name, item.Thickness.Meters, SafSheets.JoinList(RunNodes(item.Edges, true, item.Name)), Shapes(item.Edges), item.Behaviour.ToString(), Id(item) }),
                Sheet(SafSheets.PointSupport, model.OfType<StructuralPointSupport>(), new[] { "Name", "Node" }.Concat(SafSheets.ConstraintHeaders("N/m", "Nm/rad")).Concat(new[] { "Id" }),
                    item => new object[] { item.Name, item.Node?.Name }
                        .Concat(Constraints(new[] { item.TranslationX, item.TranslationY, item.TranslationZ }, value => value.NewtonsPerMeter,
                                            new[] { item.RotationX, item.RotationY, item.RotationZ }, value => value.NewtonMetersPerRadian))
                        .Concat(new object[] { Id(item) })),
                Sheet(SafSheets.SurfaceEdgeHinge, model.OfType<RelConnectsSurfaceEdge>(), new[] { "Name", "2D member", "Edge" }.Concat(SafSheets.ConstraintHeaders("N/m2", "Nm/rad/m")).Concat(new[] { "Coordinate definition", "Start point", "End point", "Id" }),
                    item => new object[] { item.Name, item.Member2D?.Name, (double)item.Edge }
                        .Concat(Constraints(new[] { item.TranslationX, item.TranslationY, item.TranslationZ }, value => value.Pascals,
                                            new[] { item.RotationX, item.RotationY, item.RotationZ }, value => value.NewtonMetersPerRadianPerMeter))
                        .Concat(new object[]
                        {
                            item.CoordinateDefinition.ToString(),
                            item.CoordinateDefinition == CoordinateDefinition.Relative ? item.StartPointRelative : item.StartPointAbsolute?.Meters,
                            item.CoordinateDefinition == CoordinateDefinition.Relative ? item.EndPointRelative : item.EndPointAbsolute?.Meters,
                            Id(item)
                        })),
                Sheet(SafSheets.LoadGroup, model.OfType<StructuralLoadGroup>(), new[] { "Name", "Load group type", "Load", "Id" },
                    item => new object[] { item.Name, item.LoadGroupType.ToString(), (string)item.Load, Id(item) }),
                Sheet(SafSheets.LoadCase, model.OfType<StructuralLoadCase>(), new[] { "Name", "Description", "Action type", "Load group", "Load type", "Duration", "Id" },
                    item => new object[] { item.Name, item.Description, item.ActionType.ToString(), item.LoadGroup?.Name, item.LoadType.ToString(), item.Duration?.ToString(), Id(item) }),
            }, stream);
        }

        private static SheetTable Sheet<T>(string name, IEnumerable<T> items, IEnumerable<string> headers, Func<T, IEnumerable<object>> row)
        {
            var table = new SheetTable(name, headers.ToArray());
            foreach (var item in items)
            {
                table.Add(row(item).ToArray());
            }

            return table;
        }

        private static IEnumerable<object> CrossSectionRow(StructuralCrossSection crossSection)
        {
            var cells = new object[] { crossSection.Name, crossSection.Material?.Name, crossSection.CrossSectionType.ToString(), null, null, null, null, null, Id(crossSection) };
            switch (crossSection)
            {
                case StructuralManufacturedCrossSection manufactured:
                    cells[3] = manufactured.Profile;
                    cells[4] = manufactured.FormCode.ToString();
                    cells[5] = manufactured.DescriptionId.ToString();
                    break;
                case StructuralParametricCrossSection parametric:
                    cells[6] = parametric.Shape.ToString();
                    cells[7] = SafSheets.JoinList((parametric.Parameters ?? new UnitsNet.Length[0]).Select(length => length.Meters.ToString("R", System.Globalization.CultureInfo.InvariantCulture)));
                    break;
                default:
                    throw new ModelExchangerException($"Cross-section {crossSection.Name}: a SAF workbook holds no {crossSection.CrossSectionType} cross-sections");
            }

            return cells;
        }

        /// <summary>
        /// The nodes of a curve run, each once: every segment starts where the one before ended;
        /// a closed run (surface outline) leaves out the last node, which is the first.
        /// </summary>
        private static IEnumerable<string> RunNodes(IReadOnlyList<Curve<StructuralPointConnection>> curves, bool closed, string owner)
        {
            var nodes = new List<StructuralPointConnection>();
            foreach (var curve in curves)
            {
                if (curve.Nodes.Count != SafSheets.NodeCount(curve.GeometricalShape, owner))
                {
                    throw new ModelExchangerException($"{owner}: a {curve.GeometricalShape} segment of {curve.Nodes.Count} nodes");
                }

                if (nodes.Count > 0 && !ReferenceEquals(nodes[nodes.Count - 1], curve.NodeStart))
                {
                    throw new ModelExchangerException($"{owner}: a segment does not start where the one before ends");
                }

                nodes.AddRange(curve.Nodes.Skip(nodes.Count > 0 ? 1 : 0));
            }

            return (closed ? nodes.Take(nodes.Count - 1) : nodes).Select(node => node.Name);
        }

        private static string Shapes(IEnumerable<Curve<StructuralPointConnection>> curves)
            => SafSheets.JoinList(curves.Select(curve => curve.GeometricalShape.ToString()));

        private static IEnumerable<object> Constraints<TTranslation, TRotation>(
            Constraint<TTranslation?>[] translations, Func<TTranslation, double> translationValue,
            Constraint<TRotation?>[] rotations, Func<TRotation, double> rotationValue)
            where TTranslation : struct
            where TRotation : struct
        {
            var types = translations.Select(constraint => (object)constraint?.Type.ToString())
                .Concat(rotations.Select(constraint => (object)constraint?.Type.ToString()));
            var stiffnesses = translations.Select(constraint => constraint?.Stiffness is TTranslation value ? (object)translationValue(value) : null)
                .Concat(rotations.Select(constraint => constraint?.Stiffness is TRotation value ? (object)rotationValue(value) : null));
            return types.Concat(stiffnesses);
        }

        private static string Id(IAnalysisObject item) => item.Id.ToString();
    }
}
