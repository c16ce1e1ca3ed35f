/*
 * Holds relaxation data for prestressing steel as editable tables and answers relaxation queries
 * by linear interpolation in them. The material constructor or CreateDefaultTable fills eleven
 * stress-ratio rows, each with its own time table, plus one common time table, all from
 * RelaxationTableByCodeAUS values. GetFinalRelaxation and GetRelativeDecreaseOfStress turn a
 * stress into a ratio of the material's comparative strength and pass it to the two private
 * lookups. UseCommonDeltatTable switches the time lookup to the shared table. Lookups sort the
 * stored lists in place before searching, and OnLoad puts back empty lists after loading.
 */
using System;
using System.Collections.Generic;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.BasicTypes;

namespace GALVENO.StructModel.Libraries.Material.AUS
{
	/// <summary>
	/// Table of relaxation with input by tables
	/// </summary>
	public class RelaxationTableByTableAUS : RelaxationTable, IRelaxationTableByTableAUS
	{
        #region members
		/// <summary>
		/// Main Relaxation table
		/// </summary>
        private List<IRatioRelaxationTable> ratioRelaxationTable = new List<IRatioRelaxationTable>();

        /// <summary>
        /// When true, CalculateRelativeDecreaseOfStress reads time values only from
        /// commonDeltatTable and ignores both the stress ratio and the per-row time tables.
        /// </summary>
        private bool useCommonDeltatTable;

        /// <summary>
        /// Single time table shared by all ratios; CreateDefaultTable fills it from code values at
        /// ratio 0.7. It is typed as IList but must stay a List, since the lookup casts it to List
        /// in order to sort it.
        /// </summary>
        private IList<IRatioDeltatTable> commonDeltatTable = new List<IRatioDeltatTable>();

        #endregion members

		/// <summary>
		/// Empty Material Creator
		/// </summary>
		public RelaxationTableByTableAUS()
		{
            // Leaves both tables empty; only the material constructor fills in defaults.
            useCommonDeltatTable = false;
		}

        /// <summary>
        /// Creates new instance with default relaxation values
        /// </summary>
        /// <param name="material"></param>
        public RelaxationTableByTableAUS(IMatPrestressSteel material)
            : base(material)
        {
            useCommonDeltatTable = false;
            // Relies on the material set by the base constructor; CreateDefaultTable does nothing
            // without one.
            CreateDefaultTable();
        }

		#region Overrides

        /// <summary>
        /// Ochrana proti uložení starého souboru , bez null objektů a jejich podstruktur
        /// </summary>
        public override void OnLoad()
        {
            // Lists missing after loading older data are replaced by empty ones, so the later Sort
            // and Clear calls do not meet null.
            base.OnLoad();
            if (ratioRelaxationTable == null)
                ratioRelaxationTable = new List<IRatioRelaxationTable>();
            if (commonDeltatTable == null)
                commonDeltatTable = new List<IRatioDeltatTable>();
        }

		#endregion Overrides

        /// <summary>
        /// Table of Relaxation
        /// </summary>
        public IList<IRatioRelaxationTable> RatioRelaxation
        {
            get
            {
                // Returns the stored list itself; rows added or changed through it alter this
                // table directly, without a Modify call.
                return ratioRelaxationTable;
            }
        }

        public IList<IRatioDeltatTable> CommonDeltatTable
        {
            get
            {
                return commonDeltatTable;
            }
        }

        public bool UseCommonDeltatTable
        {
            get
            {
                return useCommonDeltatTable;
            }
            set
            {
                // Modify is raised only on a real change, so setting the same value again marks
                // nothing modified.
                if (value != useCommonDeltatTable)
                {
                    useCommonDeltatTable = value;
                    Modify();
                }
            }
        }

        public double Rho1000
        {
            get
            {
                // Derived value: the table's relative final relaxation at ratio 1, times the
                // relative decrease at 3.6e6 s (1000 hours). The
                // setter does nothing, so this is read-only in effect.
                double finalRelaxation = CalculateFinalRelaxataion(1);
                double relativeRelaxation = CalculateRelativeDecreaseOfStress(1, 3.6e6);
                return finalRelaxation * relativeRelaxation;
            }
            set
            { }
        }

