/*
 * Stores prestress internal forces for one result of calculation type Prestress and combination
 * PrestrLongTerm, keyed by load type and a number.
 */
using GALVENO.Analysis;
using GALVENO.Common;
using GALVENO.Results;
using GALVENO.Results.Checks;
using System;
using System.Collections.Generic;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    [Serializable]
    public class ResPrestressEffects : ResOneCombiBase, IResPrestressEffects
    {
        private IDictionary<Tuple<LoadType, Double>, InternalForce> prestressEffects = new Dictionary<Tuple<LoadType, double>, InternalForce>();

        /// <summary>
        /// The base time argument is 28 × 24 × 3600 = 2,419,200, the number of seconds in 28 days.
        /// </summary>
        public ResPrestressEffects() : base(CalculationType.Prestress, CombinationType.PrestrLongTerm, 28.0 * 24 * 3600, null, null, null)
        {

        }

        /// <summary>
        /// Callers fill the live dictionary through this property, and XmlSerializer skips it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public IDictionary<Tuple<LoadType, Double>, InternalForce> PrestressEffects { get { return prestressEffects; } }
    }
}
