using System.Globalization;
using System.Resources;

namespace PrideZa.PropertyGrid.Controls.Properties
{
	/// <summary>
	/// The part's string table PrideZa.PropertyGrid.Controls.Properties.Resources, read by name for the
	/// current UI culture. Only the names the controls read are here; the table itself (.resx) is in
	/// no part, so a lookup throws MissingManifestResourceException until it comes.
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
					resourceMan = new ResourceManager("PrideZa.PropertyGrid.Controls.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		public static CultureInfo Culture { get; set; }

		/// <summary>
		/// Shown in an editor whose objects hold different values.
		/// </summary>
		public static string MultipleValues => ResourceManager.GetString("MultipleValues", Culture);

		/// <summary>
		/// The error of a text that is no value of the property.
		/// </summary>
		public static string InvalidValue => ResourceManager.GetString("InvalidValue", Culture);
	}
}
