/*
 * Abstract base for importers that read objects of type T from a CSi model, keyed by string
 * identifiers; it keeps the model API handle and a unit converter for subclasses to use.
 */
using SyneLin.OpenModel.Message;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Importers;
using PrideZa.CSiLink.Utils;
using PrideZa.Diagnostics;
using PrideZa.Plugin;

namespace PrideZa.CSiLink.Importers
{
    /// <summary>
    /// Base importer.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    internal abstract class BaseImporter<T> : StringIdentifierImporter<T> where T : IIdeaObject
    {
        #region private fields

        /// <summary>
        /// Passed in rather than created here, so subclasses read whatever unit system the
        /// converter was last updated to.
        /// </summary>
        protected readonly UnitConverter _converter;

        #endregion


        #region protected properties

        protected CSiAPIv1.cSapModel Model { get; }

        #endregion


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="model"></param>
        protected BaseImporter(CSiAPIv1.cSapModel model, UnitConverter unitConverter)
        {
            Model = model;
            _converter = unitConverter;
        }
    }
}
