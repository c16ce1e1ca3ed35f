/*
 * One image placed in report rows: file path, span, starting row.
 */
namespace GALVENO.UI.Common.HtmlProtocol.ImagesForRows
{
    public interface IImageForRows
    {
        string FilePath { get; }
        int RowSpan { get; }
        int StartingRowNumber { get; }
    }
}
