using GALVENO.Common.UnitConverters;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.Material;
using System;

namespace GALVENO.StructModel.Libraries.Material.AASHTO
{
    /// <summary>
    /// Steel material specific for aashto.
    /// </summary>
    public class MatSteelAASHTO : MaterialSteel
        , IMatSteelAASHTO
    {
        /// <summary>
        /// Default constructor of ste material.
        /// </summary>
        public MatSteelAASHTO()
        {
            // The default steel ignores the position and always becomes A36.
            SetDefaultPropertiesFromCode(0);
        }

        public MatSteelAASHTO(MatSteelAASHTO another)
        {
            // Only properties handled by the helper are copied; the name is copied separately
            // below.
            MaterialHelperAASHTO.CopySteelPropertyMaterial(another, this);
            this.Name = another.Name;
        }

        /// <summary>
        /// [Pa] Yield strength of the steel.
        /// </summary>
        public double fy40
        {
            // Read-only access to the base yield strength in pascals.
            get { return fy; }
        }// Fy

        /// <summary>
        /// [Pa] Ultimate strength steel-reinforcement.
        /// </summary>
        public double fu40
        {
            get { return fu; }
        }// Fu

        public double Ry
        {
            get { return ry; }
            set { ry = value; }
        }

        public double Rt
        {
            get { return rt; }
            set { rt = value; }
        }

        /// <summary>
        /// Make clon of this item.
        /// </summary>
        /// <returns>Clone of ModelItem.</returns>
        public override object Clone()
        {
            // Returns new instance of object. Returning copy of itself cause errors when serializeng in memory.
            // because this class (and all properties save in this class) is Serializable. 
            // It causes duplicate of IDs -> parsing error in Steel003D.
            return new MatSteelAASHTO(this);
        } // Clone

	    public override MaterialStressStrainCurve StressStrainCurve { get; set; }

	    /// <summary>
        /// Sets a material to default by a position in a list of materials.
        /// </summary>
        /// <param name="position">Position in a material list.</param>
        protected override void SetDefaultPropertiesFromCode(int position)
        {
            Name = "A36";
            // About 36 ksi in pascals, and 400 MPa ultimate strength.
            fy = 248210000;
            fu = 400000000;
            E = 2E11;
            G = 7.93E+10;
            // Ry and Rt both default to 1.1.
            Ry = 1.1;
            Rt = 1.1;
            ThermalExpansion = 1.2E-005;
            ThermalConductivity = 50.2;
        } // SetDefaultPropertiesFromCode

        private double ry;
        private double rt;
    }
}
