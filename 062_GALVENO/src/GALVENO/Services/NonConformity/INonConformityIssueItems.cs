/*
 * Non-conformity issue that holds groups of model items, each group added as one list.
 */
using GALVENO.BasicTypes;
using GALVENO.DataModel;
using System.Collections.Generic;

namespace GALVENO.Services.NonConformity
{
    public interface INonConformityIssueItems : INonConformityIssue
    {
        IList<IList<IModelItem>> Items {  get; }
        void AddItems(IList<IModelItem> item);
    }
}
