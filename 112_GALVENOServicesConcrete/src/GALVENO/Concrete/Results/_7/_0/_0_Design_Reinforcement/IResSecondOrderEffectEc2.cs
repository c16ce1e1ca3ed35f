/*
 * Declares an empty internal class whose only member is a no-argument constructor, so it holds no
 * state.
 */
using GALVENO.Concrete.SingleCheckProject.Builder;

namespace GALVENO.Concrete.Results._7._0._0_Design_Reinforcement

{
    class IResSecondOrderEffectEc2
    {
        public IResSecondOrderEffectEc2()
        {
        }
    }
}
