using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CSInfrastructure.Exceptions;
using CSInfrastructure.FluentValidation;
using ModelExchanger.AnalysisDataModel.Contracts;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Extensions;
using ModelExchanger.AnalysisDataModel.Models;
using ModelExchanger.AnalysisDataModel.Interfaces;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.StructuralReferences;
using ModelExchanger.AnalysisDataModel.Subtypes;
using ModelExchanger.Shared.Models.Interfaces;
using UnitsNet;

namespace ModelExchanger.AnalysisDataModel.Services
{
    // The global namespace AnalysisModel (006, 145) hides this type at file level.
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    /// <summary>
    /// Adds objects to an analysis model and validates it: every object needs a name, no two
    /// objects of one kind may share a name, every object an object refers to must be in the model,
    /// members need a cross-section and geometry, surfaces a material and a closed outline.
    /// </summary>
    public sealed class AnalysisModelService : IAnalysisModelService
    {
        public void AddItemToModel(AnalysisModel model, IAnalysisObject item, ICollection<ValidationResult> errors = null)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            if (item == null)
            {
                throw new ArgumentNullException(nameof(item));
            }

            var existing = model.Find(item.Id);
            if (existing != null)
            {
                var message = $"{item.GetType().Name} {item.Name}: id {item.Id} is already used by {existing.GetType().Name} {existing.Name}";
                if (errors == null)
                {
                    throw new ModelExchangerException(message);
                }

                errors.Add(new ValidationResult(item, new[] { message }));
                return;
            }

            model.Add(item);
        }

        public void ValidateModel(AnalysisModel model)
        {
            if (model == null)
            {
                throw new ArgumentNullException(nameof(model));
            }

            var results = new List<ValidationResult>();
            var duplicateNames = model.Where(item => !(item is IResultAnalysisObject))
                .GroupBy(item => (item.GetType(), item.Name))
                .Where(group => group.Count() > 1)
                .SelectMany(group => group.Skip(1))
                .ToHashSet();

            foreach (var item in model)
            {
                var messages = new List<string>();
                if (string.IsNullOrWhiteSpace(item.Name))
                {
                    messages.Add($"{item.GetType().Name} {item.Id} has no name");
                }

                if (duplicateNames.Contains(item))
                {
                    messages.Add($"{item.GetType().Name} {item.Name}: the name is used twice");
                }

                foreach (var referenced in References(item))
                {
                    if (!model.Contains(referenced))
                    {
                        messages.Add($"{item.GetType().Name} {item.Name} refers to {referenced.GetType().Name} {referenced.Name}, which is not in the model");
                    }
                }

                messages.AddRange(CheckContent(item));
                if (messages.Count > 0)
                {
                    results.Add(new ValidationResult(item, messages));
                }
            }

            model.SetErrors(results);
        }

        private static IEnumerable<string> CheckContent(IAnalysisObject item)
        {
            switch (item)
            {
                case StructuralCurveMember member:
                    if (member.CrossSection == null)
                    {
                        yield return $"Member {member.Name} has no cross-section";
                    }

                    if (member.Curves == null || member.Curves.Count == 0 || member.Curves.Any(curve => curve.Nodes.Count < 2))
                    {
                        yield return $"Member {member.Name} has no geometry";
                    }

                    break;
                case StructuralSurfaceMember surface:
                    if (surface.Material == null)
                    {
                        yield return $"Surface {surface.Name} has no material";
                    }

                    if (surface.Edges == null || surface.Edges.Count < 2 ||
                        surface.Edges.Where((edge, index) => edge.NodeEnd != surface.Edges[(index + 1) % surface.Edges.Count].NodeStart).Any())
                    {
                        yield return $"Surface {surface.Name} has no closed outline";
                    }

                    break;
            }
        }

