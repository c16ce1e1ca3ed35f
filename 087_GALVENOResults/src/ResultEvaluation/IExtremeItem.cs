using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.StructModel.Loading;

namespace GALVENO.Results.ResultEvaluation
{
    /// <summary>
    /// An extreme of the results: the result object of a combination on a structural item, with
    /// the result properties it is shown by; compared by the first property's value.
    /// </summary>
    public interface IExtremeItem
    {
        CombiDescription CombiDescription { get; }

        IModelItem StructuralItem { get; }

        IModelItem StructuralItemParent { get; }

        IModelItem ResultClass { get; }

        bool ResultOnDG { get; }

        IList<IResultsProperty> ResultProperties { get; }

        double ComparableValue { get; }

        object ResultObject { get; }
    }

    /// <summary>
    /// The extremes selected for presentation, in the order added.
    /// </summary>
    public interface IExtremeSelectionList : IEnumerable<IExtremeItem>
    {
        bool Add(IExtremeItem item);
    }
}
