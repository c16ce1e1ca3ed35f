using ElroLia;

namespace ElroLiaToIOMLib
{
    /// <summary>
    /// Reads the values of a native cross-section or material for the converters (dimensions in
    /// metres, angles in radians, material values in ElroLia's units).
    /// </summary>
    internal static unsafe class Input
    {
        public static string GetCssName(IElroLiaCrossSection* css) => GetString(css->GetName());

        public static ECrossSectionShape GetShape(IElroLiaCrossSection* css) => css->GetShape();

        public static ECrossSectionProcess GetProcess(IElroLiaCrossSection* css) => css->GetProcess();

        public static double GetH(IElroLiaCrossSection* css) => css->GetH();

        public static double GetB(IElroLiaCrossSection* css) => css->GetB();

        public static double GetFlT(IElroLiaCrossSection* css) => css->GetFlangeThickness();

        public static double GetWebT(IElroLiaCrossSection* css) => css->GetWebThickness();

        public static double GetBottomFlB(IElroLiaCrossSection* css) => css->GetBottomFlangeWidth();

        public static double GetBottomFlT(IElroLiaCrossSection* css) => css->GetBottomFlangeThickness();

        public static double GetBoxWebT(IElroLiaCrossSection* css) => css->GetBoxWebThickness();

        public static double GetR(IElroLiaCrossSection* css) => css->GetR();

        public static double GetR2(IElroLiaCrossSection* css) => css->GetR2();

        public static double GetAlpha(IElroLiaCrossSection* css) => css->GetAlpha();

        public static double GetCrossSectionDist(IElroLiaCrossSection* css) => css->GetDistance();

        public static ELongBoolean GetLogVar(IElroLiaCrossSection* css) => css->GetLogicalFlag();

        public static int GetMatNumber(IElroLiaMaterial* material) => material->GetNumber();

        public static EMaterialType GetMatType(IElroLiaMaterial* material) => material->GetMaterialType();

        public static string GetMatName(IElroLiaMaterial* material) => GetString(material->GetName());

        public static double GetE(IElroLiaMaterial* material) => material->GetE();

        public static double GetG(IElroLiaMaterial* material) => material->GetG();

        public static double GetNu(IElroLiaMaterial* material) => material->GetNu();

        public static double GetRho(IElroLiaMaterial* material) => material->GetRho();

        public static double GetAlphaT(IElroLiaMaterial* material) => material->GetAlphaT();

        public static double GetFy(IElroLiaMaterial* material) => material->GetFy();

        public static double GetFu(IElroLiaMaterial* material) => material->GetFu();

        public static double GetFy40(IElroLiaMaterial* material) => material->GetFy40();

        public static double GetFu40(IElroLiaMaterial* material) => material->GetFu40();

        public static double GetFck(IElroLiaMaterial* material) => material->GetFck();

        /// <summary>
        /// The text of a native string, null when it holds none.
        /// </summary>
        public static string GetString(_bstr_t text)
        {
            char* chars = *text.GetBSTR();
            return chars == null ? null : new string(chars);
        }
    }
}