        /// <summary>The analysis objects that an object's properties refer to.</summary>
        private static IEnumerable<IAnalysisObject> References(IAnalysisObject item)
        {
            foreach (var property in item.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0))
            {
                foreach (var referenced in Flatten(property.GetValue(item)))
                {
                    if (!ReferenceEquals(referenced, item))
                    {
                        yield return referenced;
                    }
                }
            }
        }

        private static IEnumerable<IAnalysisObject> Flatten(object value)
        {
            switch (value)
            {
                case null:
                    yield break;
                case IAnalysisObject analysisObject:
                    yield return analysisObject;
                    break;
                case StructuralReference reference:
                    if (reference.Target != null)
                    {
                        yield return reference.Target;
                    }

                    break;
                case string _:
                    yield break;
                case IEnumerable enumerable:
                    foreach (var element in enumerable)
                    {
                        foreach (var inner in Flatten(element))
                        {
                            yield return inner;
                        }
                    }

                    break;
                default:
                    var type = value.GetType();
                    if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Curve<>))
                    {
                        foreach (var inner in Flatten(type.GetProperty(nameof(Curve<ICoordinate>.Nodes)).GetValue(value)))
                        {
                            yield return inner;
                        }
                    }

                    break;
            }
        }
    }

    /// <summary>
    /// Moves the model between the global coordinate system and its local one, which is the global
    /// system moved to the origin given in <see cref="ModelInformation"/>. A model without
    /// <see cref="ModelInformation"/> stays as it is.
    /// </summary>
    public sealed class AnalysisModelLocalCoordinateSystemTransformationService : IAnalysisModelLocalCoordinateSystemTransformationService
    {
        public void Transform(AnalysisModel model, LocalCoordinateSystem target)
        {
            var information = model?.ModelInformation;
            if (information == null || information.LocalCoordinateSystem == target)
            {
                return;
            }

            var sign = target == LocalCoordinateSystem.Global ? 1 : -1;
            foreach (var node in model.OfType<StructuralPointConnection>())
            {
                node.X += sign * information.LocalOriginX;
                node.Y += sign * information.LocalOriginY;
                node.Z += sign * information.LocalOriginZ;
            }

            information.LocalCoordinateSystem = target;
        }
    }

    /// <summary>Sets the area of every surface from its outline (straight edges between the edge nodes).</summary>
    public sealed class AreaCalculationService : IAreaCalculationService
    {
        public void CalculateAreas(AnalysisModel model, CalculationControl control)
        {
            foreach (var surface in model.OfType<StructuralSurfaceMember>())
            {
                if (control == CalculationControl.OnlyMissing && surface.Area.HasValue)
                {
                    continue;
                }

                var outline = surface.Edges.SelectMany(edge => edge.Nodes.Take(edge.Nodes.Count - 1)).Select(node => node.ToGeometryPoint()).ToArray();
                var sum = new Infrastructure.Geometry.Vector(0, 0, 0);
                for (int i = 0; i < outline.Length; i++)
                {
                    var a = outline[i] - outline[0];
                    var b = outline[(i + 1) % outline.Length] - outline[0];
                    sum = sum + (a ^ b);
                }

                surface.Area = Area.FromSquareMeters(sum.Length / 2);
            }
        }
    }

    /// <summary>Sets the length of every member: the sum of its straight segments and circular arcs.</summary>
    public sealed class LengthCalculationService : ILengthCalculationService
    {
        public void CalculateLengths(AnalysisModel model, CalculationControl control)
        {
            foreach (var member in model.OfType<StructuralCurveMember>())
            {
                if (control == CalculationControl.OnlyMissing && member.Length.HasValue)
                {
                    continue;
                }

                member.Length = UnitsNet.Length.FromMeters(member.Curves.Sum(curve => CurveLength(curve)));
            }
        }

        private static double CurveLength(Curve<StructuralPointConnection> curve)
        {
            var points = curve.Nodes.Select(node => node.ToGeometryPoint()).ToArray();
            if ((curve.GeometricalShape == CurveGeometricalShape.Arc || curve.GeometricalShape == CurveGeometricalShape.Circle3Points) && points.Length == 3)
            {
                var circle = new Infrastructure.Geometry.Curves.Circle3Points(points);
                var half1 = Math.Acos(Math.Max(-1, Math.Min(1, !(points[0] - circle.Center) | !(points[1] - circle.Center))));
                var half2 = Math.Acos(Math.Max(-1, Math.Min(1, !(points[1] - circle.Center) | !(points[2] - circle.Center))));
                return (half1 + half2) * circle.Radius;
            }

            return points.Zip(points.Skip(1), (a, b) => a.DistanceTo(b)).Sum();
        }
    }
}
