namespace Zennefen.RFEM3
{
    /// <summary>
    /// Values for enumeration RF_LOAD_TYPE
    /// </summary>
    public enum RF_LOAD_TYPE
    {
        /// <summary>
        /// Selects which kind of load object a number refers to; the same number can mean different
        /// objects under different types.
        /// </summary>
        LT_CASE = 0, //Case
        LT_GROUP = 1, //Group
        LT_COMBINATION = 2, //Combination
        /// <summary>
        /// Dynamic and module cases continue the numbering, so values above 2 must not be reused
        /// for other kinds.
        /// </summary>
        LT_DYNAM_CASE = 3, //Dynamic case
        LT_DYNAM_COMBINATION = 4, //Dynamic combination
        LT_MODULE_CASE = 5, //Module case
    }
}
