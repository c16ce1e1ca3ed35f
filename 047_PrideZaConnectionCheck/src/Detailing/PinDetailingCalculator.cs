/*
 * Base class for pin detailing checks. It holds the pin data, the code-specific pin constraints
 * and the check collection given at construction, all read-only afterwards. ExecuteChecks is left
 * abstract, so each subclass decides which checks to run with them.
 */
using GALVENO.Connections.Data.Detailing;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using GALVENO.StructModel.Libraries.Material;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using PrideZa.ConnectionCheck.GeometricCalculations;

namespace PrideZa.ConnectionCheck.Detailing
{
    public abstract class PinDetailingCalculator: IDetailingCalculator
    {
        protected IPinDetailingConstraints PinDetailingConstraints { get; }

        protected IPinDetailingData PinDetailingData { get; }
        
        protected IDetailingChecks PinDetailingChecks { get; }
        
        public PinDetailingCalculator(IPinDetailingData detailingData, IPinDetailingConstraints detailingConstraints, IDetailingChecks detailingChecks)
        {
            PinDetailingData = detailingData;
            PinDetailingConstraints = detailingConstraints;
            PinDetailingChecks = detailingChecks;
        }

        public abstract void ExecuteChecks();
    }
}
