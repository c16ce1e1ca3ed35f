/*
 * Declares SetupCalcEnglishNad as a subclass of SetupCalcBaseEc2 that adds no members. Its
 * parameterless constructor only chains to the base, so all behaviour is inherited.
 */
namespace GALVENO.Services
{
    namespace Concrete
    {
        namespace SetupEc2
        {
            namespace Nad
            {
                namespace Calculators
                {
                    public class SetupCalcEnglishNad : SetupCalcBaseEc2
                    {
                        #region constructors

                        public SetupCalcEnglishNad() : base()
                        {
                        }

                        #endregion
                    }
                }
            }
        }
    }
}
