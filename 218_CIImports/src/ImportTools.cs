using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Pipes;
using System.Reflection;
using System.Threading;
using System.Xml.Serialization;

namespace CI.Imports
{
	/// <summary>
	/// Runs an importer program (beside this assembly) on a source file and reads the result it
	/// reports over the named pipe IdeaPipe&lt;channel&gt;: a 4-byte length, then the ImportResult as
	/// UTF-8 XML.
	/// </summary>
	public static class ImportTools
	{
		/// <summary>
		/// The importer gets, in this order: -file:&lt;source&gt; -workdir:&lt;working dir&gt;
		/// -channel:&lt;channel&gt; -showui (or -noui) -culture:&lt;name&gt; -options:&lt;xml file&gt;.
		/// A run that reports nothing gives a GeneralError result with the importer's exit code.
		/// </summary>
		public static IImportResult RunImporter(string sourceFilePath, string workingPath, string importerFileName, bool showUI, CultureInfo culture, ImportToIDSetup setup)
		{
			Directory.CreateDirectory(workingPath);
			string channel = Guid.NewGuid().ToString("N");
			string optionsFile = Path.Combine(workingPath, "ImportOptions.xml");
			using (var writer = new StreamWriter(optionsFile))
			{
				new XmlSerializer(typeof(ImportToIDSetup)).Serialize(writer, setup ?? new ImportToIDSetup());
			}

			string importer = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), importerFileName);
			string arguments = string.Format("\"-file:{0}\" \"-workdir:{1}\" -channel:{2} {3} -culture:{4} \"-options:{5}\"",
				sourceFilePath, workingPath, channel, showUI ? "-showui" : "-noui", (culture ?? CultureInfo.CurrentUICulture).Name, optionsFile);

			using (var pipe = new NamedPipeServerStream("IdeaPipe" + channel, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
			using (var process = Process.Start(new ProcessStartInfo(importer, arguments) { UseShellExecute = false }))
			{
				IAsyncResult connecting = pipe.BeginWaitForConnection(null, null);
				// The importer may end without connecting (it failed before, or had no pipe); the
				// connection of one that did may be signalled late when the machine is busy.
				while (!connecting.AsyncWaitHandle.WaitOne(200))
				{
					if (process.HasExited && !connecting.AsyncWaitHandle.WaitOne(10000))
					{
						return Failed(process.ExitCode);
					}
				}
				pipe.EndWaitForConnection(connecting);

				ImportResult result = null;
				using (var reader = new BinaryReader(pipe))
				{
					try
					{
						int length = reader.ReadInt32();
						byte[] buffer = reader.ReadBytes(length);
						using (var ms = new MemoryStream(buffer))
						{
							result = (ImportResult)new XmlSerializer(typeof(ImportResult)).Deserialize(ms);
						}
					}
					catch (EndOfStreamException)
					{
					}
				}
				process.WaitForExit();
				return result ?? Failed(process.ExitCode);
			}
		}

		private static ImportResult Failed(int exitCode)
		{
			return new ImportResult
			{
				Status = ImportStatus.GeneralError,
				Error = ImportError.UnknownException,
				ErrorMessage = string.Format("The importer ended (exit code {0}) without reporting a result", exitCode),
			};
		}
	}
}
