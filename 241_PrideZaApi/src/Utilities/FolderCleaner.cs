using System;
using System.IO;

namespace PrideZa.Api.Utilities
{
	/// <summary>
	/// Temporary folders of an API program that are removed again when the program ends.
	/// </summary>
	public static class FolderCleaner
	{
		/// <summary>
		/// Makes a new folder of this process under the user's temporary folder and removes it with
		/// everything in it when the process exits.
		/// </summary>
		public static string GetTempFolderToCleanUp()
		{
			string folder = Path.Combine(Path.GetTempPath(), "PrideZa", "Api", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			AppDomain.CurrentDomain.ProcessExit += (s, e) =>
			{
				try
				{
					Directory.Delete(folder, true);
				}
				catch (IOException)
				{
				}
				catch (UnauthorizedAccessException)
				{
				}
			};
			return folder;
		}
	}
}
