/*
 * Joins the bolt, weld and pin limit contracts that each code class implements.
 */
namespace PrideZa.ConnectionCheck.Detailing;

public interface IDetailingConstraints: IBoltDetailingConstraints, IWeldDetailingConstraints, IPinDetailingConstraints
{
}
