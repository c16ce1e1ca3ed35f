namespace GALVENO.UI.Common.HtmlProtocol
{
    public interface IRowProperties
    {
        /// <summary>
        /// Class name applied to the rendered row.
        /// </summary>
        string Class { get; }
    }

    /// <summary>
    /// Don't change the set columns, as these elements are operating with the bit attibutes.
    /// </summary>
    [System.Flags]
    public enum MinMaxType
    {
        /// <summary>
        /// Min and Max are single bits, so MinMax equals Min | Max, which is 0x3.
        /// </summary>
        No = 0x0000,
        Min = 0x0001,
        Max = 0x0002,
        MinMax = 0x0003
    }
}
