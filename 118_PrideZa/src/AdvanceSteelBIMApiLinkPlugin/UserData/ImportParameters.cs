using PrideZa.AdvanceSteelBIMApiLinkPlugin.utils;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin.UserData
{
    /// <summary>
    /// User-defined settings for the import
    /// </summary>
    internal class ImportParameters
    {
        /// <summary>
        /// How to handle the global axes orientation
        /// </summary>
        public GlobalAxesOrientation GlobalAxesOrientation { get; set; }

        public ImportParameters(GlobalAxesOrientation globalAxesOrientation)
        {
            this.GlobalAxesOrientation = globalAxesOrientation;
        }
    }
}
