using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using CSInfrastructure;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Converters;
using CSInfrastructure.Exceptions;
using ModelExchanger.AnalysisDataModel;
using ModelExchanger.AnalysisDataModel.Base;
using ModelExchanger.AnalysisDataModel.Contracts;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Libraries;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.Models;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Excel.Conversion.Contracts;
using UnitsNet;

namespace ModelExchanger.Excel.Conversion.Implementation
{
    // The global namespace AnalysisModel (006, 145) hides this type at file level.
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    /// <summary>
    /// Reads the sheets of a SAF workbook that <see cref="ExcelWriter"/> writes (see
    /// <see cref="SafSheets"/>) into a new analysis model; other sheets are passed over. A row
    /// without an id gets a new one. The model is validated at the end: what the validation finds
    /// is in <see cref="AnalysisModel.Errors"/>.
    /// </summary>
    internal sealed class ExcelReader : IExcelReader
    {
        private readonly IAnalysisModelService analysisModelService;

        internal ExcelReader(IAnalysisModelService analysisModelService)
        {
            this.analysisModelService = Guard.IsNotNull(analysisModelService, nameof(analysisModelService));
        }

        public IHasAnalysisModel Read(Stream stream, ExcelImportControl control)
        {
            Guard.IsNotNull(stream, nameof(stream));
            Guard.IsNotNull(control, nameof(control));

            return new Reading(this.analysisModelService, WorkbookFile.Read(stream), control).Run();
        }

        private sealed class ImportedModel : IHasAnalysisModel
        {
            internal ImportedModel(AnalysisModel analysisModel)
            {
                this.AnalysisModel = analysisModel;
            }

            public AnalysisModel AnalysisModel { get; }
        }

        /// <summary>One read: the sheets, the model being filled and its objects by kind and name.</summary>
        private sealed class Reading
        {
            private readonly IAnalysisModelService analysisModelService;
            private readonly IReadOnlyDictionary<string, SheetTable> sheets;
            private readonly EdgeIndexConverter edgeIndexConverter;
            private readonly AnalysisModel model = new AnalysisModel();
            private readonly Dictionary<(Type, string), IAnalysisObject> byName = new Dictionary<(Type, string), IAnalysisObject>();

            internal Reading(IAnalysisModelService analysisModelService, IReadOnlyDictionary<string, SheetTable> sheets, ExcelImportControl control)
            {
                this.analysisModelService = analysisModelService;
                this.sheets = sheets;
                this.edgeIndexConverter = control.AreRelConnectsSurfaceEdgeEdgeIndexesZeroBased
                    ? new EdgeIndexConverter(index => index, -1)
                    : new EdgeIndexConverter(index => index - 1, -1);
            }

