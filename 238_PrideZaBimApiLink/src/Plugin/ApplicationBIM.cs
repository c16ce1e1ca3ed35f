using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Xml.Serialization;
using SyneLin.OpenModel;

namespace PrideZa.Plugin
{
	/// <summary>
	/// What the connection app asks of the link's program through the BIM hosting.
	/// </summary>
	public interface IApplicationBIM
	{
		string GetApplicationName();

		/// <summary>
		/// The model of what is selected in the program (or the whole model, as asked).
		/// </summary>
		List<ModelBIM> ImportActive(CountryCode countryCode, RequestedItemsType requestedType);

		/// <summary>
		/// The models of the given groups of items (each group one connection or member set).
		/// </summary>
		List<ModelBIM> ImportSelection(CountryCode countryCode, List<BIMItemsGroup> items);

		/// <summary>
		/// Selects (highlights) the items in the program.
		/// </summary>
		void ActivateInBIM(List<BIMItemId> items);

		List<BIMItemId> GetActiveSelection();

		/// <summary>
		/// ImportActive's model written as XML.
		/// </summary>
		string GetActiveSelectionModelXML(CountryCode countryCode, RequestedItemsType requestedType);

		/// <summary>
		/// ActivateInBIM run off the caller's thread; null clears the selection.
		/// </summary>
		Task SelectAsync(List<BIMItemId> items);
	}

	/// <summary>
	/// Base of the link applications: the program's link overrides the import of the active
	/// selection and of groups of items, the highlight and the selection read.
	/// </summary>
	public abstract class ApplicationBIM : IApplicationBIM
	{
		protected ApplicationBIM()
		{
		}

		/// <summary>
		/// A link application that writes to the plugin logger (the Robot and RFEM links).
		/// </summary>
		protected ApplicationBIM(IPluginLogger logger)
		{
			Logger = logger;
		}

		protected IPluginLogger Logger { get; }

		protected abstract string ApplicationName { get; }

		public string GetApplicationName() => ApplicationName;

		protected abstract ModelBIM ImportActive(CountryCode countryCode, RequestedItemsType requestedType);

		protected abstract List<ModelBIM> ImportSelection(CountryCode countryCode, List<BIMItemsGroup> items);

		public abstract void ActivateInBIM(List<BIMItemId> items);

		/// <summary>
		/// The items selected in the program; none unless the link reads them.
		/// </summary>
		public virtual List<BIMItemId> GetActiveSelection() => new List<BIMItemId>();

		List<ModelBIM> IApplicationBIM.ImportActive(CountryCode countryCode, RequestedItemsType requestedType)
		{
			ModelBIM model = ImportActive(countryCode, requestedType);
			return model == null ? new List<ModelBIM>() : new List<ModelBIM> { model };
		}

		List<ModelBIM> IApplicationBIM.ImportSelection(CountryCode countryCode, List<BIMItemsGroup> items)
		{
			return ImportSelection(countryCode, items) ?? new List<ModelBIM>();
		}

		public string GetActiveSelectionModelXML(CountryCode countryCode, RequestedItemsType requestedType)
		{
			return ModelBIMSerializer.ToXml(ImportActive(countryCode, requestedType));
		}

		public Task SelectAsync(List<BIMItemId> items)
		{
			return Task.Run(() => ActivateInBIM(items ?? new List<BIMItemId>()));
		}
	}

	/// <summary>
	/// Base of the links of CAD programs, which import one group of items at a time.
	/// </summary>
	public abstract class CADApplicationBIM : ApplicationBIM
	{
		protected abstract ModelBIM ImportSelection(CountryCode countryCode, BIMItemsGroup items);

		protected override List<ModelBIM> ImportSelection(CountryCode countryCode, List<BIMItemsGroup> items)
		{
			return (items ?? new List<BIMItemsGroup>()).Select(group => ImportSelection(countryCode, group)).Where(m => m != null).ToList();
		}

		/// <summary>
		/// Folder of the link's project beside the program's model.
		/// </summary>
		public virtual string GetProjetPath() => null;

		/// <summary>
		/// True when files can be written into the folder.
		/// </summary>
		public static bool HasWritePermissionOnDir(string path)
		{
			try
			{
				Directory.CreateDirectory(path);
				string probe = Path.Combine(path, Guid.NewGuid().ToString("N") + ".tmp");
				File.WriteAllText(probe, string.Empty);
				File.Delete(probe);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// The folder used instead of one that can't be written: the same name under the user's
		/// documents.
		/// </summary>
		public static string GetBackUpProjectPath(string path)
		{
			string name = Path.GetFileName(path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), name);
		}

		/// <summary>
		/// Brings the program's window to the front (Windows only).
		/// </summary>
		public static void ForceForegroundWindow(IntPtr handle)
		{
			if (Environment.OSVersion.Platform != PlatformID.Win32NT || handle == IntPtr.Zero)
			{
				return;
			}
			try
			{
				SetForegroundWindow(handle);
			}
			catch (DllNotFoundException)
			{
			}
		}

		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);
	}

	/// <summary>
	/// Writes and reads the link's models as XML.
	/// </summary>
	public static class ModelBIMSerializer
	{
		public static string ToXml(ModelBIM model)
		{
			var serializer = new XmlSerializer(typeof(ModelBIM));
			using (var writer = new StringWriter())
			{
				serializer.Serialize(writer, model);
				return writer.ToString();
			}
		}

		public static string ToXml(List<ModelBIM> models)
		{
			var serializer = new XmlSerializer(typeof(List<ModelBIM>));
			using (var writer = new StringWriter())
			{
				serializer.Serialize(writer, models);
				return writer.ToString();
			}
		}

		public static T FromXml<T>(string xml)
		{
			var serializer = new XmlSerializer(typeof(T));
			using (var reader = new StringReader(xml))
			{
				return (T)serializer.Deserialize(reader);
			}
		}
	}
}
