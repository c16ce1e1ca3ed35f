using System;

namespace PrideZa.CheckbotPlugin
{
	/// <summary>
	/// A plug-in of the Checkbot host. The plug-in runner creates it and calls Entrypoint on the
	/// plug-in thread (STA when the method carries STAThread) with the host's services; the
	/// plug-in ends when the method returns.
	/// </summary>
	public interface IPlugin
	{
		void Entrypoint(IServiceProvider serviceProvider);
	}
}
