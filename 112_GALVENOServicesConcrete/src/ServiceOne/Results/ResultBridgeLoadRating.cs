/*
 * Stores a bridge load rating result for one section position: the rating value, its rating type,
 * and a non-conformity record that the object owns. The base overall-check class receives the
 * position, check result, import issues, location and stage. This class adds the rating fields and
 * exposes its own non-conformity record through an overridden read-only property.
 */
using System;
using GALVENO.Analysis;
using GALVENO.DataModel;
using GALVENO.Results;
using GALVENO.Results.Checks;
using GALVENO.Services.NonConformity;
using GALVENO.StructModel.Loading;
using Singletons;

namespace GALVENO.Services.Concrete.ServiceOne.Results
{
    [Serializable]
    [System.Runtime.InteropServices.Guid("4BC271F2-1ECD-4A7C-BDA1-070F1208695D")]
    public class ResultBridgeLoadRating : ResultOverallCheck, IResultBridgeLoadRating
    {
        private double bridgeLoadRating;
        private BridgeLoadRatingType bridgeLoadRatingType;
        /// <summary>
        /// Every constructor assigns a freshly created NonConformityInSection here, so the property
        /// below never returns null and never returns an object supplied by a caller.
        /// </summary>
        private INonConformityInSection nonConformity;

        // konstruktor pro Perst
        public ResultBridgeLoadRating():base(0, null, null, 0,0)
        {
            nonConformity = new NonConformityInSection();
        }

        /// <summary>
        /// Passes zero position, zero stage and a null check result to the base, keeping only the
        /// import issues; the rating stays 0 and the type keeps its default enum value.
        /// </summary>
        public ResultBridgeLoadRating(INonConformityIssues importIssues)
            : base(0, null, importIssues, 0, 0)
        {
            nonConformity = new NonConformityInSection();
        }

        public ResultBridgeLoadRating(double positionOnTheMember, IResultCheckBase result, INonConformityIssues importIssues,
                                SectionLocation location, int idStage, double bridgeLoadRating,
                                INonConformityInSection nonConformity, BridgeLoadRatingType bridgeLoadRatingType)
            : base(positionOnTheMember, result, importIssues, location, idStage)
        {
            this.bridgeLoadRating = bridgeLoadRating;
            this.bridgeLoadRatingType = bridgeLoadRatingType;
            // The contents of the passed record end up in this new object; the argument itself is
            // not kept.
            this.nonConformity = new NonConformityInSection();

            // POZOR, nestačí přiřazovat přes property setter, ale je třeba ručně kopírovat 
            // všechny informace
            SharedHolder03.CopyNonConformityInSection(this.nonConformity, nonConformity);
            
        }

        public double BridgeLoadRating
        {
            get { return bridgeLoadRating; }
            set { bridgeLoadRating = value; }
        }

        public BridgeLoadRatingType BridgeLoadRatingType
        {
            get { return bridgeLoadRatingType; }
            set { bridgeLoadRatingType = value; }
        }

        public override INonConformityInSection NonConformityInSection
        {
            get
            {
                return nonConformity;
            }
        }
    }
}
