// Stand-in for this product's own desktop applications that the link libraries start by their file
// names and that no part holds: the connection app (AlnoRix.exe), the beam app (IdeaBeam.exe) and
// the detail app (IdeaDetail.exe); each is this one program under another assembly name. It does
// no design: it records how it was started, so that a link's job runs to its end and a test can
// see what the app was handed. The record is "<app>.started.txt" beside the first argument that
// names an existing file (the project the app was handed), else in the working directory: the
// arguments one a line, then "project: <full path of that file>" when there is one. Exit code 0.
// Built as IdeaCheckbot.exe it is also the connection app a BIM hosting starts (BimHostingClient.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace IdeaApps
{
	internal static class Program
	{
		private static int Main(string[] args)
		{
			string app = Assembly.GetExecutingAssembly().GetName().Name;
			string project = null;
			foreach (string arg in args)
			{
				if (File.Exists(arg))
				{
					project = Path.GetFullPath(arg);
					break;
				}
			}
			var lines = new List<string>(args);
			if (project != null)
			{
				lines.Add("project: " + project);
			}
			string folder = project != null ? Path.GetDirectoryName(project) : Directory.GetCurrentDirectory();
#if BIMHOSTING
			lines.AddRange(BimHostingClient.Run(args, app, folder));
#endif
			File.WriteAllLines(Path.Combine(folder, app + ".started.txt"), lines);
			return 0;
		}
	}
}
