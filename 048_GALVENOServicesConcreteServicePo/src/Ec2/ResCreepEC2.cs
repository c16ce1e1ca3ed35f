using System;

namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    /// <summary>
    /// Creep of one time interval by EC2 (annex B): the notional coefficient and the factor of its
    /// development in time.
    /// </summary>
    [Serializable]
    public class ResCreepEC2 : ResCreep, IResCreepEC2
    {
        public ResCreepEC2()
            : base(false, Guid.Empty)
        {
        }

        public ResCreepEC2(bool automatic, Guid calculatorId)
            : base(automatic, calculatorId)
        {
        }

        /// <summary>Notional creep coefficient (B.2).</summary>
        public double Phi0 { get; set; }

        /// <summary>Development of creep with time after loading (B.7).</summary>
        public double Betac { get; set; }
    }
}
