/*
 * Gives reinforcement creators built on ReinfCreatorSectBase a shared abstract base whose
 * design-data and result-saving steps do nothing, so subclasses inherit these no-op overrides
 * unless they override them again.
 */
using GALVENO.DataModel;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup;
using GALVENO.ServiceTypes.Concrete;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
    public abstract class ReinfCreatorNonUniformBase : ReinfCreatorSectBase
    {
        #region Constructors

        /// <summary>
        /// Creates a given type of <see cref="ReinfCreatorSectBase"/>
        /// </summary>
        /// <param name="containerStorage">The <see cref="IContainerStorage"/> to be used</param>
        public ReinfCreatorNonUniformBase( IContainerStorage containerStorage = null )
          : base( containerStorage )
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Leaves the section and setup untouched, so a derived class that needs design input must
        /// override this again.
        /// </summary>
        public override void SetDesignData(ISingleCheckSection section, ICalculationSetup setup)
        {
        }

        /// <summary>
        /// Records nothing: the upper, lower and stirrup design points and the nonconformity
        /// argument are ignored, so a call through this class has no side effects.
        /// </summary>
        public override void SaveDesignResults( 
            IDesignPoint upper,
            IDesignPoint lower,
            IDesignPoint stirrup,
            INonConformityInSection nonconformity)
        {
        }

        #endregion
    }
}
