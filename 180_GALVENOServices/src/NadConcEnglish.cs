/*
 * Provides a British national annex variant of a concrete design-parameter strategy in which no
 * parameter is supported. Construction and RestoreValues both run InitValues, which leaves the
 * inherited values array empty, and CheckValues does nothing. Every bool-returning Get method
 * returns false after filling its out parameters with placeholders (zero, false, empty string,
 * NaN, or fixed stress defaults). Every double-returning Get method returns NaN, and every Set
 * method returns false without storing its arguments. Callers therefore need to check the returned
 * flag, or test for NaN, before trusting any value read from this annex.
 */
using GALVENO.Services.MemberData.Concrete.Ec2;

namespace GALVENO.Services
{
    namespace Setup
    {
        namespace Concrete
        {
            namespace Ec2
            {
                /// <summary>
                /// Holds no fields of its own. Its only state is the inherited values array, which
                /// InitValues replaces with a zero-length array, so no annex-specific value is
                /// kept.
                /// </summary>
                public class NadConcEnglish : NadStrategyConcrete
                {
                    #region constructors

                    /// <summary>
                    /// The base constructor runs first, then InitValues sets values to an empty
                    /// array, so a new instance is already in the same state that RestoreValues
                    /// produces.
                    /// </summary>
                    public NadConcEnglish() : base()
                    {
                        // nastav inicializacne hodnoty pre zakladne hodnoty podla zvoleneho
                        // Narodnej prilohy
                        this.InitValues();
                    }

                    #endregion

                    #region properties

                    public override NationalAnnexCode AnnexCode
                    {
                        // The code is a constant and does not depend on values, so it stays
                        // British after RestoreValues and after any rejected Set call.
                        get => NationalAnnexCode.British;
                    }

                    #endregion

                    #region public methods

                    public override void RestoreValues()
                    {
                        // Restoring reuses the constructor's InitValues, so a restored instance
                        // matches a freshly built one: values is again an empty array and every
                        // getter still reports no data.
                        this.InitValues();
                    }

                    /// <summary>
                    /// The body is empty, so the call never throws, never changes state and reports
                    /// nothing, whatever values currently holds.
                    /// </summary>
                    public override void CheckValues()
                    {
                        // tato procedura je zatial "prazdna", pretoze zatial nevedia, co je v britskej
                        // narodnej prilohe dovolene kontrolovat
                    }

                    /// <summary>
                    /// The false result is the signal to ignore value1 and value2. The zeros are
                    /// assigned only because C# requires every out parameter to be set before the
                    /// method returns.
                    /// </summary>
                    public override bool GetNA_GammaC(out double value1, out double value2)
                    {
                        // predvolene hodnoty
                        value1 = 0.0d;
                        value2 = 0.0d;

                        // pre UK je to N/A
                        return false;
                    }

                    /// <summary>
                    /// Both arguments are discarded and nothing is stored, so a later GetNA_GammaC
                    /// still returns false with zeros.
                    /// </summary>
                    public override bool SetNA_GammaC(double value1, double value2)
                    {
                        return false;
                    }

                    /// <summary>
                    /// NaN marks the value as unavailable. Test it with double.IsNaN, because NaN
                    /// == NaN is false and an equality check against NaN never matches.
                    /// </summary>
                    public override double GetNA_GammaSP()
                    {
                        // pre UK je to N/A
                        return double.NaN;
                    }

                    /// <summary>
                    /// The argument is ignored. The false result tells the caller the value was not
                    /// accepted, and GetNA_GammaSP keeps returning NaN.
                    /// </summary>
                    public override bool SetNA_GammaSP(double newValue)
                    {
                        return false;
                    }

                    /// <summary>
                    /// Follows the same pattern as GetNA_GammaC for the BLR variant: zeros in both
                    /// outputs and false as the result.
                    /// </summary>
                    public override bool GetNA_GammaC_BLR(out double value1, out double value2)
                    {
                        // predvolene hodnoty
                        value1 = 0.0d;
                        value2 = 0.0d;

                        // pre UK je to N/A
                        return false;
                    }

                    /// <summary>
                    /// Rejects the pair without storing it, so GetNA_GammaC_BLR is unaffected.
                    /// </summary>
                    public override bool SetNA_GammaC_BLR(double value1, double value2)
                    {
                        return false;
                    }

                    /// <summary>
                    /// Follows the same rule as GetNA_GammaSP: NaN means no value exists under this
                    /// annex.
                    /// </summary>
                    public override double GetNA_GammaSP_BLR()
                    {
                        return double.NaN;
                    }

