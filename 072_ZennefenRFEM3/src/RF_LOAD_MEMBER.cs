using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Values for enumeration RF_LOAD_MEMBER_TYPE
    /// </summary>
    public enum RF_LOAD_MEMBER_TYPE
    {
        /// <summary>
        /// Values are passed as integers to the native application, so the numbering must stay
        /// exactly as listed.
        /// </summary>
        LMT_FORCE = 0, //Force
        LMT_MOMENT  = 1, //Moment
        /// <summary>
        /// Temperature, strain, displacement, precamber and prestress types still use the
        /// distribution structures; the magnitudes there are then read in the unit of that type
        /// rather than as force.
        /// </summary>
        LMT_TEMP_CHANGE  = 2, //Change of temperature
        LMT_TEMP_DIFFERENTIAL  = 3, //Temperature differential (bending)
        LMT_AXIAL_STRAIN  = 4, //Axial strain
        LMT_AXIAL_DISPLACEMENT  = 5, //Axial displacement
        LMT_PRECAMBER  = 6, //Precamber
        LMT_PRESTRESS  = 7, //Prestress
    }


    /// <summary>
    /// Member load
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_LOAD_MEMBER
    {
        /// <summary>
        /// Load index
        /// </summary>
        public int iNo;

        /// <summary>
        /// Method for defining load reference type.
        /// </summary>
        public RF_LOAD_REFERENCE_TYPE referenceType;

        /// <summary>
        /// Member load list
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strObjectsList;

        /// <summary>
        /// Load type
        /// </summary>
        public RF_LOAD_MEMBER_TYPE type;

        /// <summary>
        /// Load type
        /// </summary>
        public RF_LOAD_DISTRIBUTION distribution;

        /// <summary>
        /// Load projection
        /// </summary>
        public RF_LOAD_DIRECTION direction;

        /// <summary>
        /// Load definition
        /// </summary>
        public RF_LOAD_DISTRIBUTION_CONCENTRATED distConcentrated;

        /// <summary>
        /// Load definition
        /// </summary>
        public RF_LOAD_DISTRIBUTION_UNIFORM distUniform;

        /// <summary>
        /// Load definition
        /// </summary>
        public RF_LOAD_DISTRIBUTION_TRAPEZ distTrapez;

        /// <summary>
        /// 2D member height
        /// </summary>
        public float fH;

        /// <summary>
        /// Comment
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strComment;

        /// <summary>
        /// Objects ID
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String ID;
    }
}
