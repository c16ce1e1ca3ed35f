using System;
using System.Collections.Generic;
using System.Linq;
using CSInfrastructure.Exceptions;
using ModelExchanger.AnalysisDataModel.Enums;

namespace ModelExchanger.Excel.Conversion.Implementation
{
    /// <summary>
    /// The sheets and columns of a SAF workbook that the reader and the writer share. Lengths are
    /// in m, stiffnesses in N and m; objects refer to each other by name; lists are separated by
    /// ';'. A curve run (member axis, surface outline) is the list of its nodes and the list of its
    /// segment shapes: a line takes two nodes, other shapes three, and each segment starts at the
    /// last node of the one before (a surface's last edge ends at its first node).
    /// </summary>
    internal static class SafSheets
    {
        internal const string ModelInformation = "ModelInformation";
        internal const string Material = "StructuralMaterial";
        internal const string CrossSection = "StructuralCrossSection";
        internal const string Node = "StructuralPointConnection";
        internal const string Member = "StructuralCurveMember";
        internal const string Surface = "StructuralSurfaceMember";
        internal const string PointSupport = "StructuralPointSupport";
        internal const string SurfaceEdgeHinge = "RelConnectsSurfaceEdge";
        internal const string LoadGroup = "StructuralLoadGroup";
        internal const string LoadCase = "StructuralLoadCase";

        internal const char ListSeparator = ';';

        /// <summary>The degrees of freedom of a support or hinge, in the order X, Y, Z, rotations X, Y, Z.</summary>
        internal static readonly string[] Freedoms = { "Ux", "Uy", "Uz", "Fix", "Fiy", "Fiz" };

        internal static string StiffnessHeader(string freedom, string unit) => $"Stiffness {freedom} [{unit}]";

        /// <summary>The constraint columns: the six constraint types, then their six stiffnesses.</summary>
        internal static IEnumerable<string> ConstraintHeaders(string translationUnit, string rotationUnit)
            => Freedoms.Concat(Freedoms.Select((freedom, index) => StiffnessHeader(freedom, index < 3 ? translationUnit : rotationUnit)));

        internal static int NodeCount(CurveGeometricalShape shape, string owner)
        {
            switch (shape)
            {
                case CurveGeometricalShape.Line:
                    return 2;
                case CurveGeometricalShape.Arc:
                case CurveGeometricalShape.Circle3Points:
                case CurveGeometricalShape.Parabola:
                    return 3;
                default:
                    throw new ModelExchangerException($"{owner}: a SAF workbook holds no {shape} segments");
            }
        }

        internal static string[] SplitList(string text)
            => (text ?? string.Empty).Split(ListSeparator).Select(item => item.Trim()).Where(item => item.Length > 0).ToArray();

        internal static string JoinList(IEnumerable<string> items) => string.Join(ListSeparator.ToString(), items);
    }
}
