/*
 * Declares the COM-visible contract for a Canadian prestressing steel material, extending
 * IMatPrestressSteel with three double values, steel and surface classifications, production and
 * diagram choices, a CalcFpd calculation taking phiP, and a relaxation table chosen by
 * RelaxationTableType.
 */
using System;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Libraries.Material.Canadian
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("A93D3941-4414-422A-B384-32464344B477")]
    public interface IMatPrestressSteelCAN : IMatPrestressSteel
    {
        double Fpu { get; set; }
        double Fpy { get; set; }
        double Epspu { get; set; }

        PrestressSteelTypeCAN Type { get; set; }
        SurfaceCharacteristicTypeCAN SurfaceCharacteristic { get; set; }
        /// <summary>
        /// Only a getter here, while IRelaxationTableCAN declares RelaxationClass with a setter.
        /// </summary>
        RelaxationClassTypeCAN RelaxationClass { get; }
        ProductionType Production { get; set; }
        ReinfDiagramType DiagramType { get; set; }
        double CalcFpd(double phiP);
        RelaxationTableTypeCAN RelaxationTableType { get; set; }
        /// <summary>
        /// Read-only, so through this property the table object can be read but not replaced.
        /// </summary>
        IRelaxationTableByTableCAN RelaxationTableByTable { get; }
    }
}
