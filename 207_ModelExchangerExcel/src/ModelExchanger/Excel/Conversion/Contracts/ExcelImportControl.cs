namespace ModelExchanger.Excel.Conversion.Contracts
{
    /// <summary>How a SAF workbook is to be read.</summary>
    public sealed class ExcelImportControl
    {
        /// <summary>
        /// True when the edge indexes of the RelConnectsSurfaceEdge sheet count from 0, as the
        /// analysis model does (and as Tortetra Engineer and <see cref="IExcelWriter"/> write
        /// them); false (the default) when they count from 1, as SAF workbooks of other programs do.
        /// </summary>
        public bool AreRelConnectsSurfaceEdgeEdgeIndexesZeroBased { get; set; }
    }
}
