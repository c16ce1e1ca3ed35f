/*
 * Settings model with one flag; TabActive is false when unset.
 */
using GALVENO.Services.Common.Setup;

using Newtonsoft.Json;

using Sentry;

namespace PrideZa.SharedSettings.Models
{
	public class DeveloperMode
	{
		public bool TabActive { get; set; }
	}
}