            internal IHasAnalysisModel Run()
            {
                this.ReadSheet(SafSheets.ModelInformation, (sheet, row) => new ModelInformation
                {
                    LocalCoordinateSystem = Enum<LocalCoordinateSystem>(sheet, row, "Local coordinate system") ?? LocalCoordinateSystem.Global,
                    LocalOriginX = Meters(sheet, row, "Local origin X [m]") ?? Length.Zero,
                    LocalOriginY = Meters(sheet, row, "Local origin Y [m]") ?? Length.Zero,
                    LocalOriginZ = Meters(sheet, row, "Local origin Z [m]") ?? Length.Zero,
                });
                this.ReadSheet(SafSheets.Material, (sheet, row) => new StructuralMaterial
                {
                    Type = Required(sheet, row, "Type", Enum<MaterialType>),
                    Quality = sheet.Text(row, "Quality"),
                });
                this.ReadSheet(SafSheets.CrossSection, this.CrossSection);
                this.ReadSheet(SafSheets.Node, (sheet, row) => new StructuralPointConnection
                {
                    X = Required(sheet, row, "X [m]", Meters),
                    Y = Required(sheet, row, "Y [m]", Meters),
                    Z = Required(sheet, row, "Z [m]", Meters),
                });
                this.ReadSheet(SafSheets.Member, (sheet, row) => new StructuralCurveMember
                {
                    Type = new FlexibleEnum<Member1DType>(sheet.Text(row, "Type") ?? nameof(Member1DType.Beam)),
                    CrossSection = this.Find<StructuralCrossSection>(sheet, row, "Cross section"),
                    Curves = this.Run(sheet, row, "Segments", false),
                    Behaviour = Enum<CurveBehaviour>(sheet, row, "Behaviour") ?? CurveBehaviour.Linear,
                    SystemLine = Enum<CurveAlignment>(sheet, row, "System line") ?? CurveAlignment.Centre,
                });
                this.ReadSheet(SafSheets.Surface, (sheet, row) => new StructuralSurfaceMember
                {
                    Type = new FlexibleEnum<Member2DType>(sheet.Text(row, "Type") ?? nameof(Member2DType.NotSpecified)),
                    Material = this.Find<StructuralMaterial>(sheet, row, "Material"),
                    Thickness = Required(sheet, row, "Thickness [m]", Meters),
                    Edges = this.Run(sheet, row, "Edges", true),
                    Behaviour = Enum<Member2DBehaviour>(sheet, row, "Behaviour") ?? Member2DBehaviour.Isotropic,
                });
                this.ReadSheet(SafSheets.PointSupport, (sheet, row) => new StructuralPointSupport
                {
                    Node = this.Find<StructuralPointConnection>(sheet, row, "Node"),
                    TranslationX = Constraint(sheet, row, 0, "N/m", ForcePerLength.FromNewtonsPerMeter),
                    TranslationY = Constraint(sheet, row, 1, "N/m", ForcePerLength.FromNewtonsPerMeter),
                    TranslationZ = Constraint(sheet, row, 2, "N/m", ForcePerLength.FromNewtonsPerMeter),
                    RotationX = Constraint(sheet, row, 3, "Nm/rad", RotationalStiffness.FromNewtonMetersPerRadian),
                    RotationY = Constraint(sheet, row, 4, "Nm/rad", RotationalStiffness.FromNewtonMetersPerRadian),
                    RotationZ = Constraint(sheet, row, 5, "Nm/rad", RotationalStiffness.FromNewtonMetersPerRadian),
                });
                this.ReadSheet(SafSheets.SurfaceEdgeHinge, this.SurfaceEdgeHinge);
                this.ReadSheet(SafSheets.LoadGroup, (sheet, row) => new StructuralLoadGroup
                {
                    LoadGroupType = Required(sheet, row, "Load group type", Enum<LoadGroupType>),
                    Load = sheet.Text(row, "Load") is string load ? new FlexibleEnum<Load>(load) : null,
                });
                this.ReadSheet(SafSheets.LoadCase, (sheet, row) => new StructuralLoadCase
                {
                    Description = sheet.Text(row, "Description"),
                    ActionType = Required(sheet, row, "Action type", Enum<ActionType>),
                    LoadGroup = this.Find<StructuralLoadGroup>(sheet, row, "Load group"),
                    LoadType = Required(sheet, row, "Load type", Enum<LoadCaseType>),
                    Duration = Enum<ModelExchanger.AnalysisDataModel.Enums.Duration>(sheet, row, "Duration"),
                });

                this.analysisModelService.ValidateModel(this.model);
                return new ImportedModel(this.model);
            }

            private StructuralCrossSection CrossSection(SheetTable sheet, object[] row)
            {
                var material = this.Find<StructuralMaterial>(sheet, row, "Material");
                switch (Required(sheet, row, "Type", Enum<CrossSectionType>))
                {
                    case CrossSectionType.Manufactured:
                        return new StructuralManufacturedCrossSection
                        {
                            Material = material,
                            Profile = Required(sheet, row, "Profile", (s, r, h) => s.Text(r, h)),
                            FormCode = Enum<FormCode>(sheet, row, "Form code") ?? FormCode.Unknown,
                            DescriptionId = Enum<DescriptionId>(sheet, row, "Description ID") ?? DescriptionId.Unknown,
                        };
                    case CrossSectionType.Parametric:
                        return new StructuralParametricCrossSection
                        {
                            Material = material,
                            Shape = Required(sheet, row, "Shape", Enum<ProfileLibraryId>),
                            Parameters = SafSheets.SplitList(sheet.Text(row, "Parameters [m]")).Select(text => Length.FromMeters(Number(sheet, row, "Parameters [m]", text))).ToArray(),
                        };
                    default:
                        throw Error(sheet, row, $"a SAF workbook holds no {sheet.Text(row, "Type")} cross-sections");
                }
            }

