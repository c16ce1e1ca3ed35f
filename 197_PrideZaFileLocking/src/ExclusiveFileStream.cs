using System;
using System.IO;
using System.Threading;
using Microsoft.Win32.SafeHandles;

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

		private const int RetryDelayMilliseconds = 20;

		[ThreadStatic]
		private static FileStream lastOpened;

		// The stream that opened the file; it holds the file until this stream is disposed.
		private readonly FileStream opening;

		public ExclusiveFileStream(string path, FileMode mode)
			: this(path, mode, FileOptions.None)
		{
		}

		public ExclusiveFileStream(string path, FileMode mode, FileOptions options)
			: base(Open(path, mode, options), FileAccess.ReadWrite)
		{
			opening = lastOpened;
			lastOpened = null;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing)
			{
				opening?.Dispose();
			}
		}

		private static SafeFileHandle Open(string path, FileMode mode, FileOptions options)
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
			while (true)
			{
				try
				{
					lastOpened = new FileStream(path, mode, FileAccess.ReadWrite, FileShare.None, 4096, options);
					return lastOpened.SafeFileHandle;
				}
				catch (IOException) when (mode != FileMode.CreateNew && File.Exists(path) && DateTime.UtcNow < giveUp)
				{
					// Held by another stream: wait and try again.
					Thread.Sleep(RetryDelayMilliseconds);
				}
			}
		}
	}
}
