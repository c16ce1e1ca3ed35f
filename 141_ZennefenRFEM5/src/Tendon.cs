/*
 * Describes one prestressing tendon for marshalling: identifying text and validity, its kind, the
 * lines it follows with a load case and load list, cross-section data, prestress settings and
 * force, and solver fields. Strings travel as BSTR and booleans as VARIANT_BOOL, so declared order
 * defines the native layout.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [Guid("70ED85DE-6FAE-4AC4-A527-64CD0C84A1DB")]
    [StructLayout(LayoutKind.Sequential)]
    public struct Tendon
    {
        public int No;                                          // Number
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;                                       // ID
        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;                                  // Comment
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;                                      // Tag
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;                                    // Validity
        [MarshalAs(UnmanagedType.BStr)]
        public string Name;                                     // Name
        public TendonType Type;                                 // Type
        /// <summary>
        /// The lines are held in one string, not in an array of numbers.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string LineList;                                 // Line contents
        public int LoadCaseNo;                                  // Load case number
        [MarshalAs(UnmanagedType.BStr)]
        public string LoadList;                                 // Load list
        public double Diameter;                                 // Diameter
        public double Area;                                     // Area
        public int StrandsCount;                                // Strands count
        public int WiresCount;                                  // Wires count
        /// <summary>
        /// A default Tendon has 0 in each of these three enums, and each enum names 0 as its
        /// unknown value.
        /// </summary>
        public TendonPrestressType Prestressing;                // Prestrsssing
        public TendonPrestressIndicatorType PrestressingFrom;   // Prestrsssing from
        public TendonPrestressProcedureType PrestressingProcedure;  // Prestrsssing procedure
        public double PrestressingForce;                        // Prestrsssing force
        [MarshalAs(UnmanagedType.BStr)]
        public string SolverGeo;                                // Solver GEO
        /// <summary>
        /// SolverGeo is a string, but SolverSM is a boolean flag.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool SolverSM;                                   // Solver SM
    }
}
