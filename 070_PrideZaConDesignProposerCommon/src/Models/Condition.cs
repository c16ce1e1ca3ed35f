/*
 * Pairs an expression string with a flag that marks it valid.
 */
namespace PrideZa.ConDesignProposer.Common.Models
{
    public class Condition
    {
        public string Expression { get; set; }
        public bool Valid { get; set; }
    }
}
