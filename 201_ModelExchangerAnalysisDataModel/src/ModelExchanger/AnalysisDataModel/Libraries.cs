using System;
using System.Collections.Generic;
using System.Linq;
using ModelExchanger.AnalysisDataModel.Base;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Subtypes.CrossSectionShape;
using UnitsNet;

namespace ModelExchanger.AnalysisDataModel.Libraries
{
    public class StructuralMaterial : StructuralAnalysisObjectBase
    {
        public StructuralMaterial()
        {
        }

        public StructuralMaterial(Guid id, string name, MaterialType type, string quality) : base(id, name)
        {
            this.Type = type;
            this.Quality = quality;
        }

        public MaterialType Type { get; set; }

        /// <summary>The grade, e.g. "S235"; the same as the name when the material has no separate grade.</summary>
        public string Quality { get; set; }
    }

    /// <summary>A cross-section of a given material; the subclasses say how its shape is defined.</summary>
    public abstract class StructuralCrossSection : StructuralAnalysisObjectBase
    {
        protected StructuralCrossSection()
        {
        }

        protected StructuralCrossSection(Guid id, string name, StructuralMaterial material) : base(id, name)
        {
            this.Material = material;
        }

        public StructuralMaterial Material { get; set; }

        public abstract CrossSectionType CrossSectionType { get; }
    }

    /// <summary>A shape from the parametric library with its dimensions.</summary>
    public class StructuralParametricCrossSection : StructuralCrossSection
    {
        public StructuralParametricCrossSection()
        {
        }

        public StructuralParametricCrossSection(Guid id, string name, StructuralMaterial material, ProfileLibraryId shape, IEnumerable<Length> parameters)
            : base(id, name, material)
        {
            this.Shape = shape;
            this.Parameters = parameters?.ToArray();
        }

        public ProfileLibraryId Shape { get; set; }

        public IReadOnlyList<Length> Parameters { get; set; }

        public override CrossSectionType CrossSectionType => CrossSectionType.Parametric;
    }

    /// <summary>A rolled or formed profile named in a catalogue, e.g. "IPE300".</summary>
    public class StructuralManufacturedCrossSection : StructuralCrossSection
    {
        public StructuralManufacturedCrossSection()
        {
        }

        public StructuralManufacturedCrossSection(Guid id, string name, StructuralMaterial material, string profile, FormCode formCode, DescriptionId descriptionId)
            : base(id, name, material)
        {
            this.Profile = profile;
            this.FormCode = formCode;
            this.DescriptionId = descriptionId;
        }

        public string Profile { get; set; }
        public FormCode FormCode { get; set; }
        public DescriptionId DescriptionId { get; set; }

        public override CrossSectionType CrossSectionType => CrossSectionType.Manufactured;
    }

    /// <summary>A section of several catalogue profiles.</summary>
    public class StructuralCompoundCrossSection : StructuralCrossSection
    {
        public ProfileLibraryId Shape { get; set; }
        public IReadOnlyList<Length> Parameters { get; set; }
        public string Profile { get; set; }

        public override CrossSectionType CrossSectionType => CrossSectionType.Compound;
    }

    /// <summary>A catalogue profile combined with plates.</summary>
    public class StructuralCombinationCrossSection : StructuralCrossSection
    {
        public string Profile { get; set; }
        public FormCode FormCode { get; set; }
        public DescriptionId DescriptionId { get; set; }
        public IReadOnlyList<Length> Parameters { get; set; }

        public override CrossSectionType CrossSectionType => CrossSectionType.Combination;
    }

    /// <summary>A section given by its outline polygons.</summary>
    public class StructuralGeneralCrossSection : StructuralCrossSection
    {
        public CompositeProfileDefinition Definition { get; set; }
        public string Profile { get; set; }
        public FormCode FormCode { get; set; }

        public override CrossSectionType CrossSectionType => CrossSectionType.General;
    }

    /// <summary>Section values computed by the program that owns the section.</summary>
    public class CrossSectionalProperties
    {
        public Area? A { get; set; }
    }
}