                    /// <summary>
                    /// Ignores newValue and returns false, leaving GetNA_GammaSP_BLR at NaN.
                    /// </summary>
                    public override bool SetNA_GammaSP_BLR(double newValue)
                    {
                        return false;
                    }

                    /// <summary>
                    /// The codeEN1992_2 flag is never read, so true and false both give NaN.
                    /// </summary>
                    public override double GetNA_AlphaCT(bool codeEN1992_2)
                    {
                        // pre UK je to N/A
                        return double.NaN;
                    }

                    /// <summary>
                    /// Neither newValue nor codeEN1992_2 is used, so the call fails the same way
                    /// for either code selection.
                    /// </summary>
                    public override bool SetNA_AlphaCT(double newValue, bool codeEN1992_2)
                    {
                        return false;
                    }

                    /// <summary>
                    /// Returns NaN. A caller that multiplies this factor into a strength would
                    /// carry NaN through the whole result, so it must check the value first.
                    /// </summary>
                    public override double GetNA_AlphaCC_92_1_1()
                    {
                        // pre UK je to N/A
                        return double.NaN;
                    }

                    /// <summary>
                    /// Rejects the value and leaves all state unchanged.
                    /// </summary>
                    public override bool SetNA_AlphaCC_92_1_1(double newValue)
                    {
                        return false;
                    }

                    /// <summary>
                    /// Also returns NaN, independent of the EN 1992-1-1 counterpart above.
                    /// </summary>
                    public override double GetNA_AlphaCC_92_2()
                    {
                        // pre UK je to N/A
                        return double.NaN;
                    }

                    /// <summary>
                    /// The argument is dropped, so GetNA_AlphaCC_92_2 keeps returning NaN.
                    /// </summary>
                    public override bool SetNA_AlphaCC_92_2(double newValue)
                    {
                        return false;
                    }

                    /// <summary>
                    /// Returns NaN, the same as the other single-value getters in this annex.
                    /// </summary>
                    public override double GetNA_CoeffCrdc()
                    {
                        // pre UK je to N/A
                        return double.NaN;
                    }

                    /// <summary>
                    /// Returns false without storing anything.
                    /// </summary>
                    public override bool SetNA_CoeffCrdc(double newValue)
                    {
                        return false;
                    }

                    /// <summary>
                    /// Returns NaN, so any product or sum that includes this coefficient also
                    /// becomes NaN unless the caller checks it first.
                    /// </summary>
                    public override double GetNA_CoeffK1()
                    {
                        // pre UK je to N/A
                        return double.NaN;
                    }

                    /// <summary>
                    /// Rejects newValue, and GetNA_CoeffK1 is unaffected.
                    /// </summary>
                    public override bool SetNA_CoeffK1(double newValue)
                    {
                        return false;
                    }

                    /// <summary>
                    /// Returns NaN. A caller comparing an angle against this minimum gets false
                    /// from every relational test with NaN, so the comparison must be guarded.
                    /// </summary>
                    public override double GetNA_ThetaMin()
                    {
                        // pre UK je to N/A
                        return double.NaN;
                    }

                    /// <summary>
                    /// Ignores newValue and reports failure with false.
                    /// </summary>
                    public override bool SetNA_ThetaMin(double newValue)
                    {
                        return false;
                    }

                    /// <summary>
                    /// The false result, not the check flag, tells the caller there is no data. The
                    /// check value of false and alpha of 0.0 are placeholders only.
                    /// </summary>
                    public override bool GetNA_AlphaCw(out bool check, out double alpha)
                    {
                        // predvolene hodnoty
                        check = false;
                        alpha = 0.0d;

                        // pre UK je to N/A
                        return false;
                    }

                    /// <summary>
                    /// Neither check nor newValue is stored, and the method returns false.
                    /// </summary>
                    public override bool SetNA_AlphaCw(bool check, double newValue)
                    {
                        return false;
                    }

                    /// <summary>
                    /// expClass, prestressed and columnIndex are not read, so any combination,
                    /// including a negative or out-of-range columnIndex, gives false without an
                    /// exception.
                    /// </summary>
                    public override bool GetNA_7_3_1_Wmax_Ec2_1_1(ExposureClassEc2 expClass, bool prestressed,
                        int columnIndex, out bool active_wmax, out bool active_decompression,
                        out double wmax, out double decompression)
                    {
                        active_wmax = false;
                        active_decompression = false;
                        wmax = 0.0d;
                        decompression = 0.0d;

                        return false;
                    }

