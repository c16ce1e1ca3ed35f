/*
 * Pairs an analysis combination type with a combination group as a serializable value that is set
 * only through its constructors. Without arguments it defaults to ULSExtremePermanent with an
 * undefined group.
 */
using GALVENO.Results.Checks;
using System;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("CombinationTypeExtended2D Combination={Combination}, Groupe={Groupe}")]
    public class CombinationTypeExtended2D
    {
        public CombinationTypeExtended2D()
        {
            Combination = Analysis.CombinationType.ULSExtremePermanent;
            Groupe = CombinationTypeGroupe.NotDefined;
        }

        public CombinationTypeExtended2D(Analysis.CombinationType combination, CombinationTypeGroupe groupe)
        {
            Combination = combination;
            Groupe = groupe;
        }

        /// <summary>
        /// Private setters mean the pair can change only inside this class.
        /// </summary>
        public Analysis.CombinationType Combination { get; private set; }

        public CombinationTypeGroupe Groupe { get; private set; }
    }
}
