namespace PrideZa.Diagnostics.UserEvents
{
	/// <summary>A click on a control (button, menu item ...) of a screen.</summary>
	public class NavigationClickEvent : IdeaUserEvent
	{
		public NavigationClickEvent(string controlName, string controlType)
			: base("Navigation", "NavigationClick", controlType, controlName)
		{
		}
	}

	/// <summary>A click on a link that opens a web page.</summary>
	public class NavigationLinkClickEvent : IdeaUserEvent
	{
		public NavigationLinkClickEvent(string url)
			: base("Navigation", "NavigationLinkClick", "link", url)
		{
		}
	}
}