                    /// <summary>
                    /// All seven arguments are ignored, no validation is done, and false is
                    /// returned.
                    /// </summary>
                    public override bool SetNA_7_3_1_Wmax_Ec2_1_1(ExposureClassEc2 expClass, bool prestressed,
                        int columnIndex, bool active_wmax, bool active_decompression,
                        double wmax, double decompression)
                    {
                        return false;
                    }

                    /// <summary>
                    /// Unlike most getters here, the outputs are non-zero stresses in N/m². For
                    /// example, 275.0E06 N/m² divided by 1E06 mm² per m² gives 275 N/mm². The
                    /// result is still false, so the caller is not told these are annex values.
                    /// </summary>
                    public override bool GetNA_7_3_1_DeltaSigma_Ec2_1_1(out double deltaSigma1,
                        out double deltaSigma2, out double deltaSigma3)
                    {
                        // predvolene hodnoty
                        deltaSigma1 = 275.0E06; // 2.75E08 "275 [N/mm2]";
                        deltaSigma2 = 175.0E06; // 1.75E08 "175 [N/mm2]";
                        deltaSigma3 = 75.0E06;  // 7.5E07 and "75 [N/mm2]";

                        return false;
                    }

                    /// <summary>
                    /// Discards the three stresses, and the getter keeps returning its fixed
                    /// defaults regardless.
                    /// </summary>
                    public override bool SetNA_7_3_1_DeltaSigma_Ec2_1_1(double deltaSigma1, double deltaSigma2,
                        double deltaSigma3)
                    {
                        return false;
                    }

                    /// <summary>
                    /// check and all four values come back as false and zero, and the false result
                    /// means none of them applies.
                    /// </summary>
                    public override bool GetNA_MinLongReinfDist(out bool check, out double value1, out double value2,
                       out double value3, out double value4)
                    {
                        check = false;
                        value1 = 0.0d;
                        value2 = 0.0d;
                        value3 = 0.0d;
                        value4 = 0.0d;

                        // pre UK je to N/A
                        return false;
                    }

                    /// <summary>
                    /// None of the five arguments is stored, and the method returns false.
                    /// </summary>
                    public override bool SetNA_MinLongReinfDist(bool check, double value1, double value2,
                        double value3, double value4)
                    {
                        return false;
                    }

                    /// <summary>
                    /// Behaves the same as the Ec2_1_1 variant: inputs are unread, outputs are
                    /// cleared, and false is returned.
                    /// </summary>
                    public override bool GetNA_7_3_1_Wmax_Ec2_2(ExposureClassEc2 expClass,
                        bool prestressed, int columnIndex, out bool active_wmax,
                        out bool active_decompression, out double wmax, out double decompression)
                    {
                        active_wmax = false;
                        active_decompression = false;
                        wmax = 0.0d;
                        decompression = 0.0d;

                        // pre UK je to N/A
                        return false;
                    }

                    /// <summary>
                    /// All arguments are ignored, and the method returns false.
                    /// </summary>
                    public override bool SetNA_7_3_1_Wmax_Ec2_2(ExposureClassEc2 expClass,
                        bool prestressed, int columnIndex, bool active_wmax, bool active_decompression,
                        double wmax, double decompression)
                    {
                        return false;
                    }

                    /// <summary>
                    /// Fills the same 275, 175 and 75 N/mm² defaults, expressed in N/m², as the
                    /// Ec2_1_1 getter, again with a false result.
                    /// </summary>
                    public override bool GetNA_7_3_1_DeltaSigma_Ec2_2(out double deltaSigma1,
                        out double deltaSigma2, out double deltaSigma3)
                    {
                        // predvolene hodnoty
                        deltaSigma1 = 275.0E06; // 2.75E08 "275 [N/mm2]";
                        deltaSigma2 = 175.0E06; // 1.75E08 "175 [N/mm2]";
                        deltaSigma3 = 75.0E06;  // 7.5E07 and "75 [N/mm2]";

                        // pre UK je to N/A
                        return false;
                    }

                    /// <summary>
                    /// The three stresses are discarded, so GetNA_7_3_1_DeltaSigma_Ec2_2 keeps its
                    /// fixed defaults.
                    /// </summary>
                    public override bool SetNA_7_3_1_DeltaSigma_Ec2_2(double deltaSigma1, double deltaSigma2,
                        double deltaSigma3)
                    {
                        return false;
                    }

