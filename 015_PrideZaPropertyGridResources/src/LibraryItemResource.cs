using GALVENO.DataModel;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Mutators;
using System.Linq;

namespace PrideZa.PropertyGrid.Resources
{
    internal class LibraryItemResource : AbstractResource<ILibraryItem>
    {
        /// <summary>
        /// Setup adds no properties. Its only job is to switch on the update mutator so
        /// MutateOnUpdated runs whenever values change.
        /// </summary>
        public override void Setup(PGBuilder<ILibraryItem> builder, IPropertyGridRepository repository)
        {
            //Set mutator which locks all properties in case the item is Master/ReadOnly
            EnableUpdateMutator(repository);
        }

        /// <summary>
        /// Runs again on every update, so the lock follows the current selection rather than the
        /// one first shown.
        /// </summary>
        protected override IPropertyMutatorOutput MutateOnUpdated(IPropertyServiceContext context)
        {
            var output = new PropertyMutatorOutput();

            var libraryItems = context.GetObjects<ILibraryItem>();

            //if any of the selected library items is master (other flags may be set too), lock all properties
            if (libraryItems.Any(x => x.Flags.HasFlag(LibraryItemFlags.Master)))
            {
                output.ModifyAll(PropertyParameter.IsReadOnly, true);
            }
            return output;
        }
    }
}
