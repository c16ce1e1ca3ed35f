using ElroLia;
using SyneLin.OpenModel.Loading;

namespace ElroLiaToIOMLib
{
    internal partial class CombinationAxisFactoryEc
    {
        protected override CombiInput CreateInternal(int id, ECombinationType avmCombinationType)
        {
            return new CombiInputEC()
            {
                Id = id,
                TypeCombiEC = GetCombinationType(avmCombinationType),
                TypeCalculationCombi = TypeCalculationCombiEC.LinearCombination,
            };
        }
    }
}
