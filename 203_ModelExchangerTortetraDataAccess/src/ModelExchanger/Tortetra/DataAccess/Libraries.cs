using System.Collections.Generic;
using System.Linq;
using CSInfrastructure.Helpers;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.Tortetra.DataAccess.Models.Base;
using ModelExchanger.Tortetra.DataAccess.Models.Subtypes.CrossSectionShape;

namespace ModelExchanger.Tortetra.DataAccess.Models.Libraries
{
    /// <summary>A material; its name carries the grade in braces when it differs, e.g. "S235{JR}".</summary>
    public class SenStructuralMaterial : SenBaseElement
    {
        public MaterialType Type { get; set; }

        /// <summary>Display colour (ARGB).</summary>
        public int? Color { get; set; }
    }

    [DependsOn(typeof(SenStructuralMaterial))]
    public class SenStructuralCrossSection : SenBaseElement
    {
        public SenStructuralMaterial Material { get; set; }
        public CrossSectionType CrossSectionType { get; set; }
        public FormCode FormCode { get; set; }
        public string DescriptionId { get; set; }
        public string Profile { get; set; }
        public ProfileLibraryId? Shape { get; set; }

        /// <summary>Dimensions of a parametric shape in meters.</summary>
        public IEnumerable<double> Parameters { get; set; } = Enumerable.Empty<double>();

        public SenCompositeProfileDefinition Definition { get; set; }
        public string GeneralCssDefinitionName { get; set; }
    }

    public class SenCrossSectionalProperties
    {
        /// <summary>Area in m².</summary>
        public double? A { get; set; }
    }

    /// <summary>A drawing layer.</summary>
    public class SenLayer : SenBaseElement
    {
    }
}

namespace ModelExchanger.Tortetra.DataAccess.Models.Subtypes.CrossSectionShape
{
    using ModelExchanger.AnalysisDataModel.Subtypes.CrossSectionShape;
    using ModelExchanger.Tortetra.DataAccess.Models.Libraries;

    public class SenCompositeProfileDefinition
    {
        public string Name { get; set; }
        public IList<SenPolygonDefinition> PolygonDefinitions { get; set; } = new List<SenPolygonDefinition>();
    }

    public class SenPolygonDefinition
    {
        public SenStructuralMaterial Material { get; set; }
        public IList<Point2D> Points { get; set; } = new List<Point2D>();

        /// <summary>Which polygon wins where polygons overlap (higher wins).</summary>
        public int Overlap { get; set; }
    }
}

namespace ModelExchanger.Tortetra.DataAccess.Models.Subtypes
{
    using ModelExchanger.Tortetra.DataAccess.Models.Libraries;

    public class SenArbitraryDefinitionSegment
    {
        public SenStructuralCrossSection CrossSectionBegin { get; set; }
        public SenStructuralCrossSection CrossSectionEnd { get; set; }
        public double Span { get; set; }
    }
}
