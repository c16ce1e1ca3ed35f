using System.Collections.Generic;
using DataModelDataAccess;
using ModelExchanger.Tortetra.DataAccess.Models.Model;

namespace ModelExchanger.Tortetra.Conversion.Implementation.ImportExportUtils
{
    public interface ISenInternalNodesHelper
    {
        /// <summary>The nodes inside the model's objects, as objects of their own.</summary>
        IReadOnlyList<SenStructuralPointConnectionAsInternalNode> CreateInternalNodesForImport(SenModel senModel);
    }
}
