using System;
using System.IO;
using PrideZa.Diagnostics;

namespace PrideZa.LinkPluginInstaller
{
	/// <summary>
	/// Outcome of a plug-in registration: success, or failure with its message.
	/// </summary>
	public class RegisterResult
	{
		private RegisterResult(bool isSuccess, string message)
		{
			IsSuccess = isSuccess;
			Message = message;
		}

		public bool IsSuccess { get; }

		public string Message { get; }

		public static RegisterResult Success()
		{
			return new RegisterResult(true, string.Empty);
		}

		public static RegisterResult Failed(string message)
		{
			return new RegisterResult(false, message);
		}
	}

	/// <summary>
	/// Base of the installers that register a link plug-in into an outside host program. Run takes
	/// the host's version and, optionally, the IDEA installation folder (by default the folder of the
	/// running installer); a host that is not installed or a plug-in already registered is left as
	/// it is, otherwise Register is called.
	/// </summary>
	public abstract class LinkPluginInstallerBase
	{
		private static readonly IIdeaLogger logger = IdeaDiagnostics.GetLogger("linkplugininstaller");

		/// <summary>Version of the host program, as given on the command line (e.g. "7").</summary>
		public string ThirdPartyApplicationVersion { get; private set; } = string.Empty;

		/// <summary>The IDEA installation folder the plug-in is registered from.</summary>
		public string IdeaDirectory { get; private set; } = string.Empty;

		protected abstract bool IsApplicationInstalled();

		protected abstract bool IsRegistered();

		protected abstract RegisterResult Register();

		/// <summary>
		/// The folder of the .NET Framework 4.8 build: the "net48" subfolder of the IDEA folder when
		/// there is one, else the IDEA folder itself.
		/// </summary>
		protected string GetIdeaNet48Dir()
		{
			string net48Dir = Path.Combine(IdeaDirectory, "net48");
			return Directory.Exists(net48Dir) ? net48Dir : IdeaDirectory;
		}

		/// <summary>
		/// Arguments: &lt;host version&gt; [&lt;IDEA installation folder&gt;]. False when the arguments
		/// are missing or the registration failed.
		/// </summary>
		public bool Run(string[] args)
		{
			if (args == null || args.Length < 1 || string.IsNullOrWhiteSpace(args[0]))
			{
				logger.LogError("Run : the version of the host program was not given.");
				Console.Error.WriteLine("Usage: <host version> [<installation folder>]");
				return false;
			}

			ThirdPartyApplicationVersion = args[0].Trim();
			IdeaDirectory = args.Length > 1 && !string.IsNullOrWhiteSpace(args[1])
				? Path.GetFullPath(args[1])
				: AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
			logger.LogInformation($"Run : version '{ThirdPartyApplicationVersion}', installation folder '{IdeaDirectory}'.");

			if (!IsApplicationInstalled())
			{
				logger.LogInformation("Run : the host program is not installed, nothing to register.");
				return true;
			}

			if (IsRegistered())
			{
				logger.LogInformation("Run : the plug-in is already registered.");
				return true;
			}

			RegisterResult result = Register();
			if (!result.IsSuccess)
			{
				logger.LogError("Run : " + result.Message);
				Console.Error.WriteLine(result.Message);
			}
			return result.IsSuccess;
		}
	}
}
