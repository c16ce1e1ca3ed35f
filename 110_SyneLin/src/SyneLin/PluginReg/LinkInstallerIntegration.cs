/*
 * Carries one run's shared state: LS and APS flags from the command line, their JSON status
 * fragments, and error messages.
 */
using System.Collections.Generic;

namespace SyneLin.PluginReg
{
	internal class LinkInstallerIntegration
	{
		internal LinkInstallerIntegration()
		{
			ReturnAPS = string.Empty;
			ReturnLS = string.Empty;
			Errors = new List<string>(); 
		}

		internal bool IsCheckLS { get; set; }
		internal bool IsCheckAPS { get; set; }

		internal string ReturnLS { get; set; }
		internal string ReturnAPS { get; set; }

		internal List<string> Errors { get; set; }

	}
}
