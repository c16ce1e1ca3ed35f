/*
 * Abstract class that adds no members beyond a parameterless constructor and a copy constructor,
 * both deferring entirely to ReinfBarsGroupBase.
 */
using GALVENO.DataModel.Concrete.ReinforcedSection;
using CI.ModelCommon;
using GALVENO.ServiceTypes.Concrete.ReinforcedSection;
using ConcreteSetupData;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
    public abstract class ReinfBarsGroupNonUniformBase : ReinfBarsGroupBase
    {
        public ReinfBarsGroupNonUniformBase()
        {
        }

        /// <summary>
        /// Hands source straight to the base constructor.
        /// </summary>
        public ReinfBarsGroupNonUniformBase(ReinfBarsGroupNonUniformBase source):
            base(source)
        {
        }
    }
}
