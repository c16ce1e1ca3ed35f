namespace SyneLin.Connections.Topology
{
    /// <summary>
    /// An axis topologic representation from the test points of the half-space
    /// </summary>
    public enum Halfaxis
    {
        /// <summary>
        /// Default before any classification.
        /// </summary>
        NotSpecified,

        Prim1,
        Prim2,
        Prim3,
        Prim4,
        Prim5,
        Prim6,
        Prim7,
        Prim8,
        Prim9,
        Prim10,
        Prim11,
        /// <summary>
        /// Lower-case name is used by name elsewhere; renaming it breaks those references.
        /// </summary>
        prim12,
        Prim13,
        Prim14,
        Prim15,
        Prim16,
        Prim17,
        Prim18,
        Prim19,
        Prim20,
        Sec1,
        Sec2,
        Sec3,
        Sec4,
        Ter1,
        Ter2,
        Ter3,
        Ter4
    }
}
