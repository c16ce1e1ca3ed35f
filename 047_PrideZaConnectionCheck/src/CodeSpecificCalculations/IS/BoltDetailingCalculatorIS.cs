/*
 * Performs bolt detailing for the India code. The shared BoltDetailingCalculator checks run first
 * under CodeType.India. One extra check then appends a grip-length failure when the grip length
 * exceeds the setup's coefficient times the bolt diameter.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.Detailing;
using PrideZa.ConnectionCheck.GeometricCalculations;
using SyneLin.WsLibCssService;
using GALVENO;
using GALVENO.Geometry3D;
using GALVENO.Geometry2D;
using GALVENO.Connections;
using GALVENO.Connections.Data.Detailing;
using GALVENO.ServiceTypes;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using System.Xml.Serialization;


namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.IS
{
    public class BoltDetailingCalculatorIS : BoltDetailingCalculator
    {
        public BoltDetailingCalculatorIS(IConnector currentConnector, IBoltDetailingData boltDetailingData, IBoltDetailingConstraints boltDetailingConstraints, IBaseCheckResData baseCheckResData, IDetailingChecks boltDetailingChecks)
            : base(CodeType.India, currentConnector, boltDetailingData, boltDetailingConstraints, baseCheckResData, boltDetailingChecks)
        {

        }
        public override void ExecuteChecks()
        {
            base.ExecuteChecks();
            this.CheckMaximumBoltGripLength();
        }

        private void CheckMaximumBoltGripLength()
        {
            // BoltDetailingData must implement IBoltDetailingDataIS, as BoltDetailingDataIS does;
            // otherwise the as-cast gives null and reading GripLength throws.
            double gripLength = (BoltDetailingData as IBoltDetailingDataIS)!.GripLength;
            double maxMillerGripLength = BoltDetailingData.ConnectionSetup.BoltMaxGripLengthCoeff * CurrentConnector.Properties.Diameter;
            // For example, coefficient 8 and diameter 0.02 give a limit of 0.16; a grip of 0.17
            // exceeds it beyond the 1e-6 tolerance, so a check is appended.
            if (gripLength.IsGreater(maxMillerGripLength, 1e-6))
            {
                BoltDetailingChecks.AppendDetailingCheck(DetailingCheckHelper.CreateCheckBoltGripLengthTooBig(maxMillerGripLength));
            }
        }
    }
}
