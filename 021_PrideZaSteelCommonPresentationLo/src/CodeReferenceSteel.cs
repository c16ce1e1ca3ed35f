/*
 * Defines the steel reference keys and the record that each row of the steel table is read into,
 * with one text column per steel code edition: three AISC, one EN and two CSA.
 */
namespace PrideZa.SteelCommon.PresentationLogic.CodeReferences
{
    /// <summary>
    /// Steel reference keys (the rows of the steel table); the names are those its callers ask
    /// for.
    /// </summary>
    public enum ReferenceSteel
    {
        CodeReferenceID_485,
        CodeReferenceID_487,
        CodeReferenceID_488,
        CodeReferenceID_490,
        CodeReferenceID_491,
        CodeReferenceID_492,
        CodeReferenceID_493,
        CodeReferenceID_494,
        CodeReferenceID_495,
        CodeReferenceID_496,
        CodeReferenceID_497,
        CodeReferenceID_498,
        CodeReferenceID_499,
        CodeReferenceID_501
    }

    public class CodeReferenceSteel
    {
        /// <summary>
        /// Providers use this as the dictionary key; a repeated key in the table makes their
        /// ToDictionary calls throw.
        /// </summary>
        public ReferenceSteel Key { get; set; }

        public string AISC_360_10 { get; set; }

        public string AISC_360_16 { get; set; }

        public string AISC_360_22 { get; set; }

        public string EN_1993_GENERATION_1 { get; set; }

        public string CSA_S16_14 { get; set; }

        public string CSA_S16_19 { get; set; }
    }
}
