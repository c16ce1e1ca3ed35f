using System.Collections.Generic;

namespace Zennefen.RFEM3
{
    /// <summary>
    /// Values for enumeration RF_LOAD_LINE_REFERENCE_TYPE
    /// </summary>
    public enum RF_LOAD_LINE_REFERENCE_TYPE
    {
        /// <summary>
        /// These values select how strLineList in RF_LOAD_LINE2 is read, either as line numbers or
        /// as a list reference; changing them breaks exchange with the native side.
        /// </summary>
        LRT_LINES = 0, //Lines
        LRT_LIST_OF_LINES  = 1, //List of lines
    }
}
