using System.Globalization;
using System.Resources;

namespace SyneLin.WsLibCssService.Properties
{
	/// <summary>
	/// The library service's string table SyneLin.WsLibCssService.Properties.Resources, read by name
	/// for the current UI culture. Only the names its callers read are here; the table itself (.resx)
	/// is in no part, so a lookup throws MissingManifestResourceException until it comes.
	/// </summary>
	public class Resources
	{
		private static ResourceManager resourceMan;

		internal Resources()
		{
		}

		public static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("SyneLin.WsLibCssService.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		public static CultureInfo Culture { get; set; }

		/// <summary>
		/// The message of a Poisson's ratio outside its range (015's material panel).
		/// </summary>
		public static string PoissonValidation => ResourceManager.GetString("PoissonValidation", Culture);
	}
}