        public RelaxationClassTypeAUS RelaxationClass
        {
            get
            {
                // Without a material the class falls back to Cl_1; otherwise it is read from the
                // material through IMatPrestressingAUS, so this table keeps no class of its own.
                if (this.Material == null)
                    return RelaxationClassTypeAUS.Cl_1;
                return (Material as IMatPrestressingAUS).RelaxationClass;
            }
            set
            {}
        }

        public void CreateDefaultTable()
        {
            // Without a material there is no comparative strength, so the existing tables are kept
            // as they are.
            if (this.Material == null)
                return;
            
            ratioRelaxationTable.Clear();

            RelaxationTableByCodeAUS relTable = new RelaxationTableByCodeAUS(Material);

            // Every row is built at an absolute stress of comparativeStrength times the row ratio
            // and stored back as relative values.
            double comparativeStrength = this.Material.RelaxationComparativeStrength();

            // Time points in seconds, shared by every ratio row and by the common table; 3600000
            // is the 1000 hour point read by Rho1000.
            double[] deltaTValues = { 0, 120, 180, 300, 600, 1200, 3600, 18000, 72000, 360000, 720000,
                                    1800000, 3600000, 8640000, 3.1536e7, 8.64e7, 3.1536e8, 8.64e8, 1.5768e9, 1.8e9 };

            // Eleven rows: iRow 0 to 9 give ratios 0.0 to 0.9, and the last row is moved from 1.0
            // to 0.95, so no row sits at ratio 1.
            for (long iRow = 0; iRow < 11; iRow++)
            {
                double ratio = iRow / 10.0;
                if (iRow == 10)
                    ratio = 0.95;
                RatioRelaxationTable newRow = new RatioRelaxationTable();
                newRow.Ratio = ratio;
                // At ratio 0 the stress is 0 and the division would be by zero, so the row gets 0.
                // Otherwise the absolute loss from the code table is divided by the stress; e.g. a
                // loss of 26 at stress 1302 stores 0.02.
                if (Extension.IsZero(ratio, 1e-9))
                {
                    newRow.FinalRelaxation = 0;
                }
                else
                {
                    newRow.FinalRelaxation = relTable.FinalRelaxation(comparativeStrength * ratio) / (comparativeStrength * ratio);
                }
                newRow.DeltatTable.Clear();
                for (int iDeltat = 0; iDeltat < deltaTValues.Length; ++iDeltat)
                {
                    RatioDeltatTable newDeltatRow = new RatioDeltatTable();
                    newDeltatRow.Deltat = deltaTValues[iDeltat];
                    // Each row's time entries come from the code table at that row's own stress,
                    // so rows can differ in shape.
                    newDeltatRow.RelativeRelaxation = relTable.RelativeDecreaseOfStress(comparativeStrength * ratio,
                                                                                        deltaTValues[iDeltat]);
                    newRow.DeltatTable.Add(newDeltatRow);
                }
                ratioRelaxationTable.Add(newRow);
            }

            // The common table is built once at ratio 0.7 with the same time points.
            commonDeltatTable.Clear();
            for (int iDeltat = 0; iDeltat < deltaTValues.Length; ++iDeltat)
            {
                RatioDeltatTable newDeltatRow = new RatioDeltatTable();
                newDeltatRow.Deltat = deltaTValues[iDeltat];
                newDeltatRow.RelativeRelaxation = relTable.RelativeDecreaseOfStress(comparativeStrength * 0.7,
                                                                                        deltaTValues[iDeltat]);
                commonDeltatTable.Add(newDeltatRow);
            }
        }

        public override object Clone()
        {
            // Both lists are rebuilt with new row objects, so edits to the clone's rows do not
            // reach this instance's rows.
            RelaxationTableByTableAUS relaxationTable = base.Clone() as RelaxationTableByTableAUS;
            relaxationTable.ratioRelaxationTable = new List<IRatioRelaxationTable>();
            foreach (IRatioRelaxationTable row in ratioRelaxationTable)
            {
                RatioRelaxationTable newRow = new RatioRelaxationTable();
                newRow.FinalRelaxation = row.FinalRelaxation;
                newRow.Ratio = row.Ratio;
                // Time entries are copied one by one as well, so nested time tables are not shared
                // either.
                foreach (IRatioDeltatTable deltatRow in row.DeltatTable)
                {
                    RatioDeltatTable newDeltatRow = new RatioDeltatTable();
                    newDeltatRow.Deltat = deltatRow.Deltat;
                    newDeltatRow.RelativeRelaxation = deltatRow.RelativeRelaxation;
                    newRow.DeltatTable.Add(newDeltatRow);
                }
                relaxationTable.ratioRelaxationTable.Add(newRow);
            }
            relaxationTable.commonDeltatTable = new List<IRatioDeltatTable>();
            foreach (IRatioDeltatTable deltatRow in commonDeltatTable)
            {
                RatioDeltatTable newDeltatRow = new RatioDeltatTable();
                newDeltatRow.Deltat = deltatRow.Deltat;
                newDeltatRow.RelativeRelaxation = deltatRow.RelativeRelaxation;
                relaxationTable.commonDeltatTable.Add(newDeltatRow);
            }
            relaxationTable.useCommonDeltatTable = this.useCommonDeltatTable;
            return relaxationTable;
        }

