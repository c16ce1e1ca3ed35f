/*
 * Collects pass/fail checks for one named plate. Each criterion stores a value and a limit, and
 * its subtype decides the comparison by calling an Extension helper with a 1e-10 tolerance
 * argument. Distance and thickness use IsGreaterOrEqual, and strength uses IsLesserOrEqual. The
 * owner adds criteria one at a time and then asks whether all of them pass, and data contracts
 * carry every field through serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using GALVENO;

namespace SyneLin.Connections.Data
{
    [DataContract]
    public class ThinPlateValidity
    {
        public ThinPlateValidity(string relatedPlateName)
        {
            RelatedPlateName = relatedPlateName;
        }

        [DataMember]
        public string RelatedPlateName { get; private set; }

        [DataMember]
        public List<ThinPlateValidityCriterion> ValidityCriteria { get; private set; } = new List<ThinPlateValidityCriterion>();

        public void AddValidityCriterion(ThinPlateValidityCriterion item)
        {
            ValidityCriteria.Add(item);
        }

        public bool AreAllCriteriaValid()
        {
            // TrueForAll returns true on an empty list, so a plate with no criteria counts as
            // valid.
            return ValidityCriteria.TrueForAll(x => x.IsValid);
        }
    }

    /// <summary>
    /// SEPARATED HIERARCHY IS BECAUSE WE NEED TO SERIALIZE THIS STUFF
    /// </summary>
    [DataContract]
    [KnownType(typeof(ThinPlateValidityDistance))]
    [KnownType(typeof(ThinPlateValidityThickness))]
    [KnownType(typeof(ThinPlateValidityStrength))]
    public abstract class ThinPlateValidityCriterion
    {
        public ThinPlateValidityCriterion(string valueName, double value, double limit)
        {
            ValueName = valueName;
            Value = value;
            Limit = limit;
        }

        [DataMember]
        public string ValueName { get; private set; }

        [DataMember]
        public double Value { get; private set; }

        [DataMember]
        public double Limit { get; private set; }

        /// <summary>
        /// Without an override this stays false, since nothing in the class assigns it.
        /// </summary>
        public virtual bool IsValid { get; private set; }

        /// <summary>
        /// Serializes the computed IsValid under the name IsValid. The empty setter discards the
        /// incoming value on deserialization, so validity is recomputed from Value and Limit when
        /// read.
        /// </summary>
        [DataMember(Name = "IsValid")]
        private bool IsValidMember { get { return IsValid; } set { } }
    }

    [DataContract]
    public class ThinPlateValidityDistance : ThinPlateValidityCriterion
    {
        public ThinPlateValidityDistance(string valueName, string limitName, double value, double limit) : base(valueName, value, limit)
        {
            LimitName = limitName;
        }

        [DataMember]
        public string LimitName { get; private set; }

        /// <summary>
        /// Compares through Extension.IsGreaterOrEqual with tolerance 1e-10, for example distance
        /// Value 5 against Limit 5.
        /// </summary>
        public override bool IsValid => Extension.IsGreaterOrEqual(Value, Limit, 1e-10);
    }

    [DataContract]
    public class ThinPlateValidityThickness : ThinPlateValidityCriterion
    {
        public ThinPlateValidityThickness(string valueName, double value, double limit) : base(valueName, value, limit)
        {
        }


        public override bool IsValid => Extension.IsGreaterOrEqual(Value, Limit, 1e-10);
    }

    [DataContract]
    public class ThinPlateValidityStrength : ThinPlateValidityCriterion
    {
        public ThinPlateValidityStrength(string valueName, double value, double limit) : base(valueName, value, limit)
        {
        }

        /// <summary>
        /// Uses the opposite comparison direction from distance and thickness, via IsLesserOrEqual.
        /// </summary>
        public override bool IsValid => Extension.IsLesserOrEqual(Value, Limit, 1e-10);
    }
}
