using System;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{

    /// <summary>
    /// Factory for dangerous combination code storage
    /// </summary>
    [Obsolete]
    [SyneLin.BriviDex.BriviDexIgnoreClassAttribute]
    public class DangerousCombinationFactory : ModelItemFactoryBase, IDangerousCombinationFactory
    {
        int DangerousCombiId = 0;

        /// <summary>
        /// Constructor set semi-parent storage
        /// </summary>
        public DangerousCombinationFactory(IContainerStorage containerStorage)
            :
            base(containerStorage)
        {
        }

        /// <summary>
        /// Create dangerous combination storage (persistence object)
        /// </summary>
        public IDangerousCombiCodeStorage CreateDangerousCombiCodeStorage()
        {
            // The factory counter is passed by reference and then copied onto the new object as
            // its id.
            IDangerousCombiCodeStorage dangerousCombi = CreatePersistentObj<DangerousCombiCodeStorage, IDangerousCombiCodeStorage>(ref DangerousCombiId);
            (dangerousCombi as IModelItem).Id = DangerousCombiId;
            return dangerousCombi;
        }

        /// <summary>
        /// Create dangerous combination storage (non persistence object)
        /// </summary>
        public IDangerousCombiCodeStorage CreateDangerousCombiCodeStorageNoPerst()
        {
            // Created outside the container storage, so the factory id counter is not used.
            return new DangerousCombiCodeStorage();
        }
    }
}
