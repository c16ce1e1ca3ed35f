/*
 * Probes whether a connector properties object supports a member by running the selector on it. A
 * NotImplementedException means unsupported, and any other exception propagates to the caller.
 */
using SyneLin.Connections.Data;
using System;


namespace SyneLin.Connections.Model
{
    public static class IConnectionPropertiesExtensions
    {
        public static bool SupportsProperty<T>(this IConnectorProperties obj, Func<IConnectorProperties, T> selector)
        {
            try
            {
                selector(obj);
                return true;
            }

            catch (NotImplementedException)
            {
                return false;
            }
        }
    }
}
