using System;
using System.Collections.Generic;
using GALVENO.Analysis;
using GALVENO.Services.Concrete.ServicePoint.Calculations;

namespace GALVENO.Services.Setup
{
    /// <summary>
    /// Crack width table of EN 1992-1-1 table 7.1N and EN 1992-2 table 7.101N: limits by the rows
    /// of exposure classes (First X0, XC1; Second XC2 to XC4; Third XD, XS) for reinforced members
    /// and members with unbonded tendons (quasi-permanent combination) and for members with bonded
    /// tendons (frequent combination; decompression under the quasi-permanent combination for
    /// XC2 to XC4 and under the frequent one for XD, XS). The decompression value is the depth of
    /// concrete in compression around the tendons (7.3.1(5)).
    /// </summary>
    [Serializable]
    public class SetupTable_W_max_1992 : SetupTable_W_max
    {
        /// <summary>
        /// The recommended limits of the other cells of the tables (0.3 mm and 0.2 mm).
        /// </summary>
        protected const double W_03 = 0.0003;
        protected const double W_02 = 0.0002;

        public SetupTable_W_max_1992() : base()
        {
        }

        /// <param name="x0_XC1_PCU">limit of X0, XC1 for reinforced members and members with unbonded tendons</param>
        /// <param name="decompression">depth of concrete in compression around bonded tendons</param>
        public SetupTable_W_max_1992(double x0_XC1_PCU, double decompression)
            : base(CreateList(x0_XC1_PCU, W_03, W_03, W_02, W_02, decompression))
        {
        }

        public SetupTable_W_max_1992(List<CrackWidthTableValue> calculationList) : base(calculationList)
        {
        }

        /// <summary>
        /// The older form: the five crack width limits (value1 to value3 X0/XC1, XC2-XC4, XD/XS for
        /// reinforced members; value4, value5 X0/XC1, XC2-XC4 for bonded tendons) and the
        /// decompression value.
        /// </summary>
        public SetupTable_W_max_1992(Setup5Values<double, double, double, double, double> oldValues, double decompression)
            : base(CreateList(oldValues.value1, oldValues.value2, oldValues.value3, oldValues.value4, oldValues.value5, decompression))
        {
        }

        /// <summary>
        /// The rows of the table from its six cells.
        /// </summary>
        internal static List<CrackWidthTableValue> CreateList(double rcX0XC1, double rcXC, double rcXDXS,
            double bondedX0XC1, double bondedXC, double decompression)
        {
            TableEc2_7_1N_AND_7_101N rc = TableEc2_7_1N_AND_7_101N.Table_7_1N;
            TableEc2_7_1N_AND_7_101N bonded = TableEc2_7_1N_AND_7_101N.Table_7_1N_Prestressed;
            TypeSLSCrackWidthCheck crack = TypeSLSCrackWidthCheck.CrackWidthCalculation;
            TypeSLSCrackWidthCheck decomp = TypeSLSCrackWidthCheck.DecompressionCalculation;

            return new List<CrackWidthTableValue>
            {
                new CrackWidthTableValue(CrackWidthTableRow.First, rc, CombinationType.QuasiPermanent, crack, rcX0XC1),
                new CrackWidthTableValue(CrackWidthTableRow.Second, rc, CombinationType.QuasiPermanent, crack, rcXC),
                new CrackWidthTableValue(CrackWidthTableRow.Third, rc, CombinationType.QuasiPermanent, crack, rcXDXS),

                new CrackWidthTableValue(CrackWidthTableRow.First, bonded, CombinationType.Frequent, crack, bondedX0XC1),
                new CrackWidthTableValue(CrackWidthTableRow.Second, bonded, CombinationType.Frequent, crack, bondedXC),
                new CrackWidthTableValue(CrackWidthTableRow.Second, bonded, CombinationType.QuasiPermanent, decomp, decompression),
                new CrackWidthTableValue(CrackWidthTableRow.Third, bonded, CombinationType.Frequent, decomp, decompression),
            };
        }
    }

    /// <summary>
    /// Crack width table of the German (and Austrian) national annex: its own defaults, the
    /// limits of table 7.1N with 0.4 mm for X0, XC1 and a decompression depth of 0.1 m (7.3.1(5)
    /// of the annex).
    /// </summary>
    [Serializable]
    public class SetupTable_W_max_1992_DIN : SetupTable_W_max
    {
        public SetupTable_W_max_1992_DIN()
            : base(SetupTable_W_max_1992.CreateList(0.0004, 0.0003, 0.0003, 0.0002, 0.0002, 0.1))
        {
        }

        public SetupTable_W_max_1992_DIN(List<CrackWidthTableValue> calculationList) : base(calculationList)
        {
        }

        /// <summary>
        /// The older form, as SetupTable_W_max_1992 reads it.
        /// </summary>
        public SetupTable_W_max_1992_DIN(Setup5Values<double, double, double, double, double> oldValues, double decompression)
            : base(SetupTable_W_max_1992.CreateList(oldValues.value1, oldValues.value2, oldValues.value3, oldValues.value4, oldValues.value5, decompression))
        {
        }
    }
}
