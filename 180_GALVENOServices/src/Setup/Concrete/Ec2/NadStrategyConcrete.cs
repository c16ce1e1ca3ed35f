using GALVENO.Services.MemberData.Concrete.Ec2;

namespace GALVENO.Services.Setup.Concrete.Ec2
{
    /// <summary>
    /// A value that a national annex strategy keeps for one nationally set parameter.
    /// </summary>
    public abstract class NadValueBase
    {
    }

    /// <summary>
    /// The nationally determined parameters of EN 1992 as one national annex gives them. Each
    /// annex has its own strategy; a getter returns false (or NaN) where the annex sets no value,
    /// a setter returns false where the annex does not let the value be changed.
    /// </summary>
    public abstract class NadStrategyConcrete
    {
        /// <summary>
        /// The values the annex keeps, set by the strategy to the annex's defaults.
        /// </summary>
        protected NadValueBase[] values;

        protected NadStrategyConcrete()
        {
        }

        /// <summary>
        /// The annex this strategy stands for.
        /// </summary>
        public abstract NationalAnnexCode AnnexCode { get; }

        /// <summary>
        /// Sets the annex's values back to its defaults.
        /// </summary>
        public abstract void RestoreValues();

        /// <summary>
        /// Checks the kept values against what the annex allows.
        /// </summary>
        public abstract void CheckValues();

        public abstract bool GetNA_GammaC(out double value1, out double value2);
        public abstract bool SetNA_GammaC(double value1, double value2);
        public abstract double GetNA_GammaSP();
        public abstract bool SetNA_GammaSP(double newValue);
        public abstract bool GetNA_GammaC_BLR(out double value1, out double value2);
        public abstract bool SetNA_GammaC_BLR(double value1, double value2);
        public abstract double GetNA_GammaSP_BLR();
        public abstract bool SetNA_GammaSP_BLR(double newValue);
        public abstract double GetNA_AlphaCT(bool codeEN1992_2);
        public abstract bool SetNA_AlphaCT(double newValue, bool codeEN1992_2);
        public abstract double GetNA_AlphaCC_92_1_1();
        public abstract bool SetNA_AlphaCC_92_1_1(double newValue);
        public abstract double GetNA_AlphaCC_92_2();
        public abstract bool SetNA_AlphaCC_92_2(double newValue);
        public abstract double GetNA_CoeffCrdc();
        public abstract bool SetNA_CoeffCrdc(double newValue);
        public abstract double GetNA_CoeffK1();
        public abstract bool SetNA_CoeffK1(double newValue);
        public abstract double GetNA_ThetaMin();
        public abstract bool SetNA_ThetaMin(double newValue);
        public abstract bool GetNA_AlphaCw(out bool check, out double alpha);
        public abstract bool SetNA_AlphaCw(bool check, double newValue);

        public abstract bool GetNA_7_3_1_Wmax_Ec2_1_1(ExposureClassEc2 expClass, bool prestressed,
            int columnIndex, out bool active_wmax, out bool active_decompression,
            out double wmax, out double decompression);
        public abstract bool SetNA_7_3_1_Wmax_Ec2_1_1(ExposureClassEc2 expClass, bool prestressed,
            int columnIndex, bool active_wmax, bool active_decompression,
            double wmax, double decompression);
        public abstract bool GetNA_7_3_1_DeltaSigma_Ec2_1_1(out double deltaSigma1,
            out double deltaSigma2, out double deltaSigma3);
        public abstract bool SetNA_7_3_1_DeltaSigma_Ec2_1_1(double deltaSigma1, double deltaSigma2,
            double deltaSigma3);
        public abstract bool GetNA_MinLongReinfDist(out bool check, out double value1, out double value2,
            out double value3, out double value4);
        public abstract bool SetNA_MinLongReinfDist(bool check, double value1, double value2,
            double value3, double value4);
        public abstract bool GetNA_7_3_1_Wmax_Ec2_2(ExposureClassEc2 expClass,
            bool prestressed, int columnIndex, out bool active_wmax,
            out bool active_decompression, out double wmax, out double decompression);
        public abstract bool SetNA_7_3_1_Wmax_Ec2_2(ExposureClassEc2 expClass,
            bool prestressed, int columnIndex, bool active_wmax, bool active_decompression,
            double wmax, double decompression);
        public abstract bool GetNA_7_3_1_DeltaSigma_Ec2_2(out double deltaSigma1,
            out double deltaSigma2, out double deltaSigma3);
        public abstract bool SetNA_7_3_1_DeltaSigma_Ec2_2(double deltaSigma1, double deltaSigma2,
            double deltaSigma3);
        public abstract bool GetNA_7_3_1_WmaxValue_Ec2_2(bool pretens, PrestressProtectionLevelEc2 level,
            ExposureClassEc2 expClass, out bool active_wmax, out bool active_decompression,
            out double wmax, out double decompression);
        public abstract bool SetNA_7_3_1_WmaxValue_Ec2_2(bool pretens, PrestressProtectionLevelEc2 level,
            ExposureClassEc2 expClass, bool active_wmax, bool active_decompression,
            double wmax, double decompression);

        public abstract bool GetNA_8_3_2_MinDiameterOfMandrel(out bool check, out double value1, out double value2);
        public abstract bool SetNA_8_3_2_MinDiameterOfMandrel(bool check, double value1, double value2);
        public abstract bool GetNA_MinLongReinfDiamColumn(out bool check, out double value1, out double value2);
        public abstract bool SetNA_MinLongReinfDiamColumn(bool check, double value1, double value2);
        public abstract bool GetNA_MinLongReinfPercColumn(out bool check, out double value1, out double value2);
        public abstract bool SetNA_MinLongReinfPercColumn(bool check, double value1, double value2);
        public abstract bool GetNA_MaxShearReinfDistColumn(out bool check, out double value1, out double value2);
        public abstract bool SetNA_MaxShearReinfDistColumn(bool check, double value1, double value2);
        public abstract bool GetNA_MaxLongReinfPercBeam(out bool check, out double value1);
        public abstract bool SetNA_MaxLongReinfPercBeam(bool check, double value1);
        public abstract bool GetNA_MinShearReinfPercBeam(out bool check, out double value1);
        public abstract bool SetNA_MinShearReinfPercBeam(bool check, double value1);
        public abstract bool GetNA_MaxShearReinfDistBeam(int pairIndex, out bool check, out double value1,
            out double value2);
        public abstract bool SetNA_MaxShearReinfDistBeam(bool check, int pairIndex, double value1, double value2);
        public abstract bool GetNA_MaxShearReinfTransDist(int pairIndex, out bool check, out double value1,
            out double value2);
        public abstract bool SetNA_MaxShearReinfTransDist(bool check, int pairIndex, double value1, double value2);
        public abstract bool SetNA_5_5_Coeffs(double k1, double k2, double k3, double k4,
            double k5, double k6);
        public abstract bool GetNA_5_5_Coeffs(out double k1, out string k1s, out double k2,
            out string k2s, out double k3, out string k3s, out double k4, out string k4s,
            out double k5, out double k6);
    }
}
