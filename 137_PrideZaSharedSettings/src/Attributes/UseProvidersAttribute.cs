using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;

namespace PrideZa.SharedSettings.Attributes
{
	/// <summary>
	/// Asks for the settings accessor registered over the given providers, in this order: the
	/// keyed service whose key is the providers' type names joined with ".", as
	/// AddSharedSettingsAccessor registers it.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter)]
	public class UseProvidersAttribute : FromKeyedServicesAttribute
	{
		public UseProvidersAttribute(params Type[] providers)
			: base(string.Join(".", providers.Select(provider => provider.Name)))
		{
			Providers = providers;
		}

		public Type[] Providers { get; }
	}
}
