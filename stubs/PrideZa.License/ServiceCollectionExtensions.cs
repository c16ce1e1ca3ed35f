// Stands in for the licence library PrideZa.License: the registrations a program makes of the
// licence services (AddLicenseServices) and the handler that signs its backend requests as the
// signed-in user (AddAuthenticationHttpMessageHandler), as the launcher (183) calls them. The
// services are this stand-in's refusing ones; nobody is signed in, so no request carries a user.
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using PrideZa.License.Auth;
using PrideZa.License.Seat;
using PrideZa.License.Tools;

namespace PrideZa.License
{
	public static class LicenseServiceCollectionExtensions
	{
		/// <summary>Registers the licence services the program resolves: user, seat status, seat reservation, background jobs.</summary>
		public static IServiceCollection AddLicenseServices(this IServiceCollection services)
		{
			services.AddSingleton<IAuthenticationInformationProvider, AuthenticationInformationProvider>();
			services.AddSingleton(_ => LicenseObjectFactory.CreateInstance<ISeatStatusProvider>());
			services.AddSingleton(_ => LicenseObjectFactory.CreateInstance<ISeatReservationService>());
			services.AddSingleton(_ => LicenseObjectFactory.CreateInstance<IBackgroundJobs>());
			services.AddTransient<AuthenticationHttpMessageHandler>();
			return services;
		}

		/// <summary>Adds the handler that makes the client's requests as the signed-in user.</summary>
		public static IHttpClientBuilder AddAuthenticationHttpMessageHandler(this IHttpClientBuilder builder)
		{
			return builder.AddHttpMessageHandler(provider => new AuthenticationHttpMessageHandler(
				provider.GetService<IAuthenticationInformationProvider>() ?? new AuthenticationInformationProvider()));
		}
	}

	/// <summary>Sends a request as the signed-in user; without one it goes as it is.</summary>
	public class AuthenticationHttpMessageHandler : DelegatingHandler
	{
		private readonly IAuthenticationInformationProvider authenticationInformationProvider;

		public AuthenticationHttpMessageHandler(IAuthenticationInformationProvider authenticationInformationProvider)
		{
			this.authenticationInformationProvider = authenticationInformationProvider;
		}

		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			// the stand-in holds no user (null) and no token, so nothing is added
			authenticationInformationProvider.GetAuthenticatedUserInformation();
			return base.SendAsync(request, cancellationToken);
		}
	}
}
