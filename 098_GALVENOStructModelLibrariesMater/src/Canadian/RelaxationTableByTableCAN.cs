/*
 * Relaxation data for prestressing steel, stored as editable tables instead of being computed from
 * a formula. CreateDefaultTable fills the tables from a RelaxationTableByCodeCAN on the same
 * material. It makes eleven stress-ratio rows, 0 to 0.9 in tenths and then 0.95. Each row holds a
 * final relaxation per unit stress and relative decrease values at twenty times. A single common
 * time list is also built at ratio 0.7. GetFinalRelaxation and GetRelativeDecreaseOfStress turn a
 * stress into a ratio of the material's comparative strength and look it up by linear
 * interpolation. UseCommonDeltatTable switches the time lookup to the common list, and the lookups
 * sort the lists in place before reading them.
 */
using GALVENO.DataModel;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.StructModel.Libraries.Material.Canadian
{
    /// <summary>
    /// RelaxationTableByTableCAN - tabulka relaxací - dodána uživatelem
    /// </summary>
    public class RelaxationTableByTableCAN : RelaxationTable, IRelaxationTableByTableCAN
    {
        #region Constructors and Destructors
        /// <summary>
        /// Inicializuje novou instanci třídy
        /// </summary>
        public RelaxationTableByTableCAN()
            : base()
        {
            // The parameterless constructor leaves both lists empty; the lookups below then return
            // 0.
            this.useCommonDeltatTable = false;
        }

        /// <summary>
        /// Inicializuje novou instanci třídy
        /// </summary>
        /// <param name="material">Nadřazený materiál</param>
        public RelaxationTableByTableCAN(IMatPrestressSteel material)
            : base(material)
        {
            this.useCommonDeltatTable = false;
            // With a parent material, the tables are filled at once from the code formula, so a
            // new table starts from the code values.
            this.CreateDefaultTable();
        }
		#endregion

		#region Private Fields

		/// <summary>
		/// Seznam poměrů průseku k dekrementu
		/// </summary>
		private List<IRatioRelaxationTable> ratioRelaxationTable = new List<IRatioRelaxationTable>();

        /// <summary>
		/// Použití společné tabulky pro výpočet dekrementu
		/// </summary>
		private bool useCommonDeltatTable;

        /// <summary>
		/// Tabulka pro všechny přočty dekrementu
		/// </summary>
		private IList<IRatioDeltatTable> commonDeltatTable = new List<IRatioDeltatTable>();
        #endregion

        #region Public Properties

        /// <summary>
        /// Tabulka poměrů průsaků
        /// </summary>
        public IList<IRatioRelaxationTable> RatioRelaxation
        {
            // Returns the live list, so callers can edit rows in place; Clone builds new row
            // objects instead of sharing them.
            get { return ratioRelaxationTable; }
        }

        /// <summary>
        /// Tabulka pro všechny přepočty dekrementu
        /// </summary>
        public IList<IRatioDeltatTable> CommonDeltatTable
        {
            // The live common list; it is read only when UseCommonDeltatTable is true.
            get { return commonDeltatTable; }
        }

        /// <summary>
        /// Použití společné tabulky pro výpočet dekrementu
        /// </summary>
        public bool UseCommonDeltatTable
        {
            get { return useCommonDeltatTable; }

            set
            {
                // Modify is called only when the value actually changes, so assigning the current
                // value has no effect.
                if (value != useCommonDeltatTable)
                {
                    useCommonDeltatTable = value;
                    this.Modify();
                }
            }
        }
        /// <summary>
        /// Ro=1000 - provází se s relaxační třídou
        /// </summary>
        public double Ro1000
        {
            get
            {
                // Final relaxation per unit stress at ratio 1. Ratio 1 lies above the last row
                // (0.95 by default), so that row's value is used.
                double stress = CalculateFinalRelaxataion(1) * 1;
                // Relative decrease at ratio 1 and 3,600,000 s (1000 hours). In per-ratio mode
                // this also reads the 0.95 row, where 3,600,000 is an exact time entry. The value
                // therefore follows the user's edits to the table.
                double ratioRelax = CalculateRelativeDecreaseOfStress(1, 1000 * 3600.0);
                // (1 MPa 1000 hod.)
                double ro1000 = stress * ratioRelax;

                return ro1000;
            }

            // The assigned value is discarded; Ro1000 is only derived from the tables.
            set {}
        }

        /// <summary>
        /// Relaxační třída materiálu
        /// </summary>
        public RelaxationClassTypeCAN RelaxationClass
        {
            get {
                // Without a material, the enum default is reported.
                if (this.Material == null) {
                    return default(RelaxationClassTypeCAN);
                }
                return(this.Material as IMatPrestressSteelCAN).RelaxationClass;
            }

            // The assigned value is discarded; the class always comes from the parent material.
            set {}
		}
        #endregion

        /// <summary>
        /// Vytvoření defaultní tabulky
        /// </summary>
        public void CreateDefaultTable()
        {
            // Without a material there is no comparative strength to scale by, so the existing
            // rows are kept untouched.
            if (Material == null)
                return;

            ratioRelaxationTable.Clear();
            // A code-based table on the same material supplies every value. The calls below pass
            // stresses, not ratios, so each ratio is multiplied by relaxCompareStress.
            RelaxationTableByCodeCAN tableCode = new RelaxationTableByCodeCAN(Material);
            double relaxCompareStress = Material.RelaxationComparativeStrength();
            // Times are in seconds and listed in ascending order, so that neighbouring entries
            // bracket any time between 0 and 1,800,000,000 s.
            double[] deltatValues = new double[] {
                0,
                120,
                180,
                300,
                600,
                1200,
                3600,       //1 hodina
                18000,      //5 hod
                72000,      //20 hod
                360000,     //100 hod
                720000,     //200 hod
                1800000,    //500 hod
                3600000,    //1000 hod
                8640000,    //100 dnů
                31536000,   //1 rok
                86400000,   //1000 dnů
                315360000,  //10 roků
                864000000,  //10000 dnů
                1576800000, //50 roků
                1800000000, //500000 hodin
            };

            // i runs from 0 to 10, giving ratios 0.0, 0.1 and so on up to 0.9. The eleventh step
            // is replaced by 0.95, so there is no row at 1.0.
            for (long i = 0; i <= 10; i++)
            {
                double ratio = i / 10.0;
                if (i == 10)
                    ratio = 0.95;
                RatioRelaxationTable tableRelax = new RatioRelaxationTable();
                tableRelax.Ratio = ratio;
                // Tabulka se pro následujicí vyhodnocení vždy násobí relax. napětím, proto zde je nejprve dělení.
                if (ratio.IsZero(1E-9))
                    tableRelax.FinalRelaxation = 0;
                else
                    tableRelax.FinalRelaxation = tableCode.FinalRelaxation(relaxCompareStress * ratio) / (relaxCompareStress * ratio);
                // Empties the row's time list first, so that it holds only the twenty times below.
                tableRelax.DeltatTable.Clear();
                foreach (double deltatValue in deltatValues)
                {
                    RatioDeltatTable tableDeltat = new RatioDeltatTable();
                    tableDeltat.Deltat = deltatValue;
                    // The relative decrease is stored as returned for that stress, without the
                    // division applied to FinalRelaxation above.
                    tableDeltat.RelativeRelaxation = tableCode.RelativeDecreaseOfStress(relaxCompareStress * ratio, deltatValue);
                    tableRelax.DeltatTable.Add(tableDeltat);
                }
                // Rows are added in rising ratio order, the order the lookups rely on after
                // sorting.
                ratioRelaxationTable.Add(tableRelax);
            }

            // Common deltat tabulka
            commonDeltatTable.Clear();
            foreach (double deltatValue in deltatValues)
            {
                RatioDeltatTable tableDeltat = new RatioDeltatTable();
                tableDeltat.Deltat = deltatValue;
                // The common list uses one fixed stress of 0.7 times the comparative strength for
                // every time.
                tableDeltat.RelativeRelaxation = tableCode.RelativeDecreaseOfStress(relaxCompareStress * 0.7, deltatValue);
                commonDeltatTable.Add(tableDeltat);
            }

            
        }

        /// <summary>
        /// Klonování
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // Both lists are rebuilt from new row objects, so editing the clone's rows does not
            // change this table.
            RelaxationTableByTableCAN newRelax = base.Clone() as RelaxationTableByTableCAN;
            newRelax.ratioRelaxationTable = new List<IRatioRelaxationTable>();
            foreach (var ratioRelax in ratioRelaxationTable)
            {
                RatioRelaxationTable newRelaxTable = new RatioRelaxationTable();
                newRelaxTable.FinalRelaxation = ratioRelax.FinalRelaxation;
                newRelaxTable.Ratio = ratioRelax.Ratio;
                foreach (var ratioDeltat in ratioRelax.DeltatTable)
                {
                    RatioDeltatTable newDeltatTable = new RatioDeltatTable();
                    newDeltatTable.Deltat = ratioDeltat.Deltat;
                    newDeltatTable.RelativeRelaxation = ratioDeltat.RelativeRelaxation;
                    newRelaxTable.DeltatTable.Add(newDeltatTable);
                }
                newRelax.ratioRelaxationTable.Add(newRelaxTable);
            }

            newRelax.commonDeltatTable = new List<IRatioDeltatTable>();
            foreach (var ratioDeltat in commonDeltatTable)
            {
                RatioDeltatTable newDeltatTable = new RatioDeltatTable();
                newDeltatTable.Deltat = ratioDeltat.Deltat;
                newDeltatTable.RelativeRelaxation = ratioDeltat.RelativeRelaxation;
                newRelax.commonDeltatTable.Add(newDeltatTable);
            }
            // The mode flag is copied straight into the field, without going through the setter.
            newRelax.useCommonDeltatTable = this.useCommonDeltatTable;
            return newRelax;
        }

        /// <summary>
        /// After loading, null lists are replaced by empty ones, so the lookups and Clone can
        /// iterate them without checks.
        /// </summary>
        public override void OnLoad()
        {
            base.OnLoad();
            if( this.ratioRelaxationTable == null)
                this.ratioRelaxationTable = new List<IRatioRelaxationTable>();
            if( this.commonDeltatTable == null)
                this.commonDeltatTable = new List<IRatioDeltatTable>();
        }

        /// <summary>
		/// Výpočet průsaku napětí
		/// </summary>
		/// <param name="stress">Konečné napětí</param>
		/// <returns></returns>
		protected override double GetFinalRelaxation(double stress)
        {
            // The stress is divided by the comparative strength, and the ratio is clamped to 0..1.
            // For example, a comparative strength of 1000 MPa and a stress of 700 MPa give ratio
            // 0.7. The 0.7 row's per-unit value is then multiplied by 700 MPa.
            if (Material == null)
                return 0;

            double RelaxCompareStress = Material.RelaxationComparativeStrength();
            double ratio = stress / RelaxCompareStress;
            if (Extension.IsGreater(ratio, 1, 1.0E-10)) ratio = 1;
            if (Extension.IsLesser(ratio, 0, 1.0E-10)) ratio = 0;
            return this.CalculateFinalRelaxataion(ratio) * stress;
        }

        /// <summary>
        /// Výpočet dekrementu pro daný čas a napětí
        /// </summary>
        /// <param name="stress">Napětí</param>
        /// <param name="deltat">Sekund - čas od počátku porušení</param>
        /// <returns>Dekrement</returns>
        protected override double GetRelativeDecreaseOfStress(double stress, double deltat)
        {
            if (Material == null)
                return 0;

            double RelaxCompareStress = Material.RelaxationComparativeStrength();
            double ratio = stress / RelaxCompareStress;
            // A ratio above 1 returns 1 at once here, rather than being clamped as in
            // GetFinalRelaxation.
            if (Extension.IsGreater(ratio, 1, 1.0E-10)) return 1;
            if (Extension.IsLesser(ratio, 0, 1.0E-10)) ratio = 0;
            return this.CalculateRelativeDecreaseOfStress(ratio, deltat);
        }

        /// <summary>
        /// Výpočet průsaku z poměru napětí
        /// </summary>
        /// <param name="ratio">Poměr napětí</param>
        /// <returns>Prúsak</returns>
        private double CalculateFinalRelaxataion(double ratio)
        {
            //Ratio is zero
            if (ratio.IsZero(1E-9)) return 0;
            // Sorting in place on every call keeps the scan valid even after rows are edited or
            // added out of order.
            ratioRelaxationTable.Sort();

            double modResultRelaxtion = 0;
            double modratio = 0;
            bool setfirstValue = true;
            foreach (RatioRelaxationTable ratioTable in ratioRelaxationTable.Cast<RatioRelaxationTable>())
            {
                double newRatio = ratioTable.Ratio;
                if (ratio.IsEqual(newRatio, 1E-9)) return ratioTable.FinalRelaxation;
                // A ratio below the first row gives 0. With the default table the first row is 0,
                // and a zero ratio already returned above.
                if (setfirstValue && ratio.IsLesser(newRatio, 1E-9)) return 0;
                if (!setfirstValue && ratio.IsGreater(modratio, 1E-9) && ratio.IsLesser(newRatio, 1E-9))
                {
                    //Poměr mezi dvěma hodnotami
                    double ratio1 = (ratio - modratio) / (newRatio - modratio);
                    // Linear blend between neighbouring rows. For example, ratio 0.75 between rows
                    // 0.7 and 0.8 gives ratio1 = 0.5, halfway between the two rows' values.
                    return (ratioTable.FinalRelaxation - modResultRelaxtion) * ratio1 + modResultRelaxtion;
                }
                modratio = newRatio;
                modResultRelaxtion = ratioTable.FinalRelaxation;
                setfirstValue = false;
            }

            // Ratios above the last row (0.95 by default) hold the last row value.
            return modResultRelaxtion;
        }

        /// <summary>
        /// Výpočet dekrementu pro 
        /// </summary>
        /// <param name="ratio">poměr</param>
        /// <param name="deltat">Čas od zatížení</param>
        /// <returns>Dekrement</returns>
        private double CalculateRelativeDecreaseOfStress(double ratio, double deltat)
        {
            //Pokud je zvolen jednostranný výpočet z jedné tabulky
            if (useCommonDeltatTable)
            {
                (commonDeltatTable as List<IRatioDeltatTable>).Sort();

                // Common mode ignores the ratio, and the zero checks below are not reached. A time
                // before the first entry gets the first value. A matching time gets its own value.
                // A time between two entries is interpolated, and a time past the last entry keeps
                // the last value.
                for (int i = 0; i < commonDeltatTable.Count; i++)
                {
                    IRatioDeltatTable ratioDeltatTable = commonDeltatTable[i];
                    if (deltat.IsEqual(ratioDeltatTable.Deltat, 1E-9))
                        return ratioDeltatTable.RelativeRelaxation;
                    if (i == 0)
                    {
                        if (deltat.IsLesser(ratioDeltatTable.Deltat, 1E-9))
                            return ratioDeltatTable.RelativeRelaxation;
                    }
                    else
                    {
                        IRatioDeltatTable modRatioDeltatTable = commonDeltatTable[i - 1];
                        if (deltat.IsGreater(modRatioDeltatTable.Deltat, 1E-9) && deltat.IsLesser(ratioDeltatTable.Deltat, 1E-9))
                        {
                            // For example, deltat 7200 s between 3600 and 18000 gives a weight of
                            // (7200 - 3600) / (18000 - 3600) = 0.25 toward the later value.
                            return modRatioDeltatTable.RelativeRelaxation + (ratioDeltatTable.RelativeRelaxation - modRatioDeltatTable.RelativeRelaxation) *
                                (deltat - modRatioDeltatTable.Deltat) / (ratioDeltatTable.Deltat - modRatioDeltatTable.Deltat);
                        }
                        if (i == commonDeltatTable.Count - 1 && deltat.IsGreater(ratioDeltatTable.Deltat, 1E-9) )
                        {
                            return ratioDeltatTable.RelativeRelaxation;
                        }
                    }
                }

                // Reached when the list is empty, among other cases.
                return 0;

            }

            //Ratio or difference of time is zero
            if (ratio.IsZero(1E-9) || deltat.IsZero(1E-9)) return 0;

            // Indices of the rows that bracket the ratio. secondIndex stays -1 for an exact match
            // or a ratio above the last row.
            int firstIndex = -1;
            int secondIndex = -1;
            //mod/new vyjadřuje časovou hladinu na které počítáme ratioRelax v závislosit na deltat
            ratioRelaxationTable.Sort();
            double ratioSec = 0;
            for (int ratioIt = 0; ratioIt < ratioRelaxationTable.Count; ratioIt++)
            {
                IRatioRelaxationTable newRatioTable = ratioRelaxationTable[ratioIt];
                if (ratio.IsEqual(newRatioTable.Ratio, 1E-9))
                {
                    firstIndex = ratioIt; break;
                }
                if (ratioIt == 0)
                {
                    // A ratio below the first row gives 0, as in CalculateFinalRelaxataion.
                    if (ratio.IsLesser(newRatioTable.Ratio, 1E-9))
                        return 0;
                }
                else
                {
                    IRatioRelaxationTable modRatioTable = ratioRelaxationTable[ratioIt - 1];
                    if (ratio.IsGreater(modRatioTable.Ratio, 1E-9) && ratio.IsLesser(newRatioTable.Ratio, 1E-9))
                    {
                        firstIndex = ratioIt - 1;
                        secondIndex = ratioIt;
                        // Weight of the upper row. For example, ratio 0.75 between 0.7 and 0.8
                        // gives 0.5.
                        ratioSec = (ratio - modRatioTable.Ratio) / (newRatioTable.Ratio - modRatioTable.Ratio);
                        break;
                    }
                }
            }

            // Ratios above the last row hold the last row.
            if (firstIndex < 0)
                firstIndex = ratioRelaxationTable.Count - 1;
            //Nelze najit odpovidajici cast v tabulce poměrū
            if (firstIndex < 0)
                return 0;

            // Each bracketing row is read along time with the same rules as common mode: hold
            // before the first time, interpolate between times, hold after the last time.
            double resultFinal = 0;
            double resultSecond = 0;
            (ratioRelaxationTable[firstIndex].DeltatTable as List<IRatioDeltatTable>).Sort();
            for (int deltatIt = 0; deltatIt < ratioRelaxationTable[firstIndex].DeltatTable.Count; deltatIt++)
            {
                IRatioDeltatTable deltatTable = ratioRelaxationTable[firstIndex].DeltatTable[deltatIt];
                if (deltat.IsEqual(deltatTable.Deltat, 1E-9))
                {
                    resultFinal = deltatTable.RelativeRelaxation;
                    break;
                }
                if (deltatIt == 0)
                {
                    if (deltat.IsLesser(deltatTable.Deltat, 1E-9))
                        resultFinal = deltatTable.RelativeRelaxation;
                }
                else
                {
                    IRatioDeltatTable modDeltatTable = ratioRelaxationTable[firstIndex].DeltatTable[deltatIt - 1];
                    if (deltat.IsGreater(modDeltatTable.Deltat, 1E-9) && deltat.IsLesser(deltatTable.Deltat, 1E-9))
                    {
                        resultFinal = modDeltatTable.RelativeRelaxation + (deltatTable.RelativeRelaxation - modDeltatTable.RelativeRelaxation) *
                            (deltat - modDeltatTable.Deltat) / (deltatTable.Deltat - modDeltatTable.Deltat);
                        break;
                    }
                    if (deltatIt == ratioRelaxationTable[firstIndex].DeltatTable.Count - 1 && deltat.IsGreater(deltatTable.Deltat, 1E-9))
                    {
                        resultFinal = deltatTable.RelativeRelaxation;
                    }
                }
            }

            // When two rows bracket the ratio, the two time results are blended with ratioSec. For
            // example, values of 0.02 and 0.04 at weight 0.5 give 0.03.
            if (secondIndex > -1)
            {
                (ratioRelaxationTable[secondIndex].DeltatTable as List<IRatioDeltatTable>).Sort();
                for (int deltatIt = 0; deltatIt < ratioRelaxationTable[secondIndex].DeltatTable.Count; deltatIt++)
                {
                    IRatioDeltatTable deltatTable =
                        ratioRelaxationTable[secondIndex].DeltatTable[deltatIt];
                    if (deltat.IsEqual(deltatTable.Deltat, 1E-9))
                    {
                        resultSecond = deltatTable.RelativeRelaxation;
                        break;
                    }
                    if (deltatIt == 0)
                    {
                        if (deltat.IsLesser(deltatTable.Deltat, 1E-9))
                            resultSecond = deltatTable.RelativeRelaxation;
                    }
                    else
                    {
                        IRatioDeltatTable modDeltatTable = ratioRelaxationTable[secondIndex].DeltatTable[deltatIt - 1];
                        if (deltat.IsGreater(modDeltatTable.Deltat, 1E-9) && deltat.IsLesser(deltatTable.Deltat, 1E-9))
                        {
                            resultSecond = modDeltatTable.RelativeRelaxation + (deltatTable.RelativeRelaxation - modDeltatTable.RelativeRelaxation) *
                                (deltat - modDeltatTable.Deltat) / (deltatTable.Deltat - modDeltatTable.Deltat);
                            break;
                        }
                        if (deltatIt == ratioRelaxationTable[secondIndex].DeltatTable.Count - 1 && deltat.IsGreater(deltatTable.Deltat, 1E-9))
                        {
                            resultSecond = deltatTable.RelativeRelaxation;
                        }
                    }
                }

                return resultFinal + (resultSecond - resultFinal) * ratioSec;
            }
            else
                return resultFinal;
        }
    }
}