        protected override double GetFinalRelaxation(double stress)
        {
            // No material means no comparative strength, so the result is 0.
            if (this.Material == null)
                return 0;

            double comparativeStrength = this.Material.RelaxationComparativeStrength();
            // The ratio is clamped to [0, 1] before the lookup, and the relative value is scaled
            // back by the stress. E.g. strength 1860 and stress 1302 give ratio 0.7; a table value
            // of 0.03 returns 39.06.
            double ratio = stress / comparativeStrength;
            if (GALVENO.Extension.IsGreater(ratio, 1))
                ratio = 1;
            if (GALVENO.Extension.IsLesser(ratio, 0))
                ratio = 0;
            return CalculateFinalRelaxataion(ratio) * stress;
        }

        protected override double GetRelativeDecreaseOfStress(double stress, double deltat)
        {
            if (this.Material == null)
                return 0;

            double comparativeStrength = this.Material.RelaxationComparativeStrength();
            double ratio = stress / comparativeStrength;
            // Unlike GetFinalRelaxation, a ratio above 1 is not clamped: the method returns 1 at
            // once. A negative ratio becomes 0, which the per-ratio lookup turns into 0, while the
            // common table ignores the ratio.
            if (GALVENO.Extension.IsGreater(ratio, 1))
                return 1;
            if (GALVENO.Extension.IsLesser(ratio, 0))
                ratio = 0;
            return CalculateRelativeDecreaseOfStress(ratio, deltat);
        }

        #region calculation

        /// <summary>
        /// Linear interpolation over ratio rows sorted in place. An exact match returns the row
        /// value. Below the first row it returns 0. Above the last row it holds the last row value.
        /// </summary>
        private double CalculateFinalRelaxataion(double ratio)
        {
            // A zero ratio returns 0 before sorting, so the table is not touched at all.
            if (GALVENO.Extension.IsZero(ratio, 1e-9))
                return 0.0;
            // Sorting reorders the stored list in place; the bracketing below assumes the sort
            // leaves rows in ascending ratio.
            ratioRelaxationTable.Sort();

            double helpRatio = 0;
            double helpResult = 0;
            bool first = true;
            // Each entry must be a RatioRelaxationTable, since the loop casts to that type.
            foreach (RatioRelaxationTable row in ratioRelaxationTable)
            {
                double helpActualRatio = row.Ratio;
                if (Extension.IsEqual(ratio, helpActualRatio, 1e-9))
                    return row.FinalRelaxation;
                if (first && Extension.IsLesser(ratio, helpActualRatio, 1e-9))
                    return 0.0;
                if (!first && Extension.IsGreater(ratio, helpRatio,1e-9) &&
                    Extension.IsLesser(ratio, helpActualRatio, 1e-9))
                {
                    // Linear blend between the previous row and this one; e.g. rows 0.6 → 0.02 and
                    // 0.7 → 0.03 with ratio 0.65 give interpolation 0.5 and result 0.025.
                    double interpolation = (ratio - helpRatio) / (helpActualRatio - helpRatio);
                    return (row.FinalRelaxation - helpResult) * interpolation + helpResult;
                }
                helpRatio = helpActualRatio;
                helpResult = row.FinalRelaxation;
                first = false;
            }
            // Reached when the ratio lies above every row, holding the last row value, or when the
            // table is empty, giving 0.
            return helpResult;
        }

