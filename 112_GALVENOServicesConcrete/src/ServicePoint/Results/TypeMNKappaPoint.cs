/*
 * Enumerates kinds of M-N-kappa points, Mr through Mrr, plus Common.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    public enum TypeMNKappaPoint { Mr, Ms, Mc, Mu, Md, Mrr, Common }
}
