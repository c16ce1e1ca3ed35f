/*
 * Three design set kind flags, all starting true until a caller clears one.
 */
namespace PrideZa.ConDesignProposer.Common
{
    public class DesignSetTypeFilterCriteria
    {
        public bool IdeaSet { get; set; } = true;
        public bool PrivateSet { get; set; } = true;
        public bool CompanySet { get; set; } = true;
    }
}
