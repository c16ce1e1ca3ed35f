using System.IO;
using ModelExchanger.AnalysisDataModel.Models;

namespace ModelExchanger.Excel.Conversion.Contracts
{
    // The global namespace AnalysisModel (006, 145) hides this type at file level.
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    /// <summary>
    /// Writes an analysis model as a SAF workbook (.xlsx), the form <see cref="IExcelReader"/>
    /// reads. A model that is not valid, or that holds objects a SAF workbook has no sheet for,
    /// gives a ModelExchangerException.
    /// </summary>
    public interface IExcelWriter
    {
        void Write(AnalysisModel model, Stream stream);
    }
}
