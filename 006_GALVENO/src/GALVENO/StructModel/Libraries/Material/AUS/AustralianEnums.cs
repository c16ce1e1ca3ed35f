using System;
using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Libraries.Material.AUS
{
    /// <summary>
    /// Ductility classification for structural steel reinforcement.
    /// </summary>
    [ComVisible(true)]
    [Guid("44074900-B671-49A6-9DD1-27460B905F06")]
    public enum DuctilityClassTypeAUS
    {
        /// <summary>
        /// The values are implicit, so N is 0 and L is 1, and the enum is visible to COM.
        /// Reordering the members changes the values that COM clients and stored data rely on.
        /// </summary>
        N,
        L
    }

    /// <summary>
    /// Represents prestressing reinforcement type.
    /// </summary>
    [ComVisible(true)]
    [Guid("303AD051-3D7F-4A64-B161-C0EF94B85C3B")]
    public enum PrestressingReinforcementTypeAUS
    {
        /// <summary>
        /// Plain round wire reinforcement.
        /// </summary>
        PlainRoundWire,

        /// <summary>
        /// Strand reinforcement.
        /// </summary>
        Strand,

        /// <summary>
        /// Compacted strand reinforcement.
        /// </summary>
        CompactedStrand,

        /// <summary>
        /// Ribbed bar reinforcement.
        /// </summary>
        RibbedBar,

        // other callers' names
        Wire = PlainRoundWire,
        Group = Strand
    }

    /// <summary>
    /// Prestressed tendons (according to AS 5100.6) production type.
    /// </summary>
    [ComVisible(true)]
    [Guid("3A94C4F5-173D-4195-97CF-67ED619BBE82")]
    public enum ProductionTypeAUS
    {
        /// <summary>
        /// Cold-drawn wire.
        /// </summary>
        ColdDrawn,

        /// <summary>
        /// Stress-relieved bars.
        /// </summary>
        StressRelieved,

        /// <summary>
        /// Low-relaxation strand.
        /// </summary>
        LowRelaxation,

        /// <summary>
        /// Hot-rolled and precessed bars.
        /// </summary>
        HotRolledAndPrecessedBars
    }

    /// <summary>
    /// Prestressing tendons type of relaxation.
    /// </summary>
    [ComVisible(true)]
    [Guid("BF7AA276-17E7-4D9E-BD72-49C6D3FC2C7B")]
    public enum RelaxationClassTypeAUS
    {
        /// <summary>
        /// Class 1 tendons.
        /// </summary>
        Class1,
        /// <summary>
        /// Class 2 tendons.
        /// </summary>
        Class2,
        /// <summary>
        /// Class 3 tendons.
        /// </summary>
        Class3,

        // other callers' names
        Cl_1 = Class1,
        Cl_2 = Class2,
        Cl_3 = Class3,
        Low = Class1,
        Normal = Class2,
        Stabilised = Class3
    }

    /// <summary>
    /// Relaxation table type.
    /// </summary>
    public enum RelaxationTableTypeAUS
    {
        /// <summary>
        /// Code value.
        /// </summary>
        Code,

        /// <summary>
        /// Table of standard values.       
        /// </summary>
        Table,

        /// <summary>
        /// User value.
        /// </summary>
        User,

        // other callers' names
        ByCode = Code,
        ByTable = Table
    }
}
