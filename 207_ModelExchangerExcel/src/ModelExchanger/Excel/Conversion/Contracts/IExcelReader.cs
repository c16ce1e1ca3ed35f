using System.IO;
using ModelExchanger.AnalysisDataModel;

namespace ModelExchanger.Excel.Conversion.Contracts
{
    /// <summary>
    /// Reads an analysis model from a SAF workbook (.xlsx): one sheet per object kind, one row per
    /// object, objects referring to each other by name. A workbook that can't be read or that
    /// refers to objects it doesn't hold gives a ModelExchangerException.
    /// </summary>
    public interface IExcelReader
    {
        IHasAnalysisModel Read(Stream stream, ExcelImportControl control);
    }
}
