/*
 * Abstract base whose protected constructor and virtual Init both do nothing.
 */
namespace SyneLin.Connections
{
    public abstract class ConnectionParamBase
    {
        protected ConnectionParamBase()
        {
        }

        protected virtual void Init()
        {
        }
    }
}
