/*
 * Names the three parts of a losses calculation: creep, shrinkage and relaxation.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    public enum LossesPartCalculation
    {
        CreepCaclulation,
        ShrinkageCalculation,
        RelaxationCaculation,
    }
}
