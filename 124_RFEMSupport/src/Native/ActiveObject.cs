namespace RFEMSupport
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// The running objects of COM servers by their class id, as the link's native code asks the
    /// system for them (GetActiveObject of the host's application class); a server puts its object
    /// in when it starts (RegisterActiveObject) and takes it out when it ends (RevokeActiveObject).
    /// </summary>
    public static class ActiveObject
    {
        private static readonly Dictionary<Guid, object> running = new Dictionary<Guid, object>();

        public static void Register(Guid clsid, object server)
        {
            lock (running)
            {
                running[clsid] = server;
            }
        }

        public static void Revoke(Guid clsid)
        {
            lock (running)
            {
                running.Remove(clsid);
            }
        }

        /// <summary>
        /// The running object of the class; null when no server of it runs.
        /// </summary>
        public static object Get(Guid clsid)
        {
            lock (running)
            {
                object server;
                return running.TryGetValue(clsid, out server) ? server : null;
            }
        }
    }
}
