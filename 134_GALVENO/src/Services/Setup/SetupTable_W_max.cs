/*
 * Keeps a list of crack width table rows and answers limit queries for a given combination type
 * from it. Each row has a combination type, a check kind and a value. CalculationListStage can
 * expand the list into Inf and Sup variants when the supplied setup asks for that split. The three
 * Lim methods filter the list by combination type and check kind and return the smallest matching
 * Value; LimCrack and LimSigma scale it by kx. After the parameterless constructor there is no
 * list, so each query returns null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Analysis;
using GALVENO.BasicTypes;

using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Calculations;

namespace GALVENO.Services.Setup
{
    public class SetupTable_W_max : SetupXValues
    {
        public List<CrackWidthTableValue> CalculationList { get; private set; }
        public List<CrackWidthTableValue> CalculationListStage(IConcSetupECEN setup)
        {
            // When the setup does not ask for the split, the stored list is returned unchanged;
            // otherwise each row becomes an Inf and a Sup copy.
            if(!setup.IsNecessaryToSplitTheCombinationToSupAndInf)
                return this.CalculationList;
            else
            {
                // Only Frequent, QuasiPermanent and Characteristic rows are carried over, each as
                // two rows. Rows of any other combination type have no case and are left out, so a
                // list of one Frequent row and one other row yields two rows.
                List<CrackWidthTableValue> newList = new List<CrackWidthTableValue>();
                foreach (CrackWidthTableValue item in this.CalculationList)
                {
                    switch (item.CombinationType)
                    {
                    
                        case CombinationType.Frequent:
                             newList.Add(item.CopyWithNewTypeOfCombi(CombinationType.FrequentInf));
                             newList.Add(item.CopyWithNewTypeOfCombi(CombinationType.FrequentSup));break;
                        case CombinationType.QuasiPermanent:
                             newList.Add(item.CopyWithNewTypeOfCombi(CombinationType.QuasiPermanentInf));
                             newList.Add(item.CopyWithNewTypeOfCombi(CombinationType.QuasiPermanentSup) );break;
                        case CombinationType.Characteristic:
                             newList.Add(item.CopyWithNewTypeOfCombi(CombinationType.CharacteristicInf));
                             newList.Add(item.CopyWithNewTypeOfCombi(CombinationType.CharacteristicSup) );break;
                    }
                }
                return newList;
            }
        }

        public SetupTable_W_max(List<CrackWidthTableValue> calculationList)
        {
            // The list is stored by reference, so later changes to it show up in
            // CalculationListStage and the Lim methods.
            this.CalculationList = calculationList;
        }

        public SetupTable_W_max() : base()
        {

        }

        public virtual double? LimCrack(CombinationType combiType, double kx)
        {
            if (CalculationList == null) return null;
            
            IEnumerable<CrackWidthTableValue> collection = this.CalculationList.Where(x => x.CombinationType == combiType && x.CrackWidthDecission == TypeSLSCrackWidthCheck.CrackWidthCalculation);
            // No matching row gives null, and several give the smallest Value times kx; for
            // example, rows 0.3 and 0.2 with kx 1.5 give 0.3. A single row gives its Value times
            // kx. The filtered query is enumerated again for each of Count, Min and
            // ElementAtOrDefault.
            int count = collection.Count();
            if (count == 0) return null;
            if (count > 1) return collection.Min(x => x.Value) * kx;

            return collection.ElementAtOrDefault(0).Value * kx;
        }

        public virtual double? LimDecompression(CombinationType combiType)
        {
            if (CalculationList == null) return null;

            // Uses the same selection as LimCrack but for decompression rows and without scaling.
            // Several matches give their smallest Value, one match gives its Value, and none gives
            // null.
            IEnumerable<CrackWidthTableValue> collection = this.CalculationList.Where(x => x.CombinationType == combiType && x.CrackWidthDecission == TypeSLSCrackWidthCheck.DecompressionCalculation);
            int count = collection.Count();
            if (count == 0) return null;
            if (count > 1) return collection.Min(x => x.Value);

            return collection.ElementAtOrDefault(0).Value;
        }

        public virtual double? LimSigma(CombinationType combiType, double kx)
        {
            if (CalculationList == null) return null;

            // Works like LimCrack for tendon stress limitation rows, returning the smallest
            // matching Value times kx, or null when no row matches.
            IEnumerable<CrackWidthTableValue> collection = this.CalculationList.Where(x => x.CombinationType == combiType && x.CrackWidthDecission == TypeSLSCrackWidthCheck.TendonLimitationOfSigma);
            int count = collection.Count();
            if (count == 0) return null;
            if (count > 1) return collection.Min(x => x.Value) * kx;

            return collection.ElementAtOrDefault(0).Value * kx;
        }
    }
}
