using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;

namespace PrideZa.PropertyGrid.Resources
{
    /// <summary>
    /// PropertyMutator that locks properties by setting PropertyParameter.IsReadOnly to true on initialization.
    /// </summary>
    public class ReadonlyMutator : ValuePropertyMutator
    {
        /// <summary>
        /// Runs only on initialization. A later mutator can still set IsReadOnly back to false.
        /// </summary>
        protected override PropertyParameters OnInitialize(Property property, PropertyState state)
        {
            return state.Parameters.Set(PropertyParameter.IsReadOnly, true);
        }
    }
}
