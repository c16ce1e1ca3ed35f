/*
 * Returns the part of a result key before its last slash, trimmed.
 */
namespace ModelExchanger.Tortetra.Conversion.Implementation.ResultsExport {
    public sealed class Member2DNameExtractionService : IMember2DNameExtractionService {
        public string ExtractMember2DName(string key) {
            // A key without a slash throws, since LastIndexOf returns -1.
            return key.Substring(0, key.LastIndexOf('/')).Trim();
        }
    }
}
