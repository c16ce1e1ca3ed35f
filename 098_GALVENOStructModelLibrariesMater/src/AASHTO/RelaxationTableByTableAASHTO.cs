/*
 * Stores strand relaxation as editable tables and answers relaxation queries by linear
 * interpolation in them. Each row of the ratio table holds a stress-to-strength ratio, a final
 * relaxation fraction and its own time series of relative relaxation; a separate common time
 * series ignores the ratio. CreateDefaultTable seeds both from the formula-based
 * RelaxationTableByCodeAASHTO for the current material. GetFinalRelaxation and
 * GetRelativeDecreaseOfStress turn a stress into a ratio against the material's comparative
 * strength, then interpolate. Lookups sort the stored lists in place first, so row order is not
 * preserved. OnLoad and Clone keep the lists non-null and independent between copies.
 */
using GALVENO.DataModel;
using GALVENO.StructModel.Libraries.Material;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GALVENO.StructModel.Libraries.Material.AASHTO
{
    /// <summary>
    /// State is the two tables plus the flag choosing whether time lookups use the common series or
    /// the per-ratio rows.
    /// </summary>
    public class RelaxationTableByTableAASHTO : RelaxationTable, IRelaxationTableByTableAASHTO
    {
        #region constructors a destructors

        /// <summary>
        /// Without a material no default table is built, so both lists stay empty and every lookup
        /// returns 0 until rows are added.
        /// </summary>
        public RelaxationTableByTableAASHTO() : base()
        {
            useCommonDeltatTable = false;
        }

        /// <summary>
        /// The base constructor must set Material before CreateDefaultTable runs, because that
        /// method returns early when Material is null.
        /// </summary>
        public RelaxationTableByTableAASHTO(IMatPrestressSteel material)
            : base(material)
        {
            useCommonDeltatTable = false;
            CreateDefaultTable();
        }

        /// <summary>
        /// Re-creates either list if it is null after loading, so the Clear, Sort and foreach calls
        /// elsewhere do not throw on a null list.
        /// </summary>
        public override void OnLoad()
        {
            base.OnLoad();
            if (ratioRelaxationTable == null)
            {
                ratioRelaxationTable = new List<IRatioRelaxationTable>();
            }
            if (commonDeltatTable == null)
            {
                commonDeltatTable = new List<IRatioDeltatTable>();
            }
        } // OnLoad

        #endregion
        #region properties

        /// <summary>
        /// Returns the live list, so callers edit the stored rows directly; the next lookup sorts
        /// them.
        /// </summary>
        public IList<IRatioRelaxationTable> RatioRelaxation
        {
            get { return ratioRelaxationTable; }
        } // RatioRelaxation

        public IList<IRatioDeltatTable> CommonDeltatTable
        {
            get { return commonDeltatTable; }
        } // CommonDeltatTable

        public bool UseCommonDeltatTable
        {
            get
            {
                return useCommonDeltatTable;
            }
            set
            {
                // Modify is called only on a real change, so setting the same value does not mark
                // the item modified.
                if (value != useCommonDeltatTable)
                {
                    useCommonDeltatTable = value;
                    Modify();
                }
            }
        } // UseCommonDeltatTable

        /// <summary>
        /// [-] % relaxation 1000 hours after prestressing, stress = 0.7 * Fpu, T = 20 Celsius.
        /// Value must be caculated from table 
        /// </summary>
        public double Ro1000
        {
            get
            {
                // Ro1000 is derived from the table at ratio 0.7 and 3600000 s (1000 hours), not
                // stored.
                double FinalRelaxationRo1000 = CalculateFinalRelaxataion(0.7);
                double RelativedecreaseRo1000 = CalculateRelativeDecreaseOfStress(0.7, 3600000);
                // When the common series is in use, the second factor comes from that series and
                // ignores the 0.7 ratio.
                return FinalRelaxationRo1000 * RelativedecreaseRo1000;
            }
            set
            { ; }
        }// Ro1000 
        public RelaxationClassTypeAASHTO RelaxationClass
        {
            get
            {
                // For base class can be null, 
                // However this class when using is not set to base class.
                if (base.Material == null)
                    return RelaxationClassTypeAASHTO.SR;
                // The material must implement IMatPrestressSteelAASHTO; otherwise the as-cast
                // yields null and reading RelaxationClass throws. The setter ignores its value.
                return (base.Material as IMatPrestressSteelAASHTO).RelaxationClass;
            }
            set { ; }
        }// RelaxationClass


        #endregion
        #region methods

        /// <summary>
        /// Rebuilds both tables from the formula-based class for the current material and discards
        /// any user edits. It does nothing when Material is null.
        /// </summary>
        public void CreateDefaultTable()
        {
            if (Material == null)
                return;

            ratioRelaxationTable.Clear();

            RelaxationTableByCodeAASHTO table = new RelaxationTableByCodeAASHTO(Material);

            // Rows are stored as ratios of this comparative strength, so a row with ratio 0.7 is
            // evaluated at stress 0.7 * ult.
            double ult = Material.RelaxationComparativeStrength();
            double [] dt=new double[]{0,120,180,300,600,1200,3600,18000
,72000,
360000,
720000,
1800000,
3600000,
8640000,
31536000,
86400000,
315360000,
864000000,
1576800000,
1800000000};
            // Eleven rows with ratios 0, 0.1, ..., 0.9; the eleventh uses 0.95 rather than 1.0.
            // Each row gets one entry per time in dt, twenty in all, from 0 s up to 1800000000 s.
            for (long i = 0; i < 11; i++)
            {
                double ration = (double)i / 10.0;
                if (i == 10)
                    ration = 0.95;
                RatioRelaxationTable ratioRelaxation = new RatioRelaxationTable();
                ratioRelaxation.Ratio = ration;
                if (ration.IsZero(1e-9))
                {
                    ratioRelaxation.FinalRelaxation = 0; //   relaxation/(Fpu*ration)
                }
                else
                {
                    // Dividing by the stress turns the pascal result back into a fraction of that
                    // stress; this is what GetFinalRelaxation multiplies by stress again.
                    ratioRelaxation.FinalRelaxation = table.FinalRelaxation(ult * ration) / (ult * ration); 
                }
                
                ratioRelaxation.DeltatTable.Clear();
                foreach (double d in dt)
                {
                    RatioDeltatTable deltatRel = new RatioDeltatTable();
                    deltatRel.Deltat = d;
                    deltatRel.RelativeRelaxation = table.RelativeDecreaseOfStress(ult * ration, d);
                    ratioRelaxation.DeltatTable.Add(deltatRel);
                }
                ratioRelaxationTable.Add(ratioRelaxation);
            }

            // The common series is computed once at ratio 0.7 for the same twenty times.
            commonDeltatTable.Clear();
            foreach (double d in dt)
            {
                RatioDeltatTable deltatRel = new RatioDeltatTable();
                deltatRel.Deltat = d;
                deltatRel.RelativeRelaxation = table.RelativeDecreaseOfStress(ult * 0.7, d);//   relaxation/Fpu
                commonDeltatTable.Add(deltatRel);
            }
        } // CreateDefaultTable

        /// <summary>
        /// Make clon of this item.
        /// </summary>
        /// <returns>Clone of ModelItem.</returns>
        public override object Clone()
        {
            // The base clone must be this type. Every row and time entry is recreated so that
            // editing the copy's tables leaves the original's unchanged.
            RelaxationTableByTableAASHTO dup = base.Clone() as RelaxationTableByTableAASHTO;
            dup.ratioRelaxationTable = new List<IRatioRelaxationTable>();
            foreach (IRatioRelaxationTable i1 in ratioRelaxationTable)
            {
                RatioRelaxationTable r = new RatioRelaxationTable() { FinalRelaxation = i1.FinalRelaxation, Ratio = i1.Ratio };
                foreach (IRatioDeltatTable i2 in i1.DeltatTable)
                {
                    RatioDeltatTable d = new RatioDeltatTable() { Deltat = i2.Deltat, RelativeRelaxation = i2.RelativeRelaxation };
                    r.DeltatTable.Add(d);
                }
                dup.ratioRelaxationTable.Add(r);

            }
            dup.commonDeltatTable = new List<IRatioDeltatTable>();
            foreach (IRatioDeltatTable r in commonDeltatTable)
            {
                RatioDeltatTable d = new RatioDeltatTable() { Deltat = r.Deltat, RelativeRelaxation = r.RelativeRelaxation };
                dup.commonDeltatTable.Add(d);
            }
            dup.useCommonDeltatTable = this.useCommonDeltatTable;
            return dup;
        } // Clone

        #endregion
        #region protected methods

        /// <summary>
        /// This method calculate total relaxation. [Pa].
        /// </summary>
        /// <param name="stress">Service stress [Pa].</param>
        /// <returns>Final relaxation [Pa].</returns>
        protected override double GetFinalRelaxation(double stress)
        {
            // For base class can be null, 
            // However this class when using is not set to base class.
            if (base.Material == null)
                return 0;

            // The ratio is clamped to 0..1 before lookup. For example, stress 0.75 * ult gives
            // ratio 0.75, which is interpolated between the 0.7 and 0.8 rows; the fraction is then
            // multiplied by stress to give Pa.
            double ult = base.Material.RelaxationComparativeStrength();
            double ration = stress / ult;
            if (ration.IsGreater(1, 1e-10))
                ration = 1;
            if (ration.IsLesser(0, 1e-10))
                ration = 0;
            return CalculateFinalRelaxataion(ration) * stress;
        } // CalculateFinalRelaxation

        /// <summary>
        /// If time is zero, returns zero.
        /// </summary>
        /// <param name="stress">Service stress [Pa].</param>
        /// <param name="deltat">Dwell time [sec].</param>
        /// <returns>Relaxation.</returns>
        protected override double GetRelativeDecreaseOfStress(double stress, double deltat)
        {
            // For base class can be null, 
            // However this class when using is not set to base class.
            if (base.Material == null)
                return 0;

            // Unlike the final relaxation, a ratio above 1 returns 1 at once and skips the table.
            double ult = base.Material.RelaxationComparativeStrength();
            double ration = stress / ult;
            if (ration.IsGreater(1, 1e-10))
                return 1;
            if (ration.IsLesser(0, 1e-10))
                ration = 0;
            return CalculateRelativeDecreaseOfStress(ration, deltat);
        } // RelativeDecreaseOfStress

        #endregion
        #region private methods

        /// <summary>
        /// [-]this method calculate final relaxation. => relaxation/(Fpu) 
        /// </summary>
        /// <param name="ratio">Ratio between service stress and ultimate strength.</param>
        /// <returns>[-] Relaxation</returns>
        private double CalculateFinalRelaxataion(double ratio)
        {
            // A zero ratio gives 0 without reading the table.
            if (ratio.IsZero(1e-9))
            {
                return 0;
            }

            // Rows are sorted by their own comparison, and the walk below assumes ascending
            // ratios. The foreach casts each item to RatioRelaxationTable, so every stored row
            // must be of that type.
            ratioRelaxationTable.Sort();
            double prevRatio = 0;
            double prevFinalRelaxation = 0;
            bool firstIteration = true;

            foreach (RatioRelaxationTable table in ratioRelaxationTable)
            {
                double currentRatio = Convert.ToDouble(table.Ratio);
                if (ratio.IsEqual(currentRatio, 1e-9))
                {
                    return table.FinalRelaxation;
                }

                // A ratio below the first row returns 0 instead of extrapolating.
                if (firstIteration && ratio.IsLesser(currentRatio, 1e-9))
                {
                    return 0;
                }

                if (!firstIteration && ratio.IsGreater(prevRatio, 1e-9) && ratio.IsLesser(currentRatio, 1e-9))
                {
                    // Linear interpolation between neighbouring rows; ratio 0.75 between rows 0.7
                    // and 0.8 gives r = 0.5, the midpoint of their final relaxations. An empty
                    // table skips the loop and returns 0.
                    double r = (ratio - prevRatio) / (currentRatio - prevRatio);
                    return ((table.FinalRelaxation - prevFinalRelaxation) * r + prevFinalRelaxation);
                }

                prevRatio = currentRatio;
                prevFinalRelaxation = table.FinalRelaxation;
                firstIteration = false;
            }

            // Above the last row ratio the last row value holds.
            return prevFinalRelaxation;
        } // CalculateFinalRelaxataion

        /// <summary>
        /// Calculate the relative decrease of stress. relaxation/Fpi => relaxation/Fpi( result < 1.0)
        /// Fpi is initial prestresing
        /// </summary>
        /// <param name="ratio">Ratio between service stress and ultimate stress.</param>
        /// <param name="deltat">Time from stelling in seconds.</param>
        /// <returns>[-] Relaxation.</returns>
        private double CalculateRelativeDecreaseOfStress(double ratio, double deltat)
        {
            // Two modes. With the common series, only the time is interpolated and the ratio is
            // ignored. Otherwise the ratio picks one row or two bracketing rows, the time is
            // interpolated in each, and the two results are blended by the ratio position.
            double trelaxation = deltat;
            // Interpolation between  commonDeltatTable
            int commonRatioLevel = -1;
            int commonRatioLevel2 = -1;
            double ratioRatio = 0;

            int indexer;
            if (useCommonDeltatTable)
            {
	            // The as-cast requires the stored IList to be a List; the field initialiser,
	            // OnLoad and Clone all create List instances.
	            List<IRatioDeltatTable> tab = commonDeltatTable as List<IRatioDeltatTable>;
                tab.Sort();
                for (indexer = 0; indexer < commonDeltatTable.Count; indexer++)
                {
                    IRatioDeltatTable row = commonDeltatTable[indexer];
                    if (trelaxation.IsEqual(row.Deltat, 1e-9))
                    {
                        return row.RelativeRelaxation; //   relaxation/Fpi  => relaxation/Fpi( result < 1.0)
                    }
                    // A time below the first entry takes the first entry's value rather than
                    // extrapolating.
                    if (indexer == 0)
                    {
                        if (trelaxation.IsLesser(row.Deltat, 1e-9))
                        {
                            return row.RelativeRelaxation; //   relaxation/Fpi
                        }
                    }
                    else 
                    {
                        IRatioDeltatTable rowp = commonDeltatTable[indexer-1];
                        if (trelaxation.IsGreater(rowp.Deltat, 1e-9) && trelaxation.IsLesser(row.Deltat, 1e-9))
                        {
                            // Example: with entries at 1200 s and 3600 s, a time of 2400 s lies
                            // halfway, so it returns the average of their values.
                            return rowp.RelativeRelaxation + (row.RelativeRelaxation - rowp.RelativeRelaxation) * (trelaxation - rowp.Deltat) / (row.Deltat - rowp.Deltat);  //   relaxation/Fpi
                        }
                        else if (indexer == commonDeltatTable.Count - 1 && trelaxation.IsGreater(row.Deltat, 1e-9))
                        {
                            // A time beyond the last entry keeps the last value; an empty series
                            // falls through and returns 0.
                            return row.RelativeRelaxation; //   relaxation/Fpi
                        }
                    }
                }
                return 0; //   relaxation/Fpi
            }

            // zero return if ratio < first defined table value
            if (ratio.IsZero(1e-9) || trelaxation.IsZero(1e-9))
            {
                return 0; //return relaxation/Fpi
            }
            ratioRelaxationTable.Sort();
            // An exact match sets only commonRatioLevel. A ratio strictly between two rows sets
            // both levels and ratioRatio, its fractional position between them.
            for (indexer = 0; indexer < ratioRelaxationTable.Count; indexer++)
            {
                IRatioRelaxationTable row = ratioRelaxationTable[indexer];
                if (ratio.IsEqual(row.Ratio, 1e-9))
                {
                    commonRatioLevel = indexer;
                    break;
                }
                else
                {
                    if (indexer == 0)
                    {
                        if (ratio.IsLesser(row.Ratio, 1e-9))
                            return 0; //return relaxation/Fpi
                    }
                    else
                    {
                        IRatioRelaxationTable rowp = ratioRelaxationTable[indexer - 1];
                        if (ratio.IsGreater(rowp.Ratio, 1e-9) && ratio.IsLesser(row.Ratio, 1e-9))
                        {
                            commonRatioLevel = indexer - 1;
                            commonRatioLevel2 = indexer;
                            ratioRatio = (ratio - rowp.Ratio) / (row.Ratio - rowp.Ratio);
                            break;
                        }
                    }
                }
            }
            // A ratio above the largest row takes the largest row; an empty table gives zero.
            if (commonRatioLevel < 0)
                commonRatioLevel = ratioRelaxationTable.Count - 1;
            // After the previous fallback this can only be true when the ratio table is empty.
            if (commonRatioLevel < 0) //  not reached relaxation
                return 0; //return relaxation/Fpi


            // Interpolation between deltatTable level 1
            double currRelaxation1 = 0;
            double currRelaxation2 = 0;

            // The time interpolation below follows the same first, exact, between and last rules
            // as the common series. If no branch matches, the value stays 0.
            List<IRatioDeltatTable> table = ratioRelaxationTable[commonRatioLevel].DeltatTable as List<IRatioDeltatTable>;
            table.Sort();
            for (indexer = 0; indexer < ratioRelaxationTable[commonRatioLevel].DeltatTable.Count; indexer++)
            {
                IRatioDeltatTable row = ratioRelaxationTable[commonRatioLevel].DeltatTable[indexer];
                if (trelaxation.IsEqual(row.Deltat, 1e-9))
                {
                    currRelaxation1 = row.RelativeRelaxation; //   relaxation/Fpi => relaxation/Fpi (< 1.0)
                    break;
                }
                else
                {
                    if (indexer == 0)
                    {
                        if (trelaxation.IsLesser(row.Deltat, 1e-9))
                        {
                            currRelaxation1 = row.RelativeRelaxation; //   relaxation/Fpi
                            break;
                        }
                    }
                    else
                    {
                        IRatioDeltatTable rowp = ratioRelaxationTable[commonRatioLevel].DeltatTable[indexer - 1];
                        if (trelaxation.IsGreater(rowp.Deltat, 1e-9) && trelaxation.IsLesser(row.Deltat, 1e-9))
                        {
                            currRelaxation1 = rowp.RelativeRelaxation + (row.RelativeRelaxation - rowp.RelativeRelaxation) * (trelaxation - rowp.Deltat) / (row.Deltat - rowp.Deltat);  //   relaxation/Fpi
                            break;
                        }
                        else if (indexer == ratioRelaxationTable[commonRatioLevel].DeltatTable.Count - 1 && trelaxation.IsGreater(row.Deltat, 1e-9))
                        {
                            currRelaxation1 = row.RelativeRelaxation; //   relaxation/Fpi
                            break;
                        }
                    }
                }
            }
            // The second row is read only when the ratio fell strictly between two rows; an exact
            // ratio match skips it.
            if (commonRatioLevel2 > -1)
            {
                table = ratioRelaxationTable[commonRatioLevel2].DeltatTable as List<IRatioDeltatTable>;
                 table.Sort();
               for (indexer = 0; indexer < ratioRelaxationTable[commonRatioLevel2].DeltatTable.Count; indexer++)
                {
                    IRatioDeltatTable row = ratioRelaxationTable[commonRatioLevel2].DeltatTable[indexer];
                    if (trelaxation.IsEqual(row.Deltat, 1e-9))
                    {
                        currRelaxation2 = row.RelativeRelaxation;  //   relaxation/Fpi
                        break;
                    }
                    else
                    {
                        if (indexer == 0)
                        {
                            if (trelaxation.IsLesser(row.Deltat, 1e-9))
                            {
                                currRelaxation2 = row.RelativeRelaxation; //   relaxation/Fpi
                                break;
                            }
                        }
                        else
                        {
                            IRatioDeltatTable rowp = ratioRelaxationTable[commonRatioLevel2].DeltatTable[indexer - 1];
                            if (trelaxation.IsGreater(rowp.Deltat, 1e-9) && trelaxation.IsLesser(row.Deltat, 1e-9))
                            {
                                currRelaxation2 = rowp.RelativeRelaxation + (row.RelativeRelaxation - rowp.RelativeRelaxation) * (trelaxation - rowp.Deltat) / (row.Deltat - rowp.Deltat); //   relaxation/Fpi
                                break;
                            }
                            else if (indexer == ratioRelaxationTable[commonRatioLevel2].DeltatTable.Count - 1 && trelaxation.IsGreater(row.Deltat, 1e-9))
                            {
                                currRelaxation2 = row.RelativeRelaxation; //  relaxation/Fpi
                                break;
                            }
                        }
                    }
                }

                // Blends the two time results by the ratio position. For ratio 0.75 between rows
                // 0.7 and 0.8, ratioRatio is 0.5, giving the average of the two rows' values at
                // the requested time.
                return currRelaxation1 + (currRelaxation2 - currRelaxation1) * ratioRatio; //   relaxation/Fpi
            }

            return currRelaxation1; //   relaxation/Fpi
        } // CalculateRelativeDecreaseOfStress

        #endregion
        #region private fields

        /// <summary>
        /// Defaults to false in both constructors, so lookups use the per-ratio rows unless a
        /// caller switches to the common series.
        /// </summary>
        private bool useCommonDeltatTable;
        /// <summary>
        /// Held as a concrete List so Sort can be called directly.
        /// </summary>
        private List<IRatioRelaxationTable> ratioRelaxationTable = new List<IRatioRelaxationTable>();
        private IList<IRatioDeltatTable> commonDeltatTable = new List<IRatioDeltatTable>();

        #endregion
    }
}
