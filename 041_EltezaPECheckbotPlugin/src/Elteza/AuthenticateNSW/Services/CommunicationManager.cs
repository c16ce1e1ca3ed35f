using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Elteza.PE.Checkbot.Plugin.Elteza.AuthenticateNSW.Services
{
    public class CommunicationManager
    {
        /// <summary>
        /// A client that sends the bearer token; with a base address when one is given (empty:
        /// the requests give full URLs).
        /// </summary>
        public HttpClient BuildHttpClient(string accessToken, string baseAddress)
        {
            var client = new HttpClient();
            if (!string.IsNullOrEmpty(baseAddress))
            {
                client.BaseAddress = new Uri(baseAddress);
            }
            client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            return client;
        }
    }
}
