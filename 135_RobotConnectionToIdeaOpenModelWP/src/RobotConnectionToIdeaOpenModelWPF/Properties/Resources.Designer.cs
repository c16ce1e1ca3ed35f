namespace RobotConnectionToIdeaOpenModelWPF.Properties
{
	/// <summary>
	/// The app's texts (table Resources.resx).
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
					resourceMan = new global::System.Resources.ResourceManager("RobotConnectionToIdeaOpenModelWPF.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static global::System.Globalization.CultureInfo Culture { get; set; }

		/// <summary>
		/// Title of the message shown when the analysis program runs hidden.
		/// </summary>
		internal static string Error => ResourceManager.GetString("Error", Culture);

		/// <summary>
		/// The message shown when the analysis program runs hidden (before its versions).
		/// </summary>
		internal static string RobotIsNotStarted => ResourceManager.GetString("RobotIsNotStarted", Culture);
	}
}
