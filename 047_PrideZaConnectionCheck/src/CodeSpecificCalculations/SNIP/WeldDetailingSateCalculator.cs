/*
 * Looks up the Russian-code minimum weld size from three thickness-banded tables, one per weld
 * type code, then caps it by the connected part thickness. Rows are matched on the exact
 * WeldTypeCode flag combination and ordered by Ryn. All three rows use double.MaxValue for Ryn, so
 * the first match in list order wins. Each table maps an upper bound on the thickest connected
 * part to a minimum size.
 */
using GALVENO.Connections.Data.Detailing;
using GALVENO.Geometry3D;
using GALVENO.ServiceTypes;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionCheck.Detailing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace PrideZa.ConnectionCheck.CodeSpecificCalculations.SNIP
{
    /// <summary>
    /// One table row: the weld type code it applies to, a welding type, an Ryn value used only for
    /// ordering, and the thickness bands.
    /// </summary>
    public class WeldConstraintTableSet
    {
        internal WeldTypeCode weldTypeCode { get; set; }
        internal WeldingTypeSNIP weldingTypeSNIP { get; set; }
        internal double Ryn { get; set; }
        internal IDictionary<double, double> WeldSizes { get; set; }

        public WeldConstraintTableSet(WeldTypeCode weldTypeCode, WeldingTypeSNIP weldingTypeSNIP, double Ryn, IDictionary <double, double> weldSizes)
        {
            this.weldTypeCode = weldTypeCode;
            this.weldingTypeSNIP = weldingTypeSNIP;
            this.Ryn = Ryn;
            this.WeldSizes = weldSizes;
        }
    }

    public static class WeldDetailingConstraintsTableSNIP
    {
        private static readonly IList<WeldConstraintTableSet> weldConstraintTableItems = new List<WeldConstraintTableSet>()
        {
            new WeldConstraintTableSet(
                WeldTypeCode.Fillet | WeldTypeCode.TwoSidesEqualSize,
                ConnectionBasicTypes.Data.WeldingTypeSNIP.AutomaticArcingElectrodeDuplex,
                double.MaxValue, // do not care about Ryn
                new Dictionary<double, double>() // the first double is a max. thickness of connected weld parts
                {
                    {0.006, 0.003 },
                    {0.011, 0.004 },
                    {0.017, 0.006 },
                    {0.023, 0.010 }, 
                    {0.033, 0.012 }, 
                    {double.MaxValue, 0.016 }
                }),
            new WeldConstraintTableSet(
                WeldTypeCode.Fillet | WeldTypeCode.OneSide,
                ConnectionBasicTypes.Data.WeldingTypeSNIP.AutomaticArcingElectrodeDuplex,
                double.MaxValue, // do not care about Ryn
                new Dictionary<double, double> // the first double is a max. thickness of connected weld parts
                {
                    {0.006, 0.003 },
                    {0.011, 0.005 },
                    {0.017, 0.008 },
                    {0.023, 0.012 },
                    {0.033, 0.016 },
                    {double.MaxValue, 0.022 }
                }),
            new WeldConstraintTableSet(
                WeldTypeCode.Butt,
                ConnectionBasicTypes.Data.WeldingTypeSNIP.AutomaticArcingElectrodeDuplex,
                double.MaxValue, // do not care about Ryn
                new Dictionary<double, double> // the first double is a max. thickness of connected weld parts
                {
                    {0.006, 0.003 },
                    {0.011, 0.005 },
                    {0.017, 0.008 },
                    {0.023, 0.012 },
                    {0.033, 0.016 },
                    {double.MaxValue, 0.022 }
                })
        };

        private static double GetWeldMinTableThickness(IWeldDetailingData weldDetailingData)
        {
            // Uses equality, not HasFlag, so a code with any extra or missing flag matches no row.
            // OrderBy is stable, so equal Ryn values keep list order.
            WeldConstraintTableSet? rowWeldConstraintTable = weldConstraintTableItems
                .Where(w => w.weldTypeCode == weldDetailingData.WeldTypeCode).ToList()
                .OrderBy(w => w.Ryn)
                .FirstOrDefault();

            if (rowWeldConstraintTable != null)
            {
                foreach (var rowWeldSizes in rowWeldConstraintTable.WeldSizes)
                {
                    // The test is strictly less than the bound, so a thickness equal to a bound
                    // falls into the next band. For a two-sided fillet, 0.011 skips the 0.011 band
                    // and gets 0.006 from the 0.017 band. Entries are read in enumeration order,
                    // which must stay ascending.
                    if (weldDetailingData.ConnPartsMaxThickness < rowWeldSizes.Key)
                    {
                        return rowWeldSizes.Value;
                    }
                }
            }

            // No matching row gives 0, and the capping in GetWeldMinThickness keeps it 0 for
            // non-negative thicknesses.
            return 0;
        }

        public static double GetWeldMinThickness(IWeldDetailingData weldDetailingData)
        {
            double weldMinTableThickness = GetWeldMinTableThickness(weldDetailingData);

            if (weldDetailingData.WeldTypeCode.IsOneSideFillet())
            {
                // For one-sided fillets the result never exceeds the thinnest connected part.
                return Math.Min(weldMinTableThickness, weldDetailingData.ConnPartsMinThickness);
            }
            else if (weldDetailingData.WeldTypeCode.HasFlag(WeldTypeCode.TwoSidesEqualSize))
            {
                // Equal two-sided welds are capped at the thinnest part divided by √2. A table
                // value of 0.006 with a thinnest part of 0.008 gives 0.008 / 1.414 ≈ 0.00566.
                return Math.Min(weldMinTableThickness, weldDetailingData.ConnPartsMinThickness / Math.Sqrt(2));
            }
            else
            {
                return weldMinTableThickness;
            }
        }
    }
}
