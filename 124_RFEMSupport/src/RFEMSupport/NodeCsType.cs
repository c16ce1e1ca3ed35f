namespace RFEMSupport
{
    using RF_CS_TYPE = Zennefen.RFEM3.RF_CS_TYPE;
    using System;

    /// <summary>
    /// The class to represent node cs type.
    /// </summary>
    public class NodeCsType
    {
        /// <summary>
        /// Index of the type.
        /// </summary>
        public int Index;
        /// <summary>
        /// Type of coordination system.
        /// </summary>
        public RF_CS_TYPE CsType;

        /// <summary>
        /// Plain pair of an index and its coordinate-system type.
        /// </summary>
        public NodeCsType(int index, RF_CS_TYPE csType)
        {
            this.Index = index;
            this.CsType = csType;
        }
    }
}
