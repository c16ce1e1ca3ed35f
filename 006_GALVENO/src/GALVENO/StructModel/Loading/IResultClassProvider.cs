/*
 * A contract for creating, fetching, editing and managing result classes selected by
 * TypeResultsClass, plus generating default ULS and SLS classes for a structural model and
 * describing model items.
 */
using System.Collections.Generic;
using System.Windows;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
    public interface IResultClassProvider
    {     
        bool EditResultsClass(TypeResultsClass tresultClass, bool editable);
        IResultClass GetResultsClass(TypeResultsClass tresultClass, bool CreateNew);
        IResultClass NewResultsClass(TypeResultsClass tresultClass, bool fromRibbon);
        /// <summary>
        /// The method is void, so its list of edited result-class IDs reaches the caller only
        /// through the out parameter.
        /// </summary>
        void ManagerResultsClass(TypeResultsClass tresultClass, out IList<int> listEditRC, Window owner, IList<int> notEditableRC);
        void SetResultsClass(IResultClass actualResultClassSLS, TypeResultsClass typeResultsClass);
        void GenerateDefaulULS_SLS(IStructuralModel structuralModel);
        TypeConditionRC TypeConditionRC { get; }
        string GetDescription(IModelItem Item);
        string TypeOfLoad(IModelItem Item);
        
        // for Stress
        bool EditStressResultsClass(IResultClass resultClass, bool editable);
    }
}
