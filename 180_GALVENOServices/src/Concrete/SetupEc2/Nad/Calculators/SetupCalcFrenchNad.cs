/*
 * Declares a subclass of SetupCalcBaseEc2 that adds no members and inherits all behavior.
 */
namespace GALVENO.Services.Concrete.SetupEc2.Nad.Calculators {
    public class SetupCalcFrenchNad : SetupCalcBaseEc2 {
        #region Constructor

        public SetupCalcFrenchNad() {
        }
        #endregion // Constructor
    }
}
