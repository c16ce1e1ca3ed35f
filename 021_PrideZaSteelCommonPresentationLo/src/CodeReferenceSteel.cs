namespace PrideZa.SteelCommon.PresentationLogic.CodeReferences
{
    /// <summary>
    /// One row of the steel reference table; property names must match the file header columns for
    /// CsvHelper to map them.
    /// </summary>
    public class CodeReferenceSteel
    {
        public ReferenceSteel Key { get; set; }

        public string AISC_360_10 { get; set; }

        public string AISC_360_16 { get; set; }

        public string AISC_360_22 { get; set; }

        public string EN_1993_GENERATION_1 { get; set; }

        public string CSA_S16_14 { get; set; }

        public string CSA_S16_19 { get; set; }
    }
}
