using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Libraries.Material
{
    /// <summary>
    /// COM-visible material contract; keep the GUID and member order unchanged for existing
    /// clients.
    /// </summary>
    [ComVisible(true)]
    [Guid("4858694A-2107-4859-A1DF-B1DB3D03673B")]
    public interface IMaterialCom
    {
        /// <summary>
        /// Gets and sets Young's modulus
        /// </summary>
        double E
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets Thermal expansion
        /// </summary>
        double ThermalExpansion
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets Mass
        /// </summary>
        double UnitMass
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets Poisson ratio
        /// </summary>
        double Poisson
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets Shear modulus
        /// </summary>
        double G
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets Specific heat
        /// </summary>
        double SpecificHeat
        {
            get;
            set;
        }

        /// <summary>
        /// Gets and sets Thermal conductivity
        /// </summary>
        double ThermalConductivity
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only here; the factory methods that take an orderInCode argument are the only shown
        /// way to set it.
        /// </summary>
        int OrderInCode { get; }
    }
}
