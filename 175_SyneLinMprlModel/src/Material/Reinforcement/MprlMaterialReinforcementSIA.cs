/*
 * Defines reinforcement for the SIA country code. It stores the characteristic strength Fsk, the
 * ratio of Ftk to Fsk, the strains Epsuk and Epsud, and Ftk. It also carries enums for type,
 * fabrication, class, diagram and bar surface. Type, fabrication and class use SIA-specific enum
 * types, while the diagram and surface enums are the shared ones. The constructor sets every enum
 * so a new object is complete, and the class offers a memberwise clone and an ordered
 * property-name list.
 */
using GALVENO;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.SIA;
using System.Collections.Generic;

namespace SyneLin.MprlModel.Material.Reinforcement
{
    public class MprlMaterialReinforcementSIA : MprlMaterialReinforcement, IMprlMaterialReinforcementSIA, IPropertyBuild
    {
        public MprlMaterialReinforcementSIA()
        {
            MaterialType = MaterialType.Reinforcement;
            CountryCode = CountryCode.SIA;

            // Type B, hot fabrication and class B are set as defaults. The diagram defaults to
            // WithYieldPlateau and the surface to Diagonal.
            type = ReinfTypeSIA.B;
            fabrication = ReinfFabricationSIA.Hot;
            reinfClass = ReinfClassSIA.B;
            diagramType = ReinfDiagramType.WithYieldPlateau;
            barSurface = ReinfBarSurface.Diagonal;
        }

        private double fsk;
        public double Fsk
        {
            get { return fsk; }
            set { fsk = value; }
        }

        /// <summary>
        /// The ratio is stored next to Ftk. Neither setter recalculates the other, so callers have
        /// to keep the two consistent themselves.
        /// </summary>
        private double coeffFtkByFsk;
        public double CoeffFtkByFsk
        {
            get { return coeffFtkByFsk; }
            set { coeffFtkByFsk = value; }
        }

        private double epsuk;
        public double Epsuk
        {
            get { return epsuk; }
            set { epsuk = value; }
        }

        /// <summary>
        /// Epsud is kept separately from Epsuk and is not derived from it.
        /// </summary>
        private double epsud;
        public double Epsud
        {
            get { return epsud; }
            set { epsud = value; }
        }

        private double ftk;
        public double Ftk
        {
            get { return ftk; }
            set { ftk = value; }
        }

        /// <summary>
        /// ReinfTypeSIA is the type of this field, and it also carries the SIA-specific type enum.
        /// </summary>
        private ReinfTypeSIA type;
        public ReinfTypeSIA Type
        {
            get { return type; }
            set { type = value; }
        }

        private ReinfFabricationSIA fabrication;
        public ReinfFabricationSIA Fabrication
        {
            get { return fabrication; }
            set { fabrication = value; }
        }

        private ReinfClassSIA reinfClass;
        public ReinfClassSIA Class
        {
            get { return reinfClass; }
            set { reinfClass = value; }
        }

        private ReinfDiagramType diagramType;
        public ReinfDiagramType DiagramType
        {
            get { return diagramType; }
            set { diagramType = value; }
        }

        private ReinfBarSurface barSurface;
        public ReinfBarSurface BarSurface
        {
            get { return barSurface; }
            set { barSurface = value; }
        }

        /// <summary>
        /// A shallow copy. Every field here is a double or an enum, so the clone does not depend on
        /// the source.
        /// </summary>
        public override object Clone()
        {
            return MemberwiseClone();
        }

        public List<string> PrepareProperty()
        {
            // The list order differs from the field order: Type comes before Fabrication and
            // Class, which matches the order of the property declarations.
            return new List<string>() { "Name", "E", "G", "Poisson", "UnitMass", "SpecificHeat", "ThermalExpansion", "ThermalConductivity", "Fsk", "CoeffFtkByFsk", "Epsuk", "Epsud", "Ftk", "Type", "Fabrication", "Class", "DiagramType", "BarSurface" };
        }

        public bool Rebuild() { return true; }
    }
}
