using RobotToIdeaOpenModelBase;

namespace RobotConnectionLink
{
	public partial class Robot_PrideZa
	{
		/// <summary>
		/// The converter of the host's model into the open model (pointed at the host's
		/// application and project when the link is made).
		/// </summary>
		public RobotToIOM Importer { get; set; }
	}
}
