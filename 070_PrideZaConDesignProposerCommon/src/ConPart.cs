/*
 * Pairs a stiffness category with a part category for one connection part.
 */
namespace PrideZa.ConDesignProposer.Common
{
    public class ConPart
	{
        public StiffnessCategoryTypes Stiffness { get; set; }
        public ConPartCategoryTypes Category { get; set; }
    }
}
