/*
 * Eurocode variant of the combination factory, created only through
 * CombinationAxisFactory.CreateFactory for the ECEN code. Its constructor hands every input to the
 * base, and GetCombinationType translates source combination types into TypeOfCombiEC values.
 */
using ElroLia;
using ElroLiaToIOMLib;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;
using System.Collections.Generic;

namespace ElroLiaToIOMLib
{
    /// <summary>
    /// Converts IElroLiaLoadCombination to CombiEc
    /// </summary>
    internal partial class CombinationAxisFactoryEc : CombinationAxisFactory
    {
        /// <summary>
        /// Internal, so callers outside the assembly obtain it through CreateFactory.
        /// </summary>
        internal unsafe CombinationAxisFactoryEc(int avmMajorVersion, int avmMinorVersion, IElroLiaLoadCombinations* avmCombinations, IList<LoadCase> loadCases)
            : base(avmMajorVersion, avmMinorVersion, avmCombinations, loadCases)
        { }


        #region methods

        /// <summary>
        /// Maps each listed SLS and ULS type one-to-one; CT_ULS_ALL and any other value fall
        /// through to ULS, in line with the "/ULS" suffix the base gives those types in generated
        /// names.
        /// </summary>
        private TypeOfCombiEC GetCombinationType(ECombinationType avmCombinationType)
        {
            switch (avmCombinationType) {
            case ECombinationType.CT_SLS_CHARACTERISTIC:
                return TypeOfCombiEC.SLS_Char;
            case ECombinationType.CT_SLS_FREQUENT:
                return TypeOfCombiEC.SLS_Freq;
            case ECombinationType.CT_SLS_QUASIPERMANENT:
                return TypeOfCombiEC.SLS_Quasi;
            case ECombinationType.CT_ULS:
                return TypeOfCombiEC.ULS;
            case ECombinationType.CT_ULS_SEISMIC:
                return TypeOfCombiEC.Seismic;
            case ECombinationType.CT_ULS_ACCIDENTAL:
                return TypeOfCombiEC.Accidental;
            }
            return TypeOfCombiEC.ULS;
        }
    }
    #endregion methods
}
