/*
 * Performs weld detailing for the India code. Constructor arguments go straight to
 * WeldDetailingCalculator. ExecuteChecks runs the base checks first, then also calls the inherited
 * CheckFilletWeldMaxUltimateStrength. No other behavior of the base calculator changes.
 */
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.Connections.Data.Detailing;
using GALVENO.ServiceTypes;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionCheck.Detailing;
using GALVENO.Connections;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.IS
{
    public class WeldDetailingCalculatorIS : WeldDetailingCalculator
    {
        public WeldDetailingCalculatorIS(IOpenWeld weld, IWeldDetailingData weldDetailingData, IWeldDetailingConstraints weldDetailingConstraints, IBaseCheckResData baseCheckResData, IDetailingChecks weldDetailingChecks)
            : base(weld, weldDetailingData, weldDetailingConstraints, baseCheckResData, weldDetailingChecks)
        {

        }

        public override void ExecuteChecks()
        {
            base.ExecuteChecks();
            this.CheckFilletWeldMaxUltimateStrength();
        }
    }
}
