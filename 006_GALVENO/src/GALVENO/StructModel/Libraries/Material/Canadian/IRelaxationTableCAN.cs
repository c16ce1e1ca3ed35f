/*
 * Adds to IRelaxationTable a settable Canadian relaxation class and a Ro1000 value; it carries a
 * Guid but no ComVisible attribute.
 */
using System;
using GALVENO.DataModel;
using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Libraries.Material.Canadian
{
    [System.Runtime.InteropServices.Guid("6949464A-90B6-4C50-9C03-89F3DE95FB49")]
    public interface IRelaxationTableCAN : IRelaxationTable
    {
        RelaxationClassTypeCAN RelaxationClass { get; set; }

        double Ro1000 { get; set; }
    }
}
