/*
 * Defines an abstract concrete material that adds a CalculateDependentValues flag, true by
 * default, to the shared material base. It also defines an ACI concrete class that stores Fc and
 * Eps_0 and stamps itself as Concrete for the US country code. That class copies itself memberwise
 * and can be ordered by Fc.
 */
using System;
using System.Collections.Generic;
using GALVENO;
using GALVENO.DataModel;
using SyneLin.MprlModel.Material;

namespace SyneLin.MprlModel.Mat.Concrete
{
    public abstract class MprlMaterialConcrete : MprlMaterialBase
    {
        public MprlMaterialConcrete()
        {
            // The flag starts as true for every concrete subclass, because this constructor runs
            // before the subclass constructor.
            calculateDependentValues = true;
        }

        private bool calculateDependentValues;
        public bool CalculateDependentValues
        {
            get { return calculateDependentValues; }
            set { calculateDependentValues = value; }
        }
    }

    public class MprlMaterialConcreteACI : MprlMaterialConcrete, IMprlMatConcreteACI, IPropertyBuild
    {
        public MprlMaterialConcreteACI()
        {
            MaterialType = MaterialType.Concrete;
            CountryCode = CountryCode.US;
        }

        private double fc;
        public double Fc
        {
            get { return fc; }
            set { fc = value; }
        }

        private double eps_0;
        public double Eps_0
        {
            get { return eps_0; }
            set { eps_0 = value; }
        }

        public override object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Returns 1 for null. Otherwise it calls obj.Fc.CompareTo(Fc), so the sign is reversed.
        /// With this Fc 30 and obj Fc 40 the result is positive, which puts higher-strength
        /// concrete first in an ascending sort.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj == null) { return 1; }
            return (obj as IMprlMatConcreteACI).Fc.CompareTo(Fc);
        }

        /// <summary>
        /// Builds a new list on each call. Fc and Eps_0 are spelled exactly as the properties
        /// declared in this class.
        /// </summary>
        public List<string> PrepareProperty()
        {
            return new List<string>() { "Name", "Fc", "Eps_0", "E", "G", "Poisson", "UnitMass", "SpecificHeat", "ThermalExpansion", "ThermalConductivity" };
        }
        public bool Rebuild() { return true; }
    }
}
