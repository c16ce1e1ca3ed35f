using System;
using System.Threading.Tasks;

namespace PrideZa.Plugin
{
	/// <summary>
	/// State of the connection app a hosting started.
	/// </summary>
	public enum AppStatus
	{
		Started,
		Finished,
		Exited,
	}

	public class ISEventArgs : EventArgs
	{
		public AppStatus Status { get; set; }
	}

	public delegate void ISEventHandler(object sender, ISEventArgs e);

	/// <summary>
	/// Makes the link application that the hosting serves to the connection app.
	/// </summary>
	public interface IBIMPluginFactory
	{
		/// <summary>
		/// Short name of the link's program.
		/// </summary>
		string FeaAppName { get; }

		/// <summary>
		/// Path of the connection app the hosting starts.
		/// </summary>
		string PrideZaAppPath { get; }

		IApplicationBIM Create();
	}

	/// <summary>
	/// Serves a link application to the connection app it starts, until that app ends.
	/// </summary>
	public interface IBIMPluginHosting
	{
		event ISEventHandler AppStatusChanged;

		/// <summary>
		/// The link application served (made when the hosting runs).
		/// </summary>
		IApplicationBIM Service { get; }

		/// <summary>
		/// Starts the connection app for the link's project folder and serves it; ends when the app ends.
		/// </summary>
		/// <param name="id">Id of the link session (the link program's process id).</param>
		/// <param name="workingDirectory">The link's project folder.</param>
		Task RunAsync(string id, string workingDirectory);
	}

	/// <summary>
	/// Makes the hostings of a link and the messaging to the connection app.
	/// </summary>
	public interface IBimHostingFactory
	{
		IBIMPluginHosting Create(IBIMPluginFactory factory, IPluginLogger logger);

		/// <summary>
		/// The progress messaging to the connection app that the hostings of this factory serve.
		/// </summary>
		IProgressMessaging InitGrpcClient(IPluginLogger logger);
	}
}
