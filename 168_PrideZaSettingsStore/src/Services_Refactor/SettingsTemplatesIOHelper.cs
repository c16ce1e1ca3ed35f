/*
 * Turns objects into XML with XmlSerializer and writes them to a file or to blob storage, and
 * reads typed objects back from blob storage. Both write paths go through WriteDataToStream, which
 * picks the serializer from the runtime type of the data.
 */
using PrideZa.Diagnostics;
using PrideZa.FileLocking;
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using PrideZa.Public;

namespace PrideZa.SettingsStore.Services_Refactor
{
	public class SettingsTemplatesIOHelper : ISettingsTemplatesIOHelper
	{
		readonly IIdeaLogger ideaLogger;

		public SettingsTemplatesIOHelper()
		{
			ideaLogger = IdeaDiagnostics.GetLogger("prideza.settingsstore.services.templatesondisk");
		}

		/// <summary>
		/// Creates the folder first, because opening with FileMode.Create fails when the directory
		/// is missing, then replaces any existing file. A failure while opening or writing is
		/// logged and returned as false, while a failure creating the folder is thrown to the
		/// caller.
		/// </summary>
		public bool SerializeData(object data, string filePath)
		{
			// Create directory if don't exist
			Directory.CreateDirectory(Path.GetDirectoryName(filePath));

			ideaLogger.LogDebug($"method:SerializeData; saving to file '{filePath}'");
			try
			{
				using var stream = new ExclusiveFileStream(filePath, FileMode.Create, FileOptions.None);
				WriteDataToStream(data, stream);
				return true;
			}
			catch (Exception)
			{
				ideaLogger.LogError($"method:SerializeData; saving to file '{filePath}' failed");
				return false;
			}
		}

		public void SerializeDataToBlobStorage(object data, IBlobStorage blobStorage, string contentId)
		{
			ideaLogger.LogDebug("method:SerializeDataToBlobStorage; contentId: '{contentId}'", contentId);
			using var stream = new MemoryStream();
			WriteDataToStream(data, stream);
			blobStorage.Write(stream, contentId);
		}

		public T DeserializeDataFromBlobStorage<T>(IBlobStorage blobStorage, string contentId)
		{
			using var stream = blobStorage.Read(contentId);
			Type type = typeof(T);
			XmlSerializer serializer = new XmlSerializer(type);
			var data = serializer.Deserialize(stream);
			var genData = Convert.ChangeType(data, type);
			return (T)genData;
		}

		/// <summary>
		/// leaveOpen keeps the caller's stream usable after the writer is disposed; that disposal
		/// flushes the buffered XML into the stream.
		/// </summary>
		private void WriteDataToStream(object data, Stream stream)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(data.GetType());
			using StreamWriter streamWriter = new StreamWriter(stream, Encoding.UTF8, 1024, leaveOpen: true);
			xmlSerializer.Serialize(streamWriter, data);
		}
	}
}
