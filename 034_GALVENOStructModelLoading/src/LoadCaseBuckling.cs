/*
 * Declares a buckling load case as a model item with no members of its own.
 */
using GALVENO.DataModel;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Loading
{
    [BriviDexIgnoreClass]
    public class LoadCaseBuckling : ElementBase, IModelItem
    {
        public LoadCaseBuckling()
        {
        }
    }
}