            private RelConnectsSurfaceEdge SurfaceEdgeHinge(SheetTable sheet, object[] row)
            {
                var surface = this.Find<StructuralSurfaceMember>(sheet, row, "2D member");
                var edge = this.edgeIndexConverter.Convert((int)Required(sheet, row, "Edge", NumberAt));
                if (edge == null || edge.Value < 0 || edge.Value >= surface.Edges.Count)
                {
                    throw Error(sheet, row, $"{surface.Name} has no edge {sheet.Text(row, "Edge")}");
                }

                var definition = Enum<CoordinateDefinition>(sheet, row, "Coordinate definition") ?? CoordinateDefinition.Relative;
                return new RelConnectsSurfaceEdge
                {
                    Member2D = surface,
                    Edge = edge.Value,
                    TranslationX = Constraint(sheet, row, 0, "N/m2", Pressure.FromPascals),
                    TranslationY = Constraint(sheet, row, 1, "N/m2", Pressure.FromPascals),
                    TranslationZ = Constraint(sheet, row, 2, "N/m2", Pressure.FromPascals),
                    RotationX = Constraint(sheet, row, 3, "Nm/rad/m", RotationalStiffnessPerLength.FromNewtonMetersPerRadianPerMeter),
                    RotationY = Constraint(sheet, row, 4, "Nm/rad/m", RotationalStiffnessPerLength.FromNewtonMetersPerRadianPerMeter),
                    RotationZ = Constraint(sheet, row, 5, "Nm/rad/m", RotationalStiffnessPerLength.FromNewtonMetersPerRadianPerMeter),
                    CoordinateDefinition = definition,
                    StartPointRelative = definition == CoordinateDefinition.Relative ? NumberAt(sheet, row, "Start point") : null,
                    EndPointRelative = definition == CoordinateDefinition.Relative ? NumberAt(sheet, row, "End point") : null,
                    StartPointAbsolute = definition == CoordinateDefinition.Absolute ? Meters(sheet, row, "Start point") : null,
                    EndPointAbsolute = definition == CoordinateDefinition.Absolute ? Meters(sheet, row, "End point") : null,
                };
            }

            /// <summary>The segments of a member axis or surface outline from its node and shape lists.</summary>
            private IReadOnlyList<Curve<StructuralPointConnection>> Run(SheetTable sheet, object[] row, string shapesHeader, bool closed)
            {
                var nodes = SafSheets.SplitList(sheet.Text(row, "Nodes")).Select(name => this.Find<StructuralPointConnection>(sheet, row, "Nodes", name)).ToList();
                var shapes = SafSheets.SplitList(sheet.Text(row, shapesHeader))
                    .Select(text => System.Enum.TryParse(text, true, out CurveGeometricalShape shape) ? shape : throw Error(sheet, row, $"'{text}' is not a segment shape"))
                    .ToArray();
                if (closed && nodes.Count > 0)
                {
                    nodes.Add(nodes[0]);
                }

                var curves = new List<Curve<StructuralPointConnection>>();
                int start = 0;
                foreach (var shape in shapes)
                {
                    int count = SafSheets.NodeCount(shape, $"{sheet.Name} {sheet.Text(row, "Name")}");
                    if (start + count > nodes.Count)
                    {
                        throw Error(sheet, row, "the segments need more nodes than the row gives");
                    }

                    curves.Add(new Curve<StructuralPointConnection>(shape, nodes.Skip(start).Take(count)));
                    start += count - 1;
                }

                if (start != nodes.Count - 1)
                {
                    throw Error(sheet, row, "the segments do not use all the nodes of the row");
                }

                return curves;
            }

