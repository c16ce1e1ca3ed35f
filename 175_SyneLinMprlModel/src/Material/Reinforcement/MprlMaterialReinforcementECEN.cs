/*
 * Defines Eurocode reinforcing steel. It holds the characteristic yield and tensile strengths,
 * their ratio, the ultimate strain and five enum descriptors: class, type, fabrication,
 * stress–strain diagram type and bar surface. The constructor fills in the enum defaults, so a new
 * instance always carries a complete set of descriptors. The object offers a memberwise clone and
 * a property-name list that covers all of these values.
 */
using System.Collections.Generic;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace SyneLin.MprlModel.Material.Reinforcement
{
    public class MprlMaterialReinforcementECEN : MprlMaterialReinforcement, IMprlMaterialReinforcementECEN, IPropertyBuild
    {
        public MprlMaterialReinforcementECEN()
        {
            MaterialType = MaterialType.Reinforcement;
            CountryCode = CountryCode.EN;

            // The defaults are written straight to the backing fields: type B, class B, hot
            // fabrication, a diagram without yield plateau and a diagonal bar surface.
            type = ReinfType.B;
            reinfClass = ReinfClass.B;
            fabrication = ReinfFabrication.Hot;
            diagramType = ReinfDiagramType.WithoutYieldPlateau;
            barSurface = ReinfBarSurface.Diagonal;
        }

        private double fyk;
        public double Fyk
        {
            get { return fyk; }
            set { fyk = value; }
        }

        /// <summary>
        /// Ratio of Ftk to Fyk. It is stored separately from Ftk, and neither setter updates the
        /// other, so a change to one leaves the other as it was.
        /// </summary>
        private double coeffFtkByFyk;
        public double CoeffFtkByFyk
        {
            get { return coeffFtkByFyk; }
            set { coeffFtkByFyk = value; }
        }

        private double epsuk;
        public double Epsuk
        {
            get { return epsuk; }
            set { epsuk = value; }
        }

        /// <summary>
        /// Characteristic tensile strength. It defaults to 0, and nothing here derives it from Fyk
        /// and CoeffFtkByFyk.
        /// </summary>
        private double ftk;
        public double Ftk
        {
            get { return ftk; }
            set { ftk = value; }
        }

        /// <summary>
        /// The field is named reinfClass because class is a C# keyword. The public property is
        /// still exposed as Class.
        /// </summary>
        private ReinfClass reinfClass;
        public ReinfClass Class
        {
            get { return reinfClass; }
            set { reinfClass = value; }
        }

        private ReinfType type;
        public ReinfType Type
        {
            get { return type; }
            set { type = value; }
        }

        private ReinfFabrication fabrication;
        public ReinfFabrication Fabrication
        {
            get { return fabrication; }
            set { fabrication = value; }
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
        /// Returns a shallow copy. The enum and double fields are copied by value, so changing the
        /// clone leaves the source unchanged.
        /// </summary>
        public override object Clone()
        {
            return MemberwiseClone();
        }

        public List<string> PrepareProperty()
        {
            // Lists the base properties first and then every field of this class, including the
            // five enums, in declaration order.
            return new List<string>() { "Name", "E", "G", "Poisson", "UnitMass", "SpecificHeat", "ThermalExpansion", "ThermalConductivity", "Fyk", "CoeffFtkByFyk", "Epsuk", "Ftk", "Class", "Type", "Fabrication", "DiagramType", "BarSurface" };
        }
        public bool Rebuild() { return true; }
    }
}
