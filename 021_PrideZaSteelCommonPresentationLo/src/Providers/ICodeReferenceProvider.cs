namespace PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers
{
    /// <summary>
    /// The reference text of a clause for one code family and its editions.
    /// </summary>
    public interface ICodeReferenceProvider
    {
        string GetSteel(ReferenceSteel key);

        string GetConcrete(ReferenceConcrete key);

        string GetCommon(ReferenceCommon key);
    }
}
