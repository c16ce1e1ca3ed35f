using ConModeler.ConnectionPlugIn;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers;

namespace PrideZa.SteelCommon.PresentationLogic.CodeReferences.Factory
{
    /// <summary>
    /// Gives the reference provider of a connection's design code (null for a code without one).
    /// </summary>
    public interface ICodeReferenceFactory
    {
        ICodeReferenceProvider GetCodeReferenceProvider(ConnectionHeaderData headerData);
    }
}
