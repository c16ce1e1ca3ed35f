namespace RobotToIdeaOpenModelBase.Properties
{
	/// <summary>
	/// The converter's texts (table Resources.resx).
	/// </summary>
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new global::System.Resources.ResourceManager("RobotToIdeaOpenModelBase.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static global::System.Globalization.CultureInfo Culture { get; set; }

		/// <summary>
		/// Marks the name of a cross-section the converter did not recognise: "not recognized".
		/// </summary>
		internal static string notrecognized => ResourceManager.GetString("notrecognized", Culture);
	}
}
