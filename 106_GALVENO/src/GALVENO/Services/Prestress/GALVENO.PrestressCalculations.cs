/*
 * Defines four prestress loss-calculation alternates as integers 0 to 3, plus 4 for undetermined.
 */
using GALVENO.Services.Prestress;
namespace GALVENO.Services.Prestress {
    public enum LossesCalculationAlternateType : int {
        Alternate1 = 0,
        Alternate2 = 1,
        Alternate3 = 2,
        Alternate4 = 3,
        AlternateNotDetermined = 4,
    }
}
