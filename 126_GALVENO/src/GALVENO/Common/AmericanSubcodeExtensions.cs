using GALVENO.StructModel.CodeEditions;

namespace GALVENO.Common
{
    /// <summary>
    /// Tells the design method of an American subcode: LRFD (load and resistance factor design)
    /// or ASD (allowable strength design), for the 2010, 2016 and 2022 editions of AISC 360.
    /// A subcode of neither kind (None, EN, the set of prequalified specifications) is neither.
    /// </summary>
    public static class AmericanSubcodeExtensions
    {
        public static bool IsLRFD(this AmericanSubcode subcode)
        {
            return subcode == AmericanSubcode.LRFD10
                || subcode == AmericanSubcode.LRFD16
                || subcode == AmericanSubcode.LRFD22;
        }

        public static bool IsASD(this AmericanSubcode subcode)
        {
            return subcode == AmericanSubcode.ASD10
                || subcode == AmericanSubcode.ASD16
                || subcode == AmericanSubcode.ASD22;
        }
    }
}
