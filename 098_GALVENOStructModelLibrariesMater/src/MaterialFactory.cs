/*
 * Picks the material factory for a design code. Each supported country code maps to its own
 * factory class, and every one is built from the same optional storage container and MPRL manager,
 * passed on unchanged. Only the ECEN code also looks at the code edition, where the concrete
 * edition chooses between two factories. An unsupported code returns null instead of throwing, so
 * callers must check the result before using it.
 */
using GALVENO.StructModel.CodeEditions;
using GALVENO.StructModel.Libraries.Material.American;
using GALVENO.StructModel.Libraries.Material.AASHTO;
using GALVENO.StructModel.Libraries.Material.AUS;
using GALVENO.StructModel.Libraries.Material.Canadian;
using GALVENO.StructModel.Libraries.Material.CHN;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Libraries.Material.GFRP;
using GALVENO.StructModel.Libraries.Material.HKG;
using GALVENO.StructModel.Libraries.Material.IND;
using GALVENO.StructModel.Libraries.Material.RUS;
using GALVENO.StructModel.Libraries.Material.SIA;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Libraries.Material
{
    public static class MaterialFactory
    {
        public static IMaterialFactory GetMaterialFactory(CountryCode designCode, CodeEditionData codeEdition, IContainerStorage storage = null, SyneLin.MPRL.IMprlManager mprl = null)
        {
            switch (designCode)
            {
                case CountryCode.USA:
                    return new MaterialFactoryAmerican(storage, mprl);
                case CountryCode.AUS:
                    return new MaterialFactoryAUS(storage, mprl) ;
                case CountryCode.CAN:
                    return new MaterialFactoryCAN(storage, mprl) ;
                case CountryCode.CHN:
                    return new MaterialFactoryCHN(storage, mprl) ;
                case CountryCode.GFRP:
                    return new MaterialFactoryGFRP(storage, mprl) ;
                case CountryCode.HKG:
                    return new MaterialFactoryHKG(storage, mprl) ;
                case CountryCode.ECEN:
                    // codeEdition is read only in this branch, so a null edition fails only for
                    // ECEN. EN2023 concrete gets its own factory, and every other concrete edition
                    // falls back to the general ECEN factory.
                    if (codeEdition.ConcreteEdition==ConcreteCodeEdition.EN2023)
                        return new Material.ECEN.MaterialFactoryEN2023(storage, mprl);
                    else return new Material.ECEN.MaterialFactoryECEN(storage, mprl) ;
                case CountryCode.IND:
                    return new MaterialFactoryIND(storage, mprl) ;
                case CountryCode.RUS:
                    return new MaterialFactoryRUS(storage, mprl) ;
                case CountryCode.SIA:
                    return new MaterialFactorySIA(storage, mprl) ;
                case CountryCode.AASHTO:
                    return new MaterialFactoryAASHTO(storage, mprl) ;
                // A CountryCode value with no case here gets no factory. A new code needs its own
                // case.
                default:
                    return null;
            }
        }
    }
}
