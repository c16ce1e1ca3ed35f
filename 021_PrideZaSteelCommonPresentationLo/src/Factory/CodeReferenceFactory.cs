/*
 * Picks the reference provider that matches the design code in a connection's header data and
 * hands it the shared loader, so every provider reads the same loaded tables.
 */
using ConModeler.ConnectionPlugIn;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Loader;
using PrideZa.SteelCommon.PresentationLogic.CodeReferences.Providers;
using JetBrains.Annotations;

namespace PrideZa.SteelCommon.PresentationLogic.CodeReferences.Factory
{
    public class CodeReferenceFactory : ICodeReferenceFactory
    {
        private readonly ICodeReferenceLoader loader;

        public CodeReferenceFactory([NotNull] ICodeReferenceLoader loader)
        {
            this.loader = loader;
        }

        public ICodeReferenceProvider GetCodeReferenceProvider(
            [NotNull] ConnectionHeaderData headerData)
        {
            // Both EN code types get the European provider, which needs no edition; AISC and CSA
            // also pass their code edition data so the provider can pick its columns.
            switch (headerData.DesignCode)
            {
                case SyneLin.WsLibCssService.CodeType.EN:
                case SyneLin.WsLibCssService.CodeType.EN_Generation_1:
                    return new CodeReferenceProviderEuropean(loader);
                case SyneLin.WsLibCssService.CodeType.AISC:
                    var aisc = headerData.GetAISCData();
                    return new CodeReferenceProviderAmerican(aisc.CodeEditionData, loader);
                case SyneLin.WsLibCssService.CodeType.CSA:
                    var csa = headerData.GetCSAData();
                    return new CodeReferenceProviderCanadian(csa.CodeEditionData, loader);
                // Other design codes yield null, which callers must handle.
                default:
                    return null;
            }
        }
    }
}
