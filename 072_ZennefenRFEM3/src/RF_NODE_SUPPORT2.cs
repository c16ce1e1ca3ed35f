using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Nodal support including double precision number
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct RF_NODE_SUPPORT2
    {
        /// <summary>
        /// Nodal support index
        /// </summary>
        public int iNo;

        /// <summary>
        /// String defining list of nodes
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public String strNodeList;

        /// <summary>
        /// Support reference system
        /// </summary>
        public RF_ROTATION_SEQUENCE rotationSequence;

        /// <summary>
        /// Support reference rotation. The '+ Value' means clockwise, the '- Value' means counterclockwise
        /// </summary>
        public IPOINT rotation;

        /// <summary>
        /// Column. TRUE value means a column is present, FALSE value means the column is not present
        /// </summary>
        public short isColumn;

        /// <summary>
        /// Approximation to the surface of the foundation
        /// </summary>
        public RF_COLUMN2 column;

        /// <summary>
        /// Coefficient of the nodal spring in the local X direction
        /// </summary>
        public double ruX;

        /// <summary>
        /// Coefficient of the nodal spring in the local Y direction
        /// </summary>
        public double ruY;

        /// <summary>
        /// Coefficient of the nodal spring in the local Z direction
        /// </summary>
        public double ruZ;

        /// <summary>
        /// Coefficient of the rotational spring for X-rotation
        /// </summary>
        public double rPhiX;

        /// <summary>
        /// Coefficient of the rotational spring for Y-rotation
        /// </summary>
        public double rPhiY;

        /// <summary>
        /// Coefficient of the rotational spring for Z-rotation
        /// </summary>
        public double rPhiZ;

        /// <summary>
        /// Positive direction of movement/rotation in local X-direction
        /// </summary>
        public RF_NL_TYPE nluX;

        /// <summary>
        /// Positive direction of movement/rotation in local Y-direction
        /// </summary>
        public RF_NL_TYPE nluY;

        /// <summary>
        /// Positive direction of movement/rotation in local Z-direction
        /// </summary>
        public RF_NL_TYPE nluZ;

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