                    /// <summary>
                    /// pretens, level and expClass are not examined, so every protection level and
                    /// exposure class maps to the same empty, false answer.
                    /// </summary>
                    public override bool GetNA_7_3_1_WmaxValue_Ec2_2(bool pretens, PrestressProtectionLevelEc2 level,
                        ExposureClassEc2 expClass, out bool active_wmax, out bool active_decompression,
                        out double wmax, out double decompression)
                    {
                        active_wmax = false;
                        active_decompression = false;
                        wmax = 0.0d;
                        decompression = 0.0d;

                        return false;
                    }

                    /// <summary>
                    /// No argument is stored, and the method returns false.
                    /// </summary>
                    public override bool SetNA_7_3_1_WmaxValue_Ec2_2(bool pretens, PrestressProtectionLevelEc2 level,
                        ExposureClassEc2 expClass, bool active_wmax, bool active_decompression,
                        double wmax, double decompression)
                    {
                        return false;
                    }

                    /// <summary>
                    /// Returns false with check false and both values zero. No mandrel diameter is
                    /// defined for this annex in the code.
                    /// </summary>
                    public override bool GetNA_8_3_2_MinDiameterOfMandrel(out bool check, out double value1, out double value2)
                    {
                        // nastav nepouzite vystupy na nieco zmysluplne
                        check = false;
                        value1 = 0.0d;
                        value2 = 0.0d;

                        // ina narodna priloha, takze nemame vystupne vysledky
                        return false;
                    }

                    /// <summary>
                    /// Both values and the check flag are ignored.
                    /// </summary>
                    public override bool SetNA_8_3_2_MinDiameterOfMandrel(bool check, double value1, double value2)
                    {
                        // ina narodna priloha, takze nemame hodnoty na nastavenie
                        return false;
                    }

                    /// <summary>
                    /// Returns false, and the caller gets check false and zero diameters.
                    /// </summary>
                    public override bool GetNA_MinLongReinfDiamColumn(out bool check, out double value1, out double value2)
                    {
                        // nastav nepouzite vystupy na nieco zmysluplne
                        check = false;
                        value1 = 0.0d;
                        value2 = 0.0d;

                        // ina narodna priloha, takze nemame vystupne vysledky
                        return false;
                    }

                    /// <summary>
                    /// Returns false without storing anything.
                    /// </summary>
                    public override bool SetNA_MinLongReinfDiamColumn(bool check, double value1, double value2)
                    {
                        // ina narodna priloha, takze nemame hodnoty na nastavenie
                        return false;
                    }

                    /// <summary>
                    /// Returns false with zeroed percentages.
                    /// </summary>
                    public override bool GetNA_MinLongReinfPercColumn(out bool check, out double value1, out double value2)
                    {
                        // nastav nepouzite vystupy na nieco zmysluplne
                        check = false;
                        value1 = 0.0d;
                        value2 = 0.0d;

                        // ina narodna priloha, takze nemame vystupne vysledky
                        return false;
                    }

                    /// <summary>
                    /// Returns false, and the percentages are dropped.
                    /// </summary>
                    public override bool SetNA_MinLongReinfPercColumn(bool check, double value1, double value2)
                    {
                        // ina narodna priloha, takze nemame hodnoty na nastavenie
                        return false;
                    }

                    /// <summary>
                    /// Returns false with check false and zero distances.
                    /// </summary>
                    public override bool GetNA_MaxShearReinfDistColumn(out bool check, out double value1, out double value2)
                    {
                        // nastav nepouzite vystupy na nieco zmysluplne
                        check = false;
                        value1 = 0.0d;
                        value2 = 0.0d;

                        // ina narodna priloha, takze nemame vystupne vysledky
                        return false;
                    }

                    /// <summary>
                    /// Returns false, and nothing is stored.
                    /// </summary>
                    public override bool SetNA_MaxShearReinfDistColumn(bool check, double value1, double value2)
                    {
                        // ina narodna priloha, takze nemame hodnoty na nastavenie
                        return false;
                    }

                    /// <summary>
                    /// Has only one value output. It returns false with check false and value1
                    /// zero.
                    /// </summary>
                    public override bool GetNA_MaxLongReinfPercBeam(out bool check, out double value1)
                    {
                        // nastav nepouzite vystupy na nieco zmysluplne
                        check = false;
                        value1 = 0.0d;

                        // ina narodna priloha, takze nemame vystupne vysledky
                        return false;
                    }

