/*
 * Resolves the ConnectionTemplate belonging to a given connection design item.
 */
using SyneLin.Connections.Data;
using PrideZa.ConDesignProposer.Common;

namespace PrideZa.Connections.PresentationLogic.Helpers
{
    public interface IConnectionTemplateGetter
    {
        ConnectionTemplate GetTemplate(IConDesignItem connectionDesignItem);
    }
}
