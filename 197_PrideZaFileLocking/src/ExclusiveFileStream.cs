using System;
using System.IO;
using System.Threading;

namespace PrideZa.FileLocking
{
	/// <summary>
	/// File stream that holds the file for itself alone (read and write, shared with nobody), so
	/// that several instances of the applications can keep one file (recent files, settings
	/// templates, cache) without mixing their writes. Opening waits while another process or
	/// stream holds the file; after the timeout the open fails with the IOException. The folder of
	/// the file is created when the mode may create the file.
	/// </summary>
	public class ExclusiveFileStream : FileStream
	{
		/// <summary>How long opening waits for the file to be released.</summary>
		public static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(30);

		private const int RetryDelayMilliseconds = 50;

		public ExclusiveFileStream(string path, FileMode mode)
			: this(path, mode, FileOptions.None)
		{
		}

		public ExclusiveFileStream(string path, FileMode mode, FileOptions options)
			: base(WaitUntilFree(path, mode), mode, FileAccess.ReadWrite, FileShare.None, 4096, options)
		{
		}

		private static string WaitUntilFree(string path, FileMode mode)
		{
			if (mode != FileMode.Open && mode != FileMode.Truncate)
			{
				string directory = Path.GetDirectoryName(Path.GetFullPath(path));
				if (!string.IsNullOrEmpty(directory))
				{
					Directory.CreateDirectory(directory);
				}
			}

			DateTime giveUp = DateTime.UtcNow + DefaultTimeout;
			while (File.Exists(path) && DateTime.UtcNow < giveUp)
			{
				try
				{
					// Opening without changing the file tells whether another stream holds it.
					using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
					{
					}

					break;
				}
				catch (IOException)
				{
					Thread.Sleep(RetryDelayMilliseconds);
				}
			}

			return path;
		}
	}
}
