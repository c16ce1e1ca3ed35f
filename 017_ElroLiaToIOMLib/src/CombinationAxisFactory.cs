/*
 * Abstract base that turns load combinations read through a native combinations pointer into
 * CombiInput objects. CreateFactory is the entry point: it accepts only the ECEN country code and
 * returns the Eurocode subclass, passing it the version numbers, the combinations pointer and the
 * load-case list. Subclasses supply CreateInternal, and GetCombinationName names each combination,
 * falling back to a name generated from its uid and type. Cleanup runs ReleaseResources only on
 * the explicit Dispose path.
 */
using System;
using System.Collections.Generic;
using ElroLia;
using ElroLiaToIOMLib;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;

namespace ElroLiaToIOMLib
{
    /// <summary>
    /// Converts IElroLiaLoadCombination to CombiInput
    /// </summary>
    public abstract partial class CombinationAxisFactory : IDisposable
    {
        #region fields

        /// <summary>
        /// Raw native pointer received from CreateFactory; dereferencing it is only valid while the
        /// native object it points to is alive.
        /// </summary>
        private unsafe IElroLiaLoadCombinations* m_avmCombinations;
        /// <summary>
        /// Major and minor version of the source model, as passed to CreateFactory.
        /// </summary>
        private int m_avmMajorVersion;
        private int m_avmMinorVersion;
        /// <summary>
        /// Load-case list passed to CreateFactory.
        /// </summary>
        private IList<LoadCase> m_loadCases;

        #endregion fields

        #region methods

        /// <summary>
        /// Builds the country-specific combination object for the given id and source combination
        /// type.
        /// </summary>
        protected abstract CombiInput CreateInternal(int id, ECombinationType avmCombinationType);

        /// <summary>
        /// Throws ArgumentException naming the countryCode parameter for every code except ECEN, so
        /// SIA is rejected here even though LoadGroupAxisFactory accepts it.
        /// </summary>
        public static unsafe CombinationAxisFactory CreateFactory(CountryCode countryCode, int avmMajorVersion, int avmMinorVersion, IElroLiaLoadCombinations* avmCombinations, IList<LoadCase> loadCases)
        {
            if (countryCode != CountryCode.ECEN) {
                throw new ArgumentException(string.Format("{0} is not supported code", countryCode), "countryCode");
            }
            return new CombinationAxisFactoryEc(avmMajorVersion, avmMinorVersion, avmCombinations, loadCases);
        }

        /// <summary>
        /// Reads the BSTR through the _bstr_t wrapper; a null BSTR leaves nameResult null, and the
        /// generated name below is used instead.
        /// </summary>
        private unsafe string GetCombinationName(_bstr_t* name, int uid, ECombinationType avmCombinationType)
        {
            string nameResult = null;
            if (*name->GetBSTR() != null) {
                nameResult = new string(*name->GetBSTR());
                // A name made of a single NUL character counts as unnamed and becomes "CB" plus
                // the uid, e.g. uid 7 gives "CB7"; that result is not whitespace, so the
                // type-based fallback below is skipped.
                if (nameResult.Length == 1 && nameResult[0] == '\0') {
                    nameResult = string.Format("CB{0}", uid);
                }
            }
            // Null, empty or whitespace-only names become "CO<uid> <suffix>", e.g. uid 12 of type
            // CT_SLS_FREQUENT gives "CO12 /SLS freq".
            if (string.IsNullOrWhiteSpace(nameResult)) {
                string type;
                switch (avmCombinationType) {
                case ECombinationType.CT_SLS_CHARACTERISTIC:
                    type = "/SLS char";
                    break;
                case ECombinationType.CT_SLS_FREQUENT:
                    type = "/SLS freq";
                    break;
                case ECombinationType.CT_SLS_QUASIPERMANENT:
                    type = "/SLS quasi";
                    break;
                case ECombinationType.CT_ULS:
                    type = "/ULS";
                    break;
                case ECombinationType.CT_ULS_SEISMIC:
                    type = "/ULS seism";
                    break;
                case ECombinationType.CT_ULS_ACCIDENTAL:
                    type = "/ULS acc";
                    break;
                // CT_ULS_ALL and any unlisted type share the plain "/ULS" suffix with CT_ULS.
                case ECombinationType.CT_ULS_ALL:
                    type = "/ULS";
                    break;
                default:
                    type = "/ULS";
                    break;
                }
                nameResult = string.Format("CO{0} {1}", uid, type);
            }
            // Keeps this instance reachable by the garbage collector until the method returns.
            GC.KeepAlive(this);
            return nameResult;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Resources are released only when disposing is true; a call with false does nothing.
            if (disposing) {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Finalization is suppressed because cleanup has already run.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion methods
    }
}