        private double CalculateRelativeDecreaseOfStress(double ratio, double deltat)
        {
            // In common mode the ratio plays no part; only deltat selects the value.
            if (useCommonDeltatTable)
            {
                (commonDeltatTable as List<IRatioDeltatTable>).Sort();
                
                // After the in-place sort, a deltat below the first row returns the first value
                // rather than 0, an exact match returns that row, values between rows are
                // interpolated and values beyond the last row hold the last value.
                for (int iRow = 0; iRow < commonDeltatTable.Count; ++iRow)
                {
                    IRatioDeltatTable row = commonDeltatTable[iRow];
                    if (Extension.IsEqual(deltat, row.Deltat, 1e-9))
                        return row.RelativeRelaxation;
                    if (iRow == 0 && Extension.IsLesser(deltat, row.Deltat, 1e-9))
                        return row.RelativeRelaxation;
                    if(iRow > 0 && Extension.IsGreater(deltat, commonDeltatTable[iRow-1].Deltat,1e-9) && 
                        Extension.IsLesser(deltat, row.Deltat, 1e-9))
                    {
                        // Linear in time; e.g. entries 3600 → 0.2 and 18000 → 0.4 with deltat
                        // 10800 give 0.2 + 0.2 × 7200 / 14400 = 0.3.
                        return commonDeltatTable[iRow - 1].RelativeRelaxation +
                            (row.RelativeRelaxation - commonDeltatTable[iRow - 1].RelativeRelaxation) *
                            (deltat - commonDeltatTable[iRow - 1].Deltat) / (row.Deltat - commonDeltatTable[iRow - 1].Deltat);
                    }
                    if (iRow > 0 && iRow == commonDeltatTable.Count -1 && Extension.IsGreater(deltat, row.Deltat, 1e-9))
                        return row.RelativeRelaxation;
                }
                
                // An empty common table, or a deltat that meets none of the cases above, gives 0.
                return 0;
            }            
            
            // Zero ratio or zero time means no relaxation, so 0 is returned without searching.
            if (GALVENO.Extension.IsZero(ratio, 1e-9) || GALVENO.Extension.IsZero(deltat, 1e-9))
                return 0.0;
            double result; //result is relative
            int iIndex = -1; //position of lower ratioRow
            int iIndex2 = -1; //position of upper ratioRow
            // Ratio rows are sorted in place first; the search stops at an exact match, which uses
            // one row with no blend, or at the first pair bracketing the ratio.
            ratioRelaxationTable.Sort();

            //find index for specific ratio row
            double interpolationRatio = 0;
            // Finds the bracketing ratio rows. Ratios below the first row give 0; ratios above the
            // last row take the last row.
            for (int iRatioRow = 0; iRatioRow < ratioRelaxationTable.Count; ++iRatioRow)
            {
                IRatioRelaxationTable ratioRow = ratioRelaxationTable[iRatioRow];
                if (Extension.IsEqual(ratio, ratioRow.Ratio, 1e-9))
                {
                    iIndex = iRatioRow;
                    break; //there is table -> no interpolation
                }
                if (iRatioRow == 0)
                {
                    if (Extension.IsLesser(ratio, ratioRow.Ratio, 1e-9))
                        return 0.0;
                }
                else
                {
                    IRatioRelaxationTable lastRatioRow = ratioRelaxationTable[iRatioRow - 1];
                    if (Extension.IsGreater(ratio, lastRatioRow.Ratio, 1e-9) &&
                        Extension.IsLesser(ratio, ratioRow.Ratio, 1e-9))
                    {
                        iIndex = iRatioRow - 1;
                        iIndex2 = iRatioRow;
                        // Weight of the upper row; e.g. ratio 0.65 between rows 0.6 and 0.7 gives
                        // 0.5.
                        interpolationRatio = (ratio - lastRatioRow.Ratio) / (ratioRow.Ratio - lastRatioRow.Ratio);
                        break;
                    }
                }
            }
            // No match and no bracket means the ratio lies above the last row, so the last row is
            // used alone; with an empty table the index stays -1 and the result is 0.
            if (iIndex < 0)
                iIndex = ratioRelaxationTable.Count - 1;
            if (iIndex < 0)
                return 0.0;

            //now find index of first DeltaT
            double deltaTResult = 0;
            // Time results for the lower and the upper ratio row; each stays 0 if its time table
            // is empty.
            double deltatResult2 = 0;
            (ratioRelaxationTable[iIndex].DeltatTable as List<IRatioDeltatTable>).Sort();
            // The lower row's time table is sorted in place and searched like the common table:
            // below the first point the first value, between points linear interpolation, beyond
            // the last point the last value.
            for (int iRatioDeltatRow = 0;
                 iRatioDeltatRow < ratioRelaxationTable[iIndex].DeltatTable.Count;
                 ++iRatioDeltatRow)
            {
                IRatioDeltatTable rowDeltatRow = ratioRelaxationTable[iIndex].DeltatTable[iRatioDeltatRow];
                if (Extension.IsEqual(deltat, rowDeltatRow.Deltat, 1e-9))
                {
                    deltaTResult = rowDeltatRow.RelativeRelaxation;
                    break; //there is table -> no interpolation
                }
                if (iRatioDeltatRow == 0)
                {
                    if (Extension.IsLesser(deltat, rowDeltatRow.Deltat, 1e-9))
                    {
                        deltaTResult = rowDeltatRow.RelativeRelaxation;
                        break;
                    }
                }
                else
                {
                    IRatioDeltatTable lastRowDeltatRow = ratioRelaxationTable[iIndex].DeltatTable[iRatioDeltatRow - 1];
                    if (Extension.IsGreater(deltat, lastRowDeltatRow.Deltat, 1e-9) &&
                        Extension.IsLesser(deltat, rowDeltatRow.Deltat, 1e-9))
                    {
                        deltaTResult = lastRowDeltatRow.RelativeRelaxation +
                            (rowDeltatRow.RelativeRelaxation - lastRowDeltatRow.RelativeRelaxation) *
                            (deltat - lastRowDeltatRow.Deltat) / (rowDeltatRow.Deltat - lastRowDeltatRow.Deltat);
                        break;
                    }
                    if (iRatioDeltatRow == ratioRelaxationTable[iIndex].DeltatTable.Count - 1
                          && Extension.IsGreater(deltat, rowDeltatRow.Deltat, 1e-9))
                    {
                        deltaTResult = rowDeltatRow.RelativeRelaxation;
                        break;
                    }
                }
            }


            // A bracket was found, so the same time lookup runs on the upper row and the two
            // results are blended by the ratio weight.
            if (iIndex2 > -1)
            {
                //now find index of first second DeltaT
                (ratioRelaxationTable[iIndex2].DeltatTable as List<IRatioDeltatTable>).Sort();
                for (int iRatioDeltatRow = 0;
                     iRatioDeltatRow < ratioRelaxationTable[iIndex2].DeltatTable.Count;
                     ++iRatioDeltatRow)
                {
                    IRatioDeltatTable rowDeltatRow = ratioRelaxationTable[iIndex2].DeltatTable[iRatioDeltatRow];
                    if (Extension.IsEqual(deltat, rowDeltatRow.Deltat, 1e-9))
                    {
                        deltatResult2 = rowDeltatRow.RelativeRelaxation;
                        break; //there is table -> no interpolation
                    }
                    if (iRatioDeltatRow == 0)
                    {
                        if (Extension.IsLesser(deltat, rowDeltatRow.Deltat, 1e-9))
                        {
                            deltatResult2 = rowDeltatRow.RelativeRelaxation;
                            break;
                        }
                    }
                    else
                    {
                        IRatioDeltatTable lastRowDeltatRow = ratioRelaxationTable[iIndex2].DeltatTable[iRatioDeltatRow - 1];
                        if (Extension.IsGreater(deltat, lastRowDeltatRow.Deltat, 1e-9) &&
                            Extension.IsLesser(deltat, rowDeltatRow.Deltat, 1e-9))
                        {
                            deltatResult2 = lastRowDeltatRow.RelativeRelaxation +
                                (rowDeltatRow.RelativeRelaxation - lastRowDeltatRow.RelativeRelaxation) *
                                (deltat - lastRowDeltatRow.Deltat) / (rowDeltatRow.Deltat - lastRowDeltatRow.Deltat);
                            break;
                        }
                        if (iRatioDeltatRow == ratioRelaxationTable[iIndex2].DeltatTable.Count - 1
                          && Extension.IsGreater(deltat, rowDeltatRow.Deltat, 1e-9))
                        {
                            deltatResult2 = rowDeltatRow.RelativeRelaxation;
                            break;
                        }
                    }
                }
                // E.g. lower row result 0.4, upper row result 0.5 and weight 0.5 give 0.45.
                return deltaTResult + (deltatResult2 - deltaTResult) * interpolationRatio;
            }

            // Exact ratio match or ratio above the table: the single row's time value is the
            // result.
            result = deltaTResult;
            return result;
        }

        #endregion calculation
    }
}