            private void ReadSheet<T>(string name, Func<SheetTable, object[], T> read) where T : StructuralAnalysisObjectBase
            {
                if (!this.sheets.TryGetValue(name, out var sheet))
                {
                    return;
                }

                foreach (var row in sheet.Rows)
                {
                    var item = read(sheet, row);
                    item.Name = sheet.Text(row, "Name");
                    var id = sheet.Text(row, "Id");
                    item.Id = id == null ? Guid.NewGuid() : Guid.TryParse(id, out var parsed) ? parsed : throw Error(sheet, row, $"'{id}' is not an id");
                    var kind = NameKind(item);
                    if (item.Name != null && this.byName.ContainsKey((kind, item.Name)))
                    {
                        throw Error(sheet, row, "the name is used twice");
                    }

                    this.analysisModelService.AddItemToModel(this.model, item);
                    if (item.Name != null)
                    {
                        this.byName.Add((kind, item.Name), item);
                    }
                }
            }

            /// <summary>Cross-sections of every kind share one sheet, so they share their names.</summary>
            private static Type NameKind(IAnalysisObject item) => item is StructuralCrossSection ? typeof(StructuralCrossSection) : item.GetType();

            private T Find<T>(SheetTable sheet, object[] row, string header, string name = null) where T : class, IAnalysisObject
            {
                name = name ?? sheet.Text(row, header);
                if (name == null)
                {
                    throw Error(sheet, row, $"no {header} is given");
                }

                return this.byName.TryGetValue((typeof(T), name), out var found)
                    ? (T)found
                    : throw Error(sheet, row, $"{header} '{name}' is not in the workbook");
            }

            private static Constraint<T?> Constraint<T>(SheetTable sheet, object[] row, int freedom, string unit, Func<QuantityValue, T> fromValue) where T : struct
            {
                var type = Enum<ConstraintType>(sheet, row, SafSheets.Freedoms[freedom]);
                if (type == null)
                {
                    return null;
                }

                var stiffness = NumberAt(sheet, row, SafSheets.StiffnessHeader(SafSheets.Freedoms[freedom], unit));
                return new Constraint<T?>(type.Value, stiffness.HasValue ? fromValue(stiffness.Value) : (T?)null);
            }

            private static TValue Required<TValue>(SheetTable sheet, object[] row, string header, Func<SheetTable, object[], string, TValue?> read) where TValue : struct
                => read(sheet, row, header) ?? throw Error(sheet, row, $"no {header} is given");

            private static string Required(SheetTable sheet, object[] row, string header, Func<SheetTable, object[], string, string> read)
                => read(sheet, row, header) ?? throw Error(sheet, row, $"no {header} is given");

            private static TEnum? Enum<TEnum>(SheetTable sheet, object[] row, string header) where TEnum : struct, System.Enum
            {
                var text = sheet.Text(row, header);
                if (text == null)
                {
                    return null;
                }

                return System.Enum.TryParse(text, true, out TEnum value) && System.Enum.IsDefined(typeof(TEnum), value)
                    ? value
                    : throw Error(sheet, row, $"'{text}' is not a {typeof(TEnum).Name}");
            }

            private static Length? Meters(SheetTable sheet, object[] row, string header)
                => NumberAt(sheet, row, header) is double meters ? Length.FromMeters(meters) : (Length?)null;

            private static double? NumberAt(SheetTable sheet, object[] row, string header)
            {
                var text = sheet.Text(row, header);
                return text == null ? (double?)null : Number(sheet, row, header, text);
            }

            private static double Number(SheetTable sheet, object[] row, string header, string text)
                => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number)
                    ? number
                    : throw Error(sheet, row, $"{header} '{text}' is not a number");

            private static ModelExchangerException Error(SheetTable sheet, object[] row, string message)
                => new ModelExchangerException($"{sheet.Name} {sheet.Text(row, "Name")}: {message}");
        }
    }
}
