namespace Zennefen.RFEM3
{
    /// <summary>
    /// Values for enumeration RF_LOAD_OBJECTS
    /// </summary>
    public enum RF_LOAD_OBJECTS
    {
        /// <summary>
        /// Identifies which load structure a call refers to; the value is the selector passed to
        /// the native application, so the order is fixed.
        /// </summary>
        LOAD_NODE  = 0, //Nodal load
        LOAD_MEMBER  = 1, //Member load
        LOAD_LINE  = 2, //Line load
        LOAD_SURFACE  = 3, //Surface load
        LOAD_SOLID  = 4, //Solid load
        LOAD_FREE_CONCENTRATED  = 5, //Free area load Concentrated force
        LOAD_FREE_LINE  = 6, //Free area load Line force
        LOAD_FREE_RECTANGLE  = 7, //Free area load Rectangular area load
        LOAD_FREE_POLYGON  = 8, //Free area load Polygonal area load
        LOAD_FREE_CIRCLE  = 9, //Free area load Circular area load
        LOAD_NODE_DEFORM  = 10, //Nodal displacement
        LOAD_LINE_DISPLACEMENT  = 11, //Line displacement
        /// <summary>
        /// Imperfections are addressed through this same selector even though they are held outside
        /// the load case's own list.
        /// </summary>
        LOAD_IMPERFECTION  = 12, //Imperfection not listed in the load case
    }
}
