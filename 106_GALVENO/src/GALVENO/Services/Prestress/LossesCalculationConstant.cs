/*
 * Shared tolerances for treating prestress lengths and friction coefficients as zero.
 */
namespace GALVENO.Services.Prestress
{
    internal class LossesCalculationConstant
    {
        public const double ZeroLength = 1e-6; // 1e-3mm
        public const double ZeroFrictionCoeff = 1e-6;
        public const double ZeroUnintendedAngularChangePerUnitCoeff = 1e-8;

    }
}
