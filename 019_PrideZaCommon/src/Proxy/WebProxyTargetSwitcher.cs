/*
 * An IWebProxy that forwards Credentials and GetProxy to an inner proxy, which SwitchProxy can
 * replace at run time. IsBypassed answers from the public isBypassed flag instead of asking the
 * inner proxy. Reading and replacing the inner proxy, and reading the flag inside IsBypassed,
 * happen under one lock object. The inner proxy starts as null, so SwitchProxy has to run before
 * Credentials or GetProxy are used, as ProxyHttpClientHandler does in its constructor.
 */
using System;
using System.Net;
using PrideZa.Diagnostics;

namespace PrideZa.Common.Proxy
{
    /// <summary>
    /// Implements the <see cref="IWebProxy"/> interface.
    /// </summary>
    public class WebProxyTargetSwitcher : IWebProxy
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("http.proxy.switcher", LoggerCreationOptions.LogHeaderAndFooter);

        /// <summary>
        /// Synchronization lock.
        /// </summary>
        private object proxyLock = new object();

        /// <summary>
        /// Is <see cref="WebProxy"/> bypassed or used.
        /// </summary>
        public bool isBypassed = true;

        /// <summary>
        /// <see cref="IWebProxy"/>
        /// </summary>
        IWebProxy? proxy = null;

        /// <inheritdoc/>
        public ICredentials Credentials
        {
            get
            {
                lock (proxyLock)
                {
                    // Both getter and setter act on whichever inner proxy is current, so
                    // credentials set here are replaced together with that proxy on the next
                    // switch.
                    return proxy!.Credentials;
                }
            }
            set
            {
                lock (proxyLock)
                {
                    proxy!.Credentials = value;
                }
            }
        }

        /// <inheritdoc/>
        public Uri GetProxy(Uri destination)
        {
            lock (proxyLock)
            {
                var proxyUri = proxy!.GetProxy(destination);

                ideaLogger.LogTrace("Using proxy URI '{ProxyUri}' to connect to destination '{Uri}'.", proxyUri, destination);

                return proxyUri;
            }
        }

        /// <inheritdoc/>
        public bool IsBypassed(Uri host)
        {
            lock (proxyLock)
            {
                // The host argument is not examined, so the same answer applies to every
                // destination; the host is used only in the trace message.
                if (isBypassed)
                {
                    ideaLogger.LogTrace("Connecting without proxy to host '{Uri}'.", host);
                }
            
                return isBypassed;
            }
        }

        /// <summary>
        /// Switch proxy configuration.
        /// </summary>
        /// <param name="proxy">New configuration of the proxy.</param>
        /// <remarks><see cref="IWebProxy"/></remarks>
        public void SwitchProxy(IWebProxy proxy)
        {
            lock (proxyLock)
            {
                this.proxy = proxy;
            }
        }
    }
}