                    /// <summary>
                    /// Returns false, and value1 is ignored.
                    /// </summary>
                    public override bool SetNA_MaxLongReinfPercBeam(bool check, double value1)
                    {
                        // ina narodna priloha, takze nemame hodnoty na nastavenie
                        return false;
                    }

                    /// <summary>
                    /// Returns false with check false and value1 zero.
                    /// </summary>
                    public override bool GetNA_MinShearReinfPercBeam(out bool check, out double value1)
                    {
                        // nastav nepouzite vystupy na nieco zmysluplne
                        check = false;
                        value1 = 0.0d;

                        // ina narodna priloha, takze nemame vystupne vysledky
                        return false;
                    }

                    /// <summary>
                    /// Returns false, and value1 is ignored.
                    /// </summary>
                    public override bool SetNA_MinShearReinfPercBeam(bool check, double value1)
                    {
                        // ina narodna priloha, takze nemame hodnoty na nastavenie
                        return false;
                    }

                    /// <summary>
                    /// pairIndex is neither range-checked nor used, so any index returns false with
                    /// cleared outputs.
                    /// </summary>
                    public override bool GetNA_MaxShearReinfDistBeam(int pairIndex, out bool check, out double value1,
                        out double value2)
                    {
                        // nastav nepouzite vystupy na nieco zmysluplne
                        check = false;
                        value1 = 0.0d;
                        value2 = 0.0d;

                        // ina narodna priloha, takze nemame vystupne vysledky
                        return false;
                    }

                    /// <summary>
                    /// Takes check before pairIndex, the reverse of the getter's order, so argument
                    /// order matters when calling. Nothing is stored either way.
                    /// </summary>
                    public override bool SetNA_MaxShearReinfDistBeam(bool check, int pairIndex, double value1, double value2)
                    {
                        // ina narodna priloha, takze nemame hodnoty na nastavenie
                        return false;
                    }

                    /// <summary>
                    /// pairIndex is unused, so every index gives false, check false and zero
                    /// distances.
                    /// </summary>
                    public override bool GetNA_MaxShearReinfTransDist(int pairIndex, out bool check, out double value1,
                        out double value2)
                    {
                        // nastav nepouzite vystupy na nieco zmysluplne
                        check = false;
                        value1 = 0.0d;
                        value2 = 0.0d;

                        // ina narodna priloha, takze nemame vystupne vysledky
                        return false;
                    }

                    /// <summary>
                    /// Takes check before pairIndex, like SetNA_MaxShearReinfDistBeam, and stores
                    /// neither of them.
                    /// </summary>
                    public override bool SetNA_MaxShearReinfTransDist(bool check, int pairIndex, double value1, double value2)
                    {
                        // ina narodna priloha, takze nemame hodnoty na nastavenie
                        return false;
                    }

                    /// <summary>
                    /// All six coefficients are ignored, and false is returned.
                    /// </summary>
                    public override bool SetNA_5_5_Coeffs(double k1, double k2, double k3, double k4,
                        double k5, double k6)
                    {
                        // ina narodna priloha, takze nemame hodnoty na nastavenie
                        return false;
                    }

                    /// <summary>
                    /// Numeric outputs are NaN rather than zero here, and each text companion k1s
                    /// to k4s is an empty string, while k5 and k6 have no text companion. A caller
                    /// displaying these should check the false result before formatting NaN.
                    /// </summary>
                    public override bool GetNA_5_5_Coeffs(out double k1, out string k1s, out double k2,
                        out string k2s, out double k3, out string k3s, out double k4, out string k4s,
                        out double k5, out double k6)
                    {
                        // nastav nepouzite vystupy na nieco zmysluplne
                        k1 = double.NaN;
                        k1s = string.Empty;
                        k2 = double.NaN;
                        k2s = string.Empty;
                        k3 = double.NaN;
                        k3s = string.Empty;
                        k4 = double.NaN;
                        k4s = string.Empty;
                        k5 = double.NaN;
                        k6 = double.NaN;

                        // ina narodna priloha, takze nemame vystupne vysledky
                        return false;
                    }

                    #endregion

                    #region private methods

                    // nastav vnorene hodnoty na ich zaciatocne default hodnoty, ktore su dane
                    // vybranou Narodnou prilohou
                    private void InitValues()
                    {
                        // vlastne ziadne hodnoty nepotrebujeme
                        this.values = new NadValueBase[0];
                    }

                    #endregion
                }
            }
        }
    }
}
