/*
 * Defines the Australian concrete material, which is stamped as Concrete with the AUS country code
 * and holds a single strength value, Fc. It offers a memberwise clone, ordering by Fc and a fixed
 * list of property names.
 */
using System.Collections.Generic;
using GALVENO;
using GALVENO.DataModel;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.Material.AS;

namespace SyneLin.MprlModel.Mat.Concrete
{
    public class MprlMaterialConcreteAUS : MprlMaterialConcrete, IMprlMaterialConcreteAUS, IPropertyBuild
    {
        public MprlMaterialConcreteAUS()
        {
            MaterialType = MaterialType.Concrete;
            CountryCode = CountryCode.AUS;
        }

        private double fc;
        public double Fc
        {
            get { return fc; }
            set { fc = value; }
        }

        public override object Clone()
        {
            return MemberwiseClone();
        }

        public int CompareTo(object obj)
        {
            if (obj == null) { return 1; }
            // obj must be an MprlMaterialConcreteAUS. For any other type the as cast yields null
            // and reading Fc throws. The comparison runs obj against this, so larger Fc sorts
            // first.
            return (obj as MprlMaterialConcreteAUS).Fc.CompareTo(Fc);
        }

        public List<string> PrepareProperty()
        {
            // OrderInCode is not declared in this class.
            return new List<string>() { "Name", "Fc", "E", "G", "Poisson", "UnitMass", "SpecificHeat", "ThermalExpansion", "ThermalConductivity", "OrderInCode" };
        }

        public bool Rebuild() { return true; }
    }
}
